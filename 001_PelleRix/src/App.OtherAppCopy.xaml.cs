using PelleRix.Controls;
using PelleRix.Services;
using PelleRix.Theme;
using PelleRix.Views;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Prism;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Unity;
using Sentry;
using SQLite;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix
{
    public partial class App : PrismApplication
    {
        /* 
         * The Xamarin Forms XAML Previewer in Visual Studio uses System.Activator.CreateInstance.
         * This imposes a limitation in which the App class must have a default constructor. 
         * App(IPlatformInitializer initializer = null) cannot be handled by the Activator.
         */
        public App() : this(null) { }

        public App(IPlatformInitializer initializer) : base(initializer) { }

        public static bool LogAllRequests { get => true; }

        public static bool DevPage { get => true; }

        protected override void OnInitialized()
        {
            InitializeComponent();

            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) => Container.Resolve(type));

            PrepareDatabase();

            try
            {
                BxAlert.AlertService = Container.Resolve<IAlertService>();
                BxDB.Database = Container.Resolve<BxDB>();
                Container.Resolve<ILoginService>().Init(BxDB.Database.Session);
                BxSession.SessionService = Container.Resolve<ISessionService>();
                BxGet.NotifyService = Container.Resolve<INotifyService>();
                BxRequest.RequestService = Container.Resolve<IRequestService>();
                BxSync.RequestService = Container.Resolve<IRequestService>();
                BxSync.SyncService = Container.Resolve<ISyncService>();
                PelleRix.Services.Navigation.NavigationService = Container.Resolve<INavigationService>();
                PelleRix.FileService.FileService.FolderService = Container.Resolve<IFolderService>();
                PelleRix.FileService.FileService.FileShareService = Container.Resolve<IFileShareService>();
                PelleRix.PelleRix.SyncService = Container.Resolve<ISyncService>();

                // Initialize Sentry
#if DEBUG
                SentrySdk.Init(options =>
                {
                    options.Dsn = "http://YOUR_SENTRY_KEY@203.0.113.10:9000/2";
                    options.Debug = true;
                    options.TracesSampleRate = 1.0;
                });
#else
                SentrySdk.Init(options =>
                {
                    options.Dsn = "http://YOUR_SENTRY_KEY@203.0.113.10:9000/2";
                    options.Debug = true;
                    options.TracesSampleRate = 0.2;
                });
#endif

                // Configure App Center
                CheckLatestVersion();
                AppCenter.Start($"ios={BxConfig.GetString("AppCenterIos", "")};" +
                  $"android={BxConfig.GetString("AppCenterAndroid", "")}",
                  typeof(Analytics), typeof(Crashes));

                // Workbook
                string wbFile = BxConfig.GetString("Workbook", "");
                if (!string.IsNullOrEmpty(wbFile))
                {
                    PelleRix.PelleRix.PrepareWorkbook(wbFile);
                }

                // Connectivity
                CrossConnectivity.Current.ConnectivityChanged += (sender, args) =>
                  {
                      foreach (Page p in MainPage.Navigation.NavigationStack)
                      {
                          if (p is BxContentPage)
                              ((BxContentPage)p).OnConnectionChanged(args.IsConnected);
                      }

                      if (args.IsConnected && PelleRix.PelleRix.SyncService != null)
                          PelleRix.PelleRix.SyncService.Sync();
                  };

                // First show splash screen
                if (Theme.Config.UseSplashScreen)
                    Xamarin.Forms.Application.Current.MainPage = new SplashPage();
                else
                    Insert();

                if (PelleRix.PelleRix.SyncService != null)
                    PelleRix.PelleRix.SyncService.Sync();
            }
            catch (Exception e)
            {
                var httpResponseProperties = new Dictionary<string, string> {
                    {"Category", "Init"}
                };
                Crashes.TrackError(e, httpResponseProperties);
                SentrySdk.CaptureException(e);
            }
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            try
            {
                // Services
                containerRegistry.RegisterSingleton<ILoginService, LoginService>();
                containerRegistry.RegisterSingleton<IAlertService, AlertService>();
                containerRegistry.RegisterSingleton<ISessionService, SessionService>();
                containerRegistry.RegisterSingleton<INotifyService, NotifyService>();
                containerRegistry.RegisterSingleton<IRequestService, RequestService>();
                containerRegistry.RegisterSingleton<ISyncService, SyncService>();
                containerRegistry.RegisterSingleton<INavigationService, NavigationService>();
                containerRegistry.RegisterSingleton<IFolderService, BxService>();
                containerRegistry.RegisterSingleton<IFileShareService, BxService>();

                // Database
                containerRegistry.RegisterInstance(Container.Resolve(typeof(BxDB)));

                // Pages
                containerRegistry.RegisterForNavigation<LoginPage>("LoginPage");
                containerRegistry.RegisterForNavigation<SplashPage>("SplashPage");
                containerRegistry.RegisterForNavigation<BxHamburgerPage>("HamburgerPage");
                containerRegistry.RegisterForNavigation<BxSettingsPage>("SettingsPage");
                containerRegistry.RegisterForNavigation<BxMenuPage>("MenuPage");
                containerRegistry.RegisterForNavigation<SendPage>("SendPage");
                containerRegistry.RegisterForNavigation<BxScanPage>("ScanPage");
                containerRegistry.RegisterForNavigation<DistributionPage>("DistributionPage");
                containerRegistry.RegisterForNavigation<DistributionLinePage>("DistributionLinePage");
                containerRegistry.RegisterForNavigation<ProductPage>("ProductPage");
                containerRegistry.RegisterForNavigation<ProductsPage>("ProductsPage");
                containerRegistry.RegisterForNavigation<CameraPage>("CameraPage");
                containerRegistry.RegisterForNavigation<QrCodePage>("QrCodePage");
                containerRegistry.RegisterForNavigation<ConverterPage>("ConverterPage");
                containerRegistry.RegisterForNavigation<BluetoothPage>("BluetoothPage");
                containerRegistry.RegisterForNavigation<InventoryPage>("InventoryPage");
                containerRegistry.RegisterForNavigation<InventoryLinePage>("InventoryLinePage");
                containerRegistry.RegisterForNavigation<DataCollectionPage>("DataCollectionPage");
                containerRegistry.RegisterForNavigation<DataCollectionLinePage>("DataCollectionLinePage");
                containerRegistry.RegisterForNavigation<TransferPage>("TransferPage");
                containerRegistry.RegisterForNavigation<TransferLinePage>("TransferLinePage");
                containerRegistry.RegisterForNavigation<ShipmentPage>("ShipmentPage");
                containerRegistry.RegisterForNavigation<ShipmentLinePage>("ShipmentLinePage");
                containerRegistry.RegisterForNavigation<ShipmentLineEditPage>("ShipmentLineEditPage");
                containerRegistry.RegisterForNavigation<ShipmentLineClosedPage>("ShipmentLineClosedPage");
                containerRegistry.RegisterForNavigation<PurchaseOrderPage>("PurchaseOrderPage");
                containerRegistry.RegisterForNavigation<PurchaseOrderLinePage>("PurchaseOrderLinePage");
                containerRegistry.RegisterForNavigation<PickListPage>("PickListPage");
                containerRegistry.RegisterForNavigation<PickListLinePage>("PickListLinePage");
                containerRegistry.RegisterForNavigation<ProductionPage>("ProductionPage");
                containerRegistry.RegisterForNavigation<ProductionLinePage>("ProductionLinePage");
                containerRegistry.RegisterForNavigation<ProductionCreatePage>("ProductionCreatePage");
            }
            catch (Exception e)
            {
                var httpResponseProperties = new Dictionary<string, string> {
                    {"Category", "RegisterTypes"}
                };
                Crashes.TrackError(e, httpResponseProperties);
                SentrySdk.CaptureException(e);
            }
        }

        protected void PrepareDatabase()
        {
            // Session
            // Kind 1
            SQLiteConnection sqliteConnection = Container.Resolve<BxDB>().Session;
            sqliteConnection.CreateTable<Session>();

            // Data
            // Kind 2
            SQLiteConnection sqliteConnection2 = Container.Resolve<BxDB>().Data;
            sqliteConnection2.CreateTable<PelleRix.Models.Action>();
            sqliteConnection2.CreateTable<PelleRix.Models.Store>();
            sqliteConnection2.CreateTable<PelleRix.Models.StorageType>();
            sqliteConnection2.CreateTable<PelleRix.Models.Unit>();
            sqliteConnection2.CreateTable<PelleRix.Models.Distribution>();
            sqliteConnection2.CreateTable<PelleRix.Models.DistributionLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Product>();
            sqliteConnection2.CreateTable<PelleRix.Models.ProductLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Inventory>();
            sqliteConnection2.CreateTable<PelleRix.Models.InventoryLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.DataCollection>();
            sqliteConnection2.CreateTable<PelleRix.Models.DataCollectionLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Transfer>();
            sqliteConnection2.CreateTable<PelleRix.Models.TransferLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Shipment>();
            sqliteConnection2.CreateTable<PelleRix.Models.ShipmentLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.PurchaseOrder>();
            sqliteConnection2.CreateTable<PelleRix.Models.PurchaseOrderLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.PickList>();
            sqliteConnection2.CreateTable<PelleRix.Models.PickListLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Production>();
            sqliteConnection2.CreateTable<PelleRix.Models.ProductionLine>();
            sqliteConnection2.CreateTable<PelleRix.Models.Shortcut>();

            // Untracked
            // Kind 3
            SQLiteConnection sqliteConnection3 = Container.Resolve<BxDB>().Untracked;
            sqliteConnection3.CreateTable<PelleRix.Models.Action>();
            sqliteConnection3.CreateTable<PelleRix.Models.Database>();
            sqliteConnection3.CreateTable<PelleRix.Models.Store>();
            sqliteConnection3.CreateTable<PelleRix.Models.StorageType>();
            sqliteConnection3.CreateTable<PelleRix.Models.Unit>();
            sqliteConnection3.CreateTable<PelleRix.Models.Distribution>();
            sqliteConnection3.CreateTable<PelleRix.Models.DistributionLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Product>();
            sqliteConnection3.CreateTable<PelleRix.Models.ProductLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Inventory>();
            sqliteConnection3.CreateTable<PelleRix.Models.InventoryLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.DataCollection>();
            sqliteConnection3.CreateTable<PelleRix.Models.DataCollectionLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Transfer>();
            sqliteConnection3.CreateTable<PelleRix.Models.TransferLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Shipment>();
            sqliteConnection3.CreateTable<PelleRix.Models.ShipmentLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.PurchaseOrder>();
            sqliteConnection3.CreateTable<PelleRix.Models.PurchaseOrderLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.PickList>();
            sqliteConnection3.CreateTable<PelleRix.Models.PickListLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Production>();
            sqliteConnection3.CreateTable<PelleRix.Models.ProductionLine>();
            sqliteConnection3.CreateTable<PelleRix.Models.Shortcut>();
        }

        protected async void Insert()
        {
            try
            {
                var sessions = BxDB.Database.Session.Query<Session>("SELECT * FROM Session;");

                Session session;
                if (sessions.Count == 0)
                {
                    session = new Session()
                    {
                        ServerAddress = "",
                        Language = "en",
                        PrinterAddress = ""
                    };
                }
                else
                {
                    session = sessions[0];
                }

                // Language
                if (!string.IsNullOrEmpty(session.Language))
                {
                    var ci = new System.Globalization.CultureInfo(session.Language.Substring(0, 2));
                    System.Globalization.CultureInfo.DefaultThreadCurrentCulture = ci;
                    System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = ci;
                }

                // UserName
                Settings.UserName = session.UserName;

                System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

                Device.InvokeOnMainThreadAsync(new Action(async () =>
                {
                    var navigationResult = await NavigationService.NavigateAsync($"/{NavigationService.MenuPage}/{BxMenuPage.HamburgerTabbedPage}");
                }));
            }
            catch (Exception e)
            {
                var httpResponseProperties = new Dictionary<string, string> {
                    {"Category", "Insert"}
                };
                Crashes.TrackError(e, httpResponseProperties);
                SentrySdk.CaptureException(e);
            }
        }

#pragma warning disable CS0168 // Variablen ist deklariert, wird jedoch nie verwendet
        protected async void CheckLatestVersion()
        {
            try
            {
                // Check version
                var records = BxDB.Database.Session.Query<Session>($"SELECT * FROM Session;");
                if (records.Count > 0)
                {
                    Session session = records[0];
                    string url = session.ServerAddress;
                    if (!string.IsNullOrEmpty(url))
                    {
                        string response = await BxRequest.Get(url: url,
                                                              path: "CheckCoreGetVersion",
                                                              param: "{ command : 'CheckLatestVersionGet' }",
                                                              showResponse: 0,
                                                              showOnlyOkResponse: true);
                        if (!string.IsNullOrEmpty(response))
                        {
                            WorkBx0 workBox = BxJSon.Deserialize<WorkBx0>(response);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                var httpResponseProperties = new Dictionary<string, string> {
                    {"Category", "CheckLatestVersion"}
                };
                Crashes.TrackError(e, httpResponseProperties);
                SentrySdk.CaptureException(e);
            }
        }
#pragma warning restore CS0168 // Variablen ist deklariert, wird jedoch nie verwendet
    }
}
