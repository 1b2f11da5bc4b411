/*
 * Sets up the Prism application: error reporting to Sentry and AppCenter, dependency registration
 * for services and pages, then navigation to MainPage. Sentry is initialized before AppCenter, so
 * crash reports that AppCenter hands to its SendingErrorReport handler can be forwarded to Sentry
 * as fatal messages. A status timer is shared with the rest of the app by publishing StartTimer
 * through GlobalContext. Each tick calls GlobalContext.SendStatus and may push UserSettingsPage.
 * OnSleep stops the timer and OnResume restarts it with the remembered interval, and OnResume may
 * also send the user to UserSettingsPage.
 */
using System;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using PelleRix.Views;
using Plugin.Connectivity;
using Prism;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Unity;
using Sentry;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : PrismApplication
    {
        /// <summary>
        /// Created on the first StartTimer call with a positive interval, then reused. It stays
        /// null until then, which is why OnSleep uses a null-conditional Stop.
        /// </summary>
        StoppableTimer timer;
        /// <summary>
        /// Last interval in seconds passed to StartTimer. It is 0 until some caller invokes
        /// GlobalContext.StartStatusTimerAction, so OnResume starts no timer before that.
        /// </summary>
        int currentTimerInterval;
        public App() : base()
        {
            // Loads the XAML-declared resources of this partial class.
            this.InitializeComponent();
        }

        public App(IPlatformInitializer initializer) : base(initializer)
        {
            // Registers the icon font modules with Iconize for the constructor that takes a
            // platform initializer.
            Iconize
            .With(new FontAwesomeProRegularModule())
            .With(new FontAwesomeProBrandsModule())
            .With(new FontAwesomeProSolidModule())
            .With(new FontAwesomeProLightModule())
            .With(new IoniconsModule());
         }
        /// <summary>
        /// Runs after RegisterTypes, so the Container.Resolve calls below can use the registrations
        /// made there. Being async void, callers are not told when the navigation to MainPage
        /// finishes.
        /// </summary>
        protected async override void OnInitialized()
        {
            // Sentry comes first so it is ready before AppCenter starts and can raise
            // SendingErrorReport.
            InitializeSentry();
            InitializeAppCenter();
            InitializeComponent();
            // Applies to all HTTP connections to this host through ServicePointManager.
            var servicePoint = System.Net.ServicePointManager.FindServicePoint(new Uri("https://api.example/"));
            // The value is in milliseconds: 3600 × 1000 = 3,600,000 ms, one hour. After this time
            // an open connection is closed once it finishes a request, and the next request opens
            // a new one.
            servicePoint.ConnectionLeaseTimeout = 3600 * 1000;
            // Cached DNS results are kept for 5 × 60 × 1000 = 300,000 ms (five minutes) before the
            // host name is looked up again.
            System.Net.ServicePointManager.DnsRefreshTimeout = 5 * 60 * 1000;
            // Hands StartTimer to shared state; the status timer runs only after other code calls
            // this action with a positive interval.
            GlobalContext.Instance.StartStatusTimerAction = StartTimer;
            GlobalContext.Instance.FileService = Container.Resolve<IFileService>();
            // Stores a container-built instance in a static slot so code without container access
            // can reach it.
            AcousticMessageService.Instance = Container.Resolve<AcousticMessageService>();

            // The name must match a RegisterForNavigation key below.
            await NavigationService.NavigateAsync($"MainPage");
        }

        /// <summary>
        /// Services by interface (singletons where the class holds state), then the pages under the
        /// names the code navigates with, one group per job.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Services
            containerRegistry.RegisterInstance(CrossConnectivity.Current);
            // Singleton registrations give one shared instance per container for every consumer.
            containerRegistry.RegisterSingleton<IHttpClientFactory, HttpClientFactory>();
            containerRegistry.RegisterSingleton<IApiCallService, ApiCallService>();
            containerRegistry.RegisterSingleton<IUrlServiceFactory, UrlServiceFactory>();
            containerRegistry.RegisterSingleton<IBxSessionIdFactory, BxSessionIdFactory>();
            containerRegistry.RegisterSingleton<ILoginService, LoginService>();
            containerRegistry.RegisterSingleton<IApiCallManager, ApiCallManager>();
            containerRegistry.RegisterSingleton<IBxRepository, BxRepository>();
            containerRegistry.RegisterSingleton<IStockCountRepository, StockCountRepository>();
            containerRegistry.RegisterSingleton<ITempRepository, TempRepository>();
            containerRegistry.RegisterSingleton<ITimeService, TimeService>();
            containerRegistry.RegisterSingleton<IStatusService, StatusService>();
            // Plain Register gives a new instance on each resolve, so these types keep no state
            // between uses.
            containerRegistry.Register<IConfigService, ConfigService>();
            containerRegistry.Register<ITranslationService, TranslationService>();
            containerRegistry.Register<IDataService, DataService>();
            containerRegistry.Register<IDeviceService, DeviceService>();
            containerRegistry.Register<IErrorReportService, ErrorReportService>();
            containerRegistry.Register<IOrderLockService, OrderLockService>();
            containerRegistry.Register<IBxOrderCounter, BxOrderCounter>();
            containerRegistry.Register<ICustomBarcodeService, CustomBarcodeService>();
            containerRegistry.Register<IGS1Decoder, GS1Decoder>();
            containerRegistry.Register<IPrintService, PrintService>();
            containerRegistry.Register<IPrintUnprintedService, PrintUnprintedService>();
            containerRegistry.Register<ISearchService, SearchService>();
            containerRegistry.Register<IProductSearchService, ProductSearchService>();
            containerRegistry.Register<IEmployeeSearchService, EmployeeSearchService>();
            containerRegistry.Register<IDivisionSearchService, DivisionSearchService>();
            containerRegistry.Register<IProjectSearchService, ProjectSearchService>();
            containerRegistry.Register<ISupplierSearchService, SupplierSearchService>();
            containerRegistry.Register<ICustomerSearchService, CustomerSearchService>();

            // Pages: login, menu, settings
            containerRegistry.RegisterForNavigation<MainPage>("MainPage");
            // The string keys are what NavigateAsync calls use, for example "UserSettingsPage" in
            // NavigateToUserSettingsPage. Renaming a key breaks any navigation that uses the old
            // name.
            containerRegistry.RegisterForNavigation<LoginPage>("LoginPage");
            containerRegistry.RegisterForNavigation<MenuPage>("MenuPage");
            containerRegistry.RegisterForNavigation<SettingsPage>("SettingsPage");
            containerRegistry.RegisterForNavigation<UserSettingsPage>("UserSettingsPage");

            // Pages: picking
            containerRegistry.RegisterForNavigation<PickingAddProductPage>("PickingAddProductPage");
            containerRegistry.RegisterForNavigation<PickingBatchPage>("PickingBatchPage");
            containerRegistry.RegisterForNavigation<PickingLocationListPage>("PickingLocationListPage");
            containerRegistry.RegisterForNavigation<PickingUnitPage>("PickingUnitPage");
            containerRegistry.RegisterForNavigation<PackageListPage>("PackageListPage");
            containerRegistry.RegisterForNavigation<ShipmentAddressPage>("ShipmentAddressPage");
            containerRegistry.RegisterForNavigation<PickingMenuPage>("PickingMenuPage");
            containerRegistry.RegisterForNavigation<PickingOrderPage>("PickingOrderPage");
            containerRegistry.RegisterForNavigation<PickingLineListPage>("PickingLineListPage");
            containerRegistry.RegisterForNavigation<PickingLocationPage>("PickingLocationPage");
            containerRegistry.RegisterForNavigation<PickingInfoPage>("PickingInfoPage");
            containerRegistry.RegisterForNavigation<PickingBatchListPage>("PickingBatchListPage");
            containerRegistry.RegisterForNavigation<PickingShipmentPage>("PickingShipmentPage");
            containerRegistry.RegisterForNavigation<DeliveryServiceListPage>("DeliveryServiceListPage");

            // Pages: goods receipt
            containerRegistry.RegisterForNavigation<GoodsreceiptAddProductPage>("GoodsreceiptAddProductPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptUnitPage>("GoodsreceiptUnitPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptMenuPage>("GoodsreceiptMenuPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptPage>("GoodsreceiptPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptBatchPage>("GoodsreceiptBatchPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptMultiListPage>("GoodsreceiptMultiListPage");
            containerRegistry.RegisterForNavigation<GoodsreceiptInfoPage>("GoodsreceiptInfoPage");

            // Pages: purchase order
            containerRegistry.RegisterForNavigation<PurchaseOrderMenuPage>("PurchaseOrderMenuPage");
            containerRegistry.RegisterForNavigation<PurchaseOrderInfoPage>("PurchaseOrderInfoPage");
            containerRegistry.RegisterForNavigation<PurchaseOrderSelectPage>("PurchaseOrderSelectPage");
            containerRegistry.RegisterForNavigation<PurchaseOrderPage>("PurchaseOrderPage");
            containerRegistry.RegisterForNavigation<PurchaseOrderLineInfoPage>("PurchaseOrderLineInfoPage");

            // Pages: sales order
            containerRegistry.RegisterForNavigation<OrderLineInfoPage>("OrderLineInfoPage");
            containerRegistry.RegisterForNavigation<OrderLineHistoryInfoPage>("OrderLineHistoryInfoPage");
            containerRegistry.RegisterForNavigation<DivisionListPage>("DivisionListPage");
            containerRegistry.RegisterForNavigation<ProjectListPage>("ProjectListPage");
            containerRegistry.RegisterForNavigation<ProjectTaskListPage>("ProjectTaskListPage");
            containerRegistry.RegisterForNavigation<OrderMenuPage>("OrderMenuPage");
            containerRegistry.RegisterForNavigation<OrderPage>("OrderPage");
            containerRegistry.RegisterForNavigation<OrderInfoPage>("OrderInfoPage");
            containerRegistry.RegisterForNavigation<OrderSelectPage>("OrderSelectPage");
            containerRegistry.RegisterForNavigation<OrderViewPage>("OrderViewPage");
            containerRegistry.RegisterForNavigation<OrderViewInfoPage>("OrderViewInfoPage");
            containerRegistry.RegisterForNavigation<CustomerPage>("CustomerPage");
            containerRegistry.RegisterForNavigation<OrderBatchPage>("OrderBatchPage");
            containerRegistry.RegisterForNavigation<OrderLineHistoryPage>("OrderLineHistoryPage");

            // Pages: stock count
            containerRegistry.RegisterForNavigation<StockCountPage>("StockCountPage");
            containerRegistry.RegisterForNavigation<StockCountWarehousePage>("StockCountWarehousePage");
            containerRegistry.RegisterForNavigation<StockCountListPage>("StockCountListPage");
            containerRegistry.RegisterForNavigation<StockCountLineInfoPage>("StockCountLineInfoPage");
            containerRegistry.RegisterForNavigation<StockCountLineListPage>("StockCountLineListPage");
            containerRegistry.RegisterForNavigation<StockCountLocationListPage>("StockCountLocationListPage");
            containerRegistry.RegisterForNavigation<StockCountUnitListPage>("StockCountUnitListPage");
            containerRegistry.RegisterForNavigation<StockCountBatchPage>("StockCountBatchPage");
            containerRegistry.RegisterForNavigation<ScanQuantitySelectionPage>("ScanQuantitySelectionPage");

            // Pages: stock transfer
            containerRegistry.RegisterForNavigation<StockTransferSendPage>("StockTransferSendPage");
            containerRegistry.RegisterForNavigation<StockTransferPage>("StockTransferPage");
            containerRegistry.RegisterForNavigation<StockTransferBatchPage>("StockTransferBatchPage");
            containerRegistry.RegisterForNavigation<StockTransferBatchListPage>("StockTransferBatchListPage");

            // Pages: delivery/transport
            containerRegistry.RegisterForNavigation<TransportMenuPage>("TransportMenuPage");
            containerRegistry.RegisterForNavigation<SignaturePage>("SignaturePage");
            containerRegistry.RegisterForNavigation<DeliveryPage>("DeliveryPage");
            containerRegistry.RegisterForNavigation<DeliveryOrderListPage>("DeliveryOrderListPage");
            containerRegistry.RegisterForNavigation<DeliveryLinesPage>("DeliveryLinesPage");

            // Pages: product/location
            containerRegistry.RegisterForNavigation<ProductChangeGTINPage>("ProductChangeGTINPage");
            containerRegistry.RegisterForNavigation<ProductLocationListPage>("ProductLocationListPage");
            containerRegistry.RegisterForNavigation<ProductPage>("ProductPage");
            containerRegistry.RegisterForNavigation<ProductListPage>("ProductListPage");
            containerRegistry.RegisterForNavigation<ProductBatchPage>("ProductBatchPage");
            containerRegistry.RegisterForNavigation<ProductChangeLocationPage>("ProductChangeLocationPage");
            containerRegistry.RegisterForNavigation<SmartLocationPage>("SmartLocationPage");
            containerRegistry.RegisterForNavigation<LocationPage>("LocationPage");
            containerRegistry.RegisterForNavigation<LocationBatchListPage>("LocationBatchListPage");
            containerRegistry.RegisterForNavigation<LocationListPage>("LocationListPage");

            // Pages: labels/evis/helpers
            containerRegistry.RegisterForNavigation<PrintQueuePage>("PrintQueuePage");
            containerRegistry.RegisterForNavigation<PrintLabelPage>("PrintLabelPage");
            containerRegistry.RegisterForNavigation<LabelsInfoPage>("LabelsInfoPage");
            containerRegistry.RegisterForNavigation<EvisPage>("EvisPage");
            containerRegistry.RegisterForNavigation<ImagePage>("ImagePage");
            containerRegistry.RegisterForNavigation<BarcodePage>("BarcodePage");
            containerRegistry.RegisterForNavigation<ItemListPage>("ItemListPage");
            containerRegistry.RegisterForNavigation<ListViewPage>("ListViewPage");
            containerRegistry.RegisterForNavigation<SearchableListViewPage>("SearchableListViewPage");
            containerRegistry.RegisterForNavigation<ValidationPage>("ValidationPage");
        }

        /// <summary>
        /// Any exception from SentrySdk.Init is caught and dropped, so the app starts without
        /// Sentry rather than failing.
        /// </summary>
        private void InitializeSentry()
        {
            try
            {
                SentrySdk.Init(o =>
                {
                    // With these two options Sentry does not hook process exit or AppDomain
                    // unhandled exceptions. Crash data reaches it through
                    // Crashes_SendingErrorReport instead.
                    o.DisableAppDomainProcessExitFlush();
                    o.DisableAppDomainUnhandledExceptionCapture();
                    o.Dsn = "YOUR_SENTRY_DSN";
                    o.AttachStacktrace = true;
                    o.SendDefaultPii = true;
                    // The release name is "BxMobile-" plus the app version string, so version
                    // 2.3.1 gives "BxMobile-2.3.1".
                    o.Release = $"BxMobile-{AppInfo.VersionString}";
                    o.ShutdownTimeout = TimeSpan.FromSeconds(5);
                    // No more than 100 events wait in the send queue at once.
                    o.MaxQueueItems = 100;
                    // Runs for every event before it is sent, so user and tag data reflect
                    // CurrentSession at send time, not when the app started.
                    o.SetBeforeSend(eventArgs =>
                    {

                        // Extra user fields: company code, profile name and employee name from the
                        // current login settings.
                        var extra = new System.Collections.Generic.Dictionary<string, string> { { "CompanyCode", CurrentSession.Instance.LoginSettings.CompanyCode },
                            { "ClientProfile", CurrentSession.Instance.LoginSettings.Profilename}, {"Employee", CurrentSession.Instance.LoginSettings.Employeename } };
                        // The user id joins company code and user id with a dash; company "C1" and
                        // user 7 give "C1-7".
                        eventArgs.User = new SentryUser
                        {
                            Id = $"{CurrentSession.Instance.LoginSettings.CompanyCode}-{CurrentSession.Instance.LoginSettings.UserId}",
                            Username = CurrentSession.Instance.LoginSettings.UserName,
                            Other = extra
                        };
                        eventArgs.SetTag("CompanyCode", CurrentSession.Instance.LoginSettings.CompanyCode);
                        // The routine active at send time is attached so an event can be grouped
                        // by the workflow it happened in.
                        eventArgs.SetTag("Routine", CurrentSession.Instance.CurrentRoutine);
                        eventArgs.SetTag("DeviceModel", DeviceInfo.Model);
                        eventArgs.SetTag("Serialno", CurrentSession.Instance.LoginSettings.Serialno);
                        eventArgs.SetTag("OS", DeviceInfo.VersionString);
                        // A null navigation stack becomes an empty string.
                        eventArgs.SetExtra("NavigationStack", CurrentSession.Instance.NavigationStack ?? "");
                        return eventArgs;
                    });
                    o.Environment = "Prod";
                });
            }
            catch
            {
            }
        }
        /// <summary>
        /// The handler is subscribed before AppCenter.Start so reports sent during startup also
        /// pass through it.
        /// </summary>
        private void InitializeAppCenter()
        {

                Crashes.SendingErrorReport += Crashes_SendingErrorReport;
                
                // Starts both Analytics and Crashes with one secret per platform in a single
                // semicolon-separated string.
                AppCenter.Start("ios=YOUR_IOS_APP_SECRET;" +
                "android=YOUR_ANDROID_APP_SECRET",
                    typeof(Analytics), typeof(Crashes));
       
        }

        /// <summary>
        /// Turns one AppCenter crash report into a single Sentry message. All null-conditional
        /// access keeps a null event or report from throwing, and the outer catch drops anything
        /// else.
        /// </summary>
        private void Crashes_SendingErrorReport(object sender, SendingErrorReportEventArgs e)
        {
            try
            {
                // Starts from the managed stack trace, or an empty string if the report has none.
                var eText = e?.Report?.StackTrace??"";
                if(!string.IsNullOrWhiteSpace(e?.Report?.AndroidDetails?.StackTrace))
                {
                    // On Android the Java trace is appended after a label. A report with managed
                    // trace "T" and Java trace "J" gives "T Java StackTrace: J".
                    eText += $" Java StackTrace: {e.Report.AndroidDetails.StackTrace}";
                }
                if (!string.IsNullOrWhiteSpace(e?.Report?.AppleDetails?.ExceptionReason ))
                {
                    // On iOS the native exception reason is appended the same way.
                    eText += $" iOS ExceptionReason: {e.Report.AppleDetails.ExceptionReason}";
                }

                // A message is sent only if some text was collected; a report with none of the
                // three parts sends nothing.
                if (!string.IsNullOrWhiteSpace(eText)) SentrySdk.CaptureMessage(eText, SentryLevel.Fatal);
            }
            catch { }
        }

        /// <summary>
        /// The whole resume handling sits in a try block whose catch discards exceptions, so a
        /// failure here does not propagate from the lifecycle callback.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                // Restarts the timer stopped in OnSleep. With no interval yet set, StartTimer
                // returns without starting anything.
                StartTimer(currentTimerInterval);
                // Either flag sends the user to pick an employee again after the app comes back.
                if(GlobalContext.Instance.SelectEmployeeAfterScreenLock ||
                    GlobalContext.Instance.EmployeeTimedOut)
                {
                    NavigateToUserSettingsPage();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called from OnResume and from the timer tick, so two callers may both trigger it.
        /// </summary>
        private void NavigateToUserSettingsPage()
        {
            // A case-insensitive substring check on the navigation stack string. If
            // UserSettingsPage or LoginPage is already present, nothing is pushed, which avoids a
            // duplicate page or interrupting login.
            if (!CurrentSession.Instance.NavigationStack.ContainsIgnoreCase("UserSettingsPage") &&
                !CurrentSession.Instance.NavigationStack.ContainsIgnoreCase("LoginPage"))
            {
                var parameters = new NavigationParameters();
                // The key "fromLock" is passed with an empty value.
                parameters.Add("fromLock", "");
                // The timer tick may run off the UI thread, so navigation is queued to the main
                // thread. This method returns before the navigation completes.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await NavigationService.NavigateAsync($"UserSettingsPage", parameters);
                });
            }
        }

        /// <summary>
        /// Only the timer is stopped here; its instance and currentTimerInterval are kept for
        /// OnResume.
        /// </summary>
        protected override void OnSleep()
        {
            try
            {
                base.OnSleep();
                timer?.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Target of GlobalContext.StartStatusTimerAction and of OnResume; the interval is in
        /// seconds.
        /// </summary>
        void StartTimer(int interval)
        {
            try
            {
                // The interval is stored even when it is zero or negative, so such a call also
                // stops OnResume from restarting the timer later.
                if (interval != currentTimerInterval)
                {
                    currentTimerInterval = interval;
                }
                // A zero or negative interval returns here without stopping a timer that is
                // already running.
                if (interval <= 0) return;

                // The period is fixed when the timer is first created. After StartTimer(30) then
                // StartTimer(60), the stored interval is 60 but nothing here changes the existing
                // timer's 30-second period.
                if (timer == null)
                    timer = new StoppableTimer(TimeSpan.FromSeconds(interval), TimerCallback);
                timer.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Called on each tick. Exceptions are caught and dropped so they do not leave the
        /// callback.
        /// </summary>
        private void TimerCallback()
        {
            try
            {
                // Status sending is whatever action other code has placed in GlobalContext; if
                // none is set, the tick only checks the timeout.
                GlobalContext.Instance.SendStatus?.Invoke();
                // An employee timeout found on a tick leads to UserSettingsPage without waiting
                // for a resume.
                if (GlobalContext.Instance.EmployeeTimedOut)
                {
                    NavigateToUserSettingsPage();
                }
            }
            catch
            {
            }
        }
    }
}
