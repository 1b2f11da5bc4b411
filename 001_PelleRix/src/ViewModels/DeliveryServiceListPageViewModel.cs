/*
 * A Prism view model for a page that lists delivery services as string-keyed dictionaries and
 * returns the ones the user picks. The caller passes the rows as "items" and can pass earlier
 * picks as "selectedItems". On confirm, the picked rows go back through GoBackAsync as
 * "selectedDeliveryServices". OnNavigatingTo loads config, texts, client UI and rows;
 * OnNavigatedTo then restores the selection, clears IsNavigating and activates the page. Activate
 * and Deactivate attach and detach the page's handlers on the shared key, scanner and barcode
 * singletons.
 */
using System.Linq;

namespace PelleRix.ViewModels
{
  public class DeliveryServiceListPageViewModel : BxViewModel,
    Prism.Navigation.INavigationAware,
    Prism.Navigation.IConfirmNavigation
  {
    private readonly Prism.Navigation.INavigationService navigationService;
    private readonly ITimeService timeService;
    private readonly IConfigService configService;
    private readonly IDeviceService deviceService;
    private readonly IDialogService dialogService;
    private readonly IErrorReportService errorReportService;

    private System.String _confirmButtonText;

    /// <summary>
    /// Entries are stored as Object. OnNavigatedTo fills this list from Items, and Confirm casts
    /// each entry back to IDictionary. An entry of any other type throws in that cast, and
    /// Confirm's catch reports it as an alert.
    /// </summary>
    private System.Collections.Generic.List<System.Object> _selectedItems = new System.Collections.Generic.List<System.Object>();
    public System.Collections.Generic.List<System.Object> SelectedItems
    {
      get
      {
        return _selectedItems;
      }
      set
      {
        this.SetProperty(ref _selectedItems, value);
      }
    }

    private System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<System.String, System.Object>> _items = new System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<System.String, System.Object>>();
    public System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<System.String, System.Object>> Items
    {
      get
      {
        return _items;
      }
      set
      {
        this.SetProperty(ref _items, value);
      }
    }

    /// <summary>
    /// The service column starts from GetGridLength(0) and the name column from 70. ApplyConfig
    /// replaces either width only when its setting parses.
    /// </summary>
    private Xamarin.Forms.GridLength _serviceColumnWidth = Extensions.GetGridLength(0);
    public Xamarin.Forms.GridLength ServiceColumnWidth
    {
      get
      {
        return _serviceColumnWidth;
      }
      set
      {
        this.SetProperty(ref _serviceColumnWidth, value);
      }
    }
    private System.String _serviceColumnHeader = "";
    public System.String ServiceColumnHeader
    {
      get
      {
        return _serviceColumnHeader;
      }
      set
      {
        this.SetProperty(ref _serviceColumnHeader, value);
      }
    }
    private Xamarin.Forms.GridLength _serviceNameColumnWidth = Extensions.GetGridLength((System.Double)70);
    public Xamarin.Forms.GridLength ServiceNameColumnWidth
    {
      get
      {
        return _serviceNameColumnWidth;
      }
      set
      {
        this.SetProperty(ref _serviceNameColumnWidth, value);
      }
    }
    private System.String _serviceNameColumnHeader = "";
    public System.String ServiceNameColumnHeader
    {
      get
      {
        return _serviceNameColumnHeader;
      }
      set
      {
        this.SetProperty(ref _serviceNameColumnHeader, value);
      }
    }
    private System.String _backButtonText = "";
    public System.String BackButtonText
    {
      get
      {
        return _backButtonText;
      }
      set
      {
        this.SetProperty(ref _backButtonText, value);
      }
    }
    public System.String ConfirmButtonText
    {
      get
      {
        return _confirmButtonText;
      }
      set
      {
        this.SetProperty(ref _confirmButtonText, value);
      }
    }
    public DeliveryServiceListPageViewModel(
      Prism.Navigation.INavigationService navigationService,
      ITimeService timeService,
      ITranslationService translationService,
      IConfigService configService,
      IDeviceService deviceService,
      IDialogService dialogService,
      IApiCallManager apiCallManager,
      IBxRepository bxRepository,
      IDataService dataService,
      IFileService fileService,
      IToastService toastService,
      IErrorReportService errorReportService)
      : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
    {
      this.navigationService = navigationService;
      this.timeService = timeService;
      this.configService = configService;
      this.deviceService = deviceService;
      this.dialogService = dialogService;
      this.errorReportService = errorReportService;
      // Routine is also the config section that ApplyConfig reads both column widths from.
      this.Routine = "pickinglist";
      this.Screen = "deliveryservicelist";
    }
    /// <summary>
    /// Each read builds a new BxCommand around GoBack with the time service.
    /// </summary>
    public BxCommand GoBackCommand
    {
      get
      {
        return new BxCommand(this.timeService, GoBack);
      }
    }
    public BxCommand ConfirmCommand
    {
      get
      {
        return new BxCommand(this.timeService, Confirm);
      }
    }
    private void Confirm()
    {
      try
      {
        // A null list gives null > 0, which is false, so it falls through to the "No service
        // selected" alert just as an empty list does.
        if (SelectedItems?.Count > 0)
        {
          var selectedDeliveryServices = SelectedItems.Select(x => (System.Collections.Generic.IDictionary<System.String, System.Object>)x).ToList();
          var parameters = new Prism.Navigation.NavigationParameters
          {
            { "selectedDeliveryServices", selectedDeliveryServices }
          };
          // The back navigation is queued on the main thread and its task is not awaited, so the
          // catch below only sees exceptions raised while dispatching.
          this.deviceService.RunOnMainThread(() => this.navigationService.GoBackAsync(parameters));
        }
        else
        {
          // The sound flag is true unless the "system"/"sounds" setting is exactly "false", so a
          // missing setting or any other value plays sound.
          this.dialogService.DisplayAlert(this.Text("Error"), this.Text("No service selected"), this.Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
        }
      }
      catch (System.Exception e)
      {
        this.dialogService.DisplayAlert(this.Text("Error"), this.Text(e.Message), this.Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
        this.errorReportService.CaptureException(e);
      }
    }

    public void GoBack()
    {
      try
      {
        this.deviceService.RunOnMainThread(() => this.navigationService.GoBackAsync());
      }
      catch (System.Exception e)
      {
        this.dialogService.DisplayAlert(this.Text("Error"), this.Text(e.Message), this.Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
        this.errorReportService.CaptureException(e);
      }
    }
    public void OnNavigatingTo(Prism.Navigation.NavigationParameters parameters)
    {
      try
      {
        // Config and translated texts are applied before the rows are loaded. When "items" is
        // absent, Items keeps its current contents.
        ApplyConfig();
        TranslateText();
        AddClientUIToPage(parameters);

        // Each incoming dictionary is converted with ToObservable, and Items is replaced by a new
        // collection, so SetProperty raises a change notification.
        if (parameters.ContainsKey("items"))
          Items = new System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<System.String, System.Object>>(parameters.GetValue<System.Collections.Generic.List<System.Collections.Generic.IDictionary<System.String, System.Object>>>("items").Select(p => p.ToObservable()));
      }
      catch (System.Exception e)
      {
        this.dialogService.DisplayAlert(this.Text("Error"), this.Text(e.Message), this.Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
        this.errorReportService.CaptureException(e);
      }
    }

    public void AddClientUIToPage(Prism.Navigation.NavigationParameters parameters)
    {
      try
      {
        // Runs only on New navigation, so coming back to this page from another one does not add
        // the client UI a second time.
        if (parameters.GetNavigationMode() == Prism.Navigation.NavigationMode.New)
        {
          this.AddClientUI?.Invoke(null, null, null, "DeliveryServiceList", null);
        }
      }
      catch (System.Exception e)
      {
        this.errorReportService.CaptureException(e);
      }
    }
    public override void ApplyConfig()
    {
      // AllowDecimalPoint with the invariant culture accepts "120.5", giving 120.5. Values such as
      // "-10", "1,000" or " 80" fail because signs, separators and whitespace are not allowed, and
      // a null setting also fails. Any failure leaves the current width in place.
      if (System.Double.TryParse(this.configService.GetSetting(this.Routine, "ServiceColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out System.Double temp))
        this.ServiceColumnWidth = Extensions.GetGridLength(temp);

      if (System.Double.TryParse(this.configService.GetSetting(this.Routine, "ServiceNameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out temp))
        this.ServiceNameColumnWidth = Extensions.GetGridLength(temp);
    }

    public override void TranslateText()
    {
      this.ServiceColumnHeader = this.Text("Service");
      this.ServiceNameColumnHeader = this.Text("Name");
      this.BackButtonText = this.Text("BACK");
      this.ConfirmButtonText = this.Text("CONFIRM");
    }
    public override void OnNavigatedTo(Prism.Navigation.NavigationParameters parameters)
    {
      base.OnNavigatedTo(parameters);
      try
      {
        // Without this key, or with an empty list, the current selection stays as it is.
        if (parameters.ContainsKey("selectedItems"))
        {
          var selectedItems = parameters.GetValue<System.Collections.Generic.List<System.Collections.Generic.IDictionary<System.String, System.Object>>>("selectedItems");
          if (selectedItems?.Count > 0)
          {
            this.deviceService.RunOnMainThread(() =>
            {
              try
              {
                // A row matches when its "service" value equals any passed one ignoring case, so
                // "Express" matches "express". Passed services with no row are skipped, and every
                // row with a matching value is selected. Any error here is swallowed, which keeps
                // the previous selection.
                this.SelectedItems = this.Items.Where(x => selectedItems.Any(i => x.Get("service", true)
                                                                         .EqualsIgnoreCase(i.Get("service", true)))).Select(x => (System.Object)x).ToList();
              }
              catch
              {
              }
            });
          }
        }
      }
      catch (System.Exception e)
      {
        this.dialogService.DisplayAlert(this.Text("Error"), this.Text(e.Message), this.Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
        this.errorReportService.CaptureException(e);
      }
      // These lines sit outside the try, so the page is marked as no longer navigating and is
      // activated even when restoring the selection failed.
      IsNavigating = false;
      RunActivation(true);
    }
    public System.Boolean? KeyDown(KeyCode keyCode)
    {
      try
      {
        switch (keyCode)
        {
          case KeyCode.Back:
            // This is a 300 ms debounce. LastKeyDown is updated only when the action runs, so
            // presses at 0, 200 and 350 ms (the first coming long after any earlier press) act at
            // 0 and 350 only. Back and F9 share the same timestamp. Ignored presses still return
            // true, so the key counts as consumed.
            if ((System.DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
              GoBack();
              LastKeyDown = System.DateTime.Now;
            }
            return true;
          case KeyCode.F9:
            if ((System.DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
              RunGetConfig();
              LastKeyDown = System.DateTime.Now;
            }
            return true;
        }
      }
      catch (System.Exception e)
      {
        this.errorReportService.CaptureException(e);
      }
      // Any other key, or an exception above, returns false, meaning the key was not handled here.
      return false;
    }
    public override void Activate()
    {
      try
      {
        // Assigning these replaces whatever handlers the singletons held, so from here on key
        // presses, scans and barcode back commands reach this page.
        KeyEventHandler.Instance.KeyDown = KeyDown;
        ScannerService.Instance.Scanned = OnScanned;
        BarcodeCommandHandler.Instance.GoBack = GoBack;
      }
      catch (System.Exception e)
      {
        this.errorReportService.CaptureException(e);
      }
    }
    public override void Deactivate()
    {
      try
      {
        // Nulling the hooks stops this page from receiving input after it is deactivated.
        KeyEventHandler.Instance.KeyDown = null;
        ScannerService.Instance.Scanned = null;
        BarcodeCommandHandler.Instance.GoBack = null;
      }
      catch (System.Exception e)
      {
        this.errorReportService.CaptureException(e);
      }
    }
    /// <summary>
    /// Scans delivered while the page is active reach this handler and are discarded.
    /// </summary>
    public void OnScanned(ScannerData scannerData)
    {
    }
  }
}
