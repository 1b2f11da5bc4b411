/*
 * Shows a customer's earlier order lines in a grid and lets the user search them, open details for
 * one line, or copy selected lines back to the previous page. Lines are fetched through
 * apiCallManager.GetItems, filtered by Customerno and an optional search text or scanned GTIN, and
 * loaded into Lines by UpdateLines. The calls run in this order: OnNavigatingTo picks the routine,
 * applies config and translations, then OnNavigatedTo reads "customerno", loads lines and calls
 * RunActivation, and Activate/Deactivate attach and detach the key, scanner and barcode handlers.
 * Search, copy and "more" run on Task.Run, and changes to Lines, focus and IsBusy are sent back
 * through deviceService.RunOnMainThread.
 */
using PelleRix.Exceptions;
using Microsoft.AppCenter.Crashes;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
  public class OrderLineHistoryPageViewModel : BxViewModel, INavigationAware, INavigatingAware, IConfirmNavigation
  {
    private readonly INavigationService navigationService;
    private readonly ITimeService timeService;
    private readonly IConfigService configService;
    private readonly IDeviceService deviceService;
    private readonly IDialogService dialogService;
    private readonly IApiCallManager apiCallManager;
    private readonly IErrorReportService errorReportService;

    #region constructor

    /// <summary>
    /// Keeps the services this class calls directly and passes all of them to the base. Routine
    /// starts as "salesOrder". OnNavigatingTo can replace it, and it selects both the API endpoint
    /// in GetOrderLines and the settings section read by ApplyConfig.
    /// </summary>
    public OrderLineHistoryPageViewModel(INavigationService navigationService,
                                  ITranslationService translationService,
                                  ITimeService timeService,
                                  IConfigService configService, 
                                  IDeviceService deviceService,
                                  IDialogService dialogService,
                                  IApiCallManager apiCallManager,
                                  IBxRepository bxRepository,
                                  IDataService dataService,
                                  IFileService fileService,
                                  IToastService toastService,
                                  IErrorReportService errorReportService)
      : base(navigationService,
             apiCallManager,
             bxRepository,
             configService,
             deviceService,
             dialogService,
             translationService,
             dataService,
             fileService,
             toastService,
             errorReportService)
    {
      this.navigationService = navigationService;
      this.timeService       = timeService;
      this.configService     = configService;
      this.dialogService     = dialogService;
      this.deviceService     = deviceService;
      this.apiCallManager    = apiCallManager;
      this.errorReportService = errorReportService;

      //baseclass
      Routine                = "salesOrder";
      Screen                 = "orderLineHistory";
    }

    #endregion

    #region property

    /// <summary>
    /// Set from the "customerno" navigation parameter; when blank, GetOrderLines sends no customer
    /// filter.
    /// </summary>
    public string Customerno { get; set; }
    /// <summary>
    /// Read from config in ApplyConfig and passed to GetProducts when copying lines.
    /// </summary>
    public string ProductSearchMethod { get; set; }

    private string _searchText = "";
    private string _searchBarPlaceholder;
    public string SearchBarPlaceholder
    {
      get { return _searchBarPlaceholder; }
      set { SetProperty(ref _searchBarPlaceholder, value); }
    }
    public string SearchText
    {
      get {  return _searchText; }
      set { SetProperty(ref _searchText, value); }
    }

    private bool _searchFocused;
    /// <summary>
    /// Only ever set to true here, always on the main thread, so the page puts focus back on the
    /// search bar after an action.
    /// </summary>
    public bool SearchFocused
    {
      get { return _searchFocused; }
      set { SetProperty(ref _searchFocused, value); }
    }

    /// <summary>
    /// Starting widths match SetDefaultConfig: product number 0, name 60, quantity 15, unit 0, date
    /// 25.
    /// </summary>
    private GridLength _productnoColumnWidth = 0.0.GetGridLength();
    public GridLength ProductnoColumnWidth
    {
      get { return _productnoColumnWidth; }
      set { SetProperty(ref _productnoColumnWidth, value); }
    }

    private string _productnoColumnHeader;
    public string ProductnoColumnHeader
    {
      get { return _productnoColumnHeader; }
      set { SetProperty(ref _productnoColumnHeader, value); }
    }

    private GridLength _productnameColumnWidth = 60.0.GetGridLength();
    public GridLength ProductnameColumnWidth
    {
      get { return _productnameColumnWidth; }
      set { SetProperty(ref _productnameColumnWidth, value); }
    }

    private string _productnameColumnHeader;
    public string ProductnameColumnHeader
    {
      get { return _productnameColumnHeader; }
      set { SetProperty(ref _productnameColumnHeader, value); }
    }

    private GridLength _quantityColumnWidth = 15.0.GetGridLength();
    public GridLength QuantityColumnWidth
    {
      get { return _quantityColumnWidth; }
      set { SetProperty(ref _quantityColumnWidth, value); }
    }

    private string _quantityColumnHeader;
    public string QuantityColumnHeader
    {
      get { return _quantityColumnHeader; }
      set { SetProperty(ref _quantityColumnHeader, value); }
    }

    private GridLength _unitColumnWidth = 0.0.GetGridLength();
    public GridLength UnitColumnWidth
    {
      get { return _unitColumnWidth; }
      set { SetProperty(ref _unitColumnWidth, value); }
    }

    private string _unitColumnHeader;
    public string UnitColumnHeader
    {
      get { return _unitColumnHeader; }
      set { SetProperty(ref _unitColumnHeader, value); }
    }

    private GridLength _dateColumnWidth = 25.0.GetGridLength();
    public GridLength DateColumnWidth
    {
      get { return _dateColumnWidth; }
      set { SetProperty(ref _dateColumnWidth, value); }
    }

    private string _dateColumnHeader;
    public string DateColumnHeader
    {
      get { return _dateColumnHeader; }
      set { SetProperty(ref _dateColumnHeader, value); }
    }

    /// <summary>
    /// Holds ObservableDictionary items; Copy and More cast them back and fail if any item is
    /// another type. UpdateLines empties it whenever the lines are reloaded.
    /// </summary>
    private List<object> _selectedLines = new List<object>();
    public List<object> SelectedLines
    {
      get { return _selectedLines; }
      set { SetProperty(ref _selectedLines, value); }
    }

    /// <summary>
    /// UpdateLines clears this collection and fills it again rather than replacing it.
    /// </summary>
    private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
    public ObservableCollection<ObservableDictionary<string, object>> Lines
    {
      get { return _lines; }
      set { SetProperty(ref _lines, value); }
    }

    private string _backButtonText;
    public string BackButtonText
    {
      get { return _backButtonText; }
      set { SetProperty(ref _backButtonText, value); }
    }

    private bool _showBackButton = true;
    public bool ShowBackButton
    {
      get { return _showBackButton; }
      set { SetProperty(ref _showBackButton, value); }
    }

    private string _refreshButtonText;
    public string RefreshButtonText
    {
      get { return _refreshButtonText; }
      set { SetProperty(ref _refreshButtonText, value); }
    }

    private bool _showRefreshButton = true;
    public bool ShowRefreshButton
    {
      get { return _showRefreshButton; }
      set { SetProperty(ref _showRefreshButton, value); }
    }

    private string _moreButtonText;
    public string MoreButtonText
    {
      get { return _moreButtonText; }
      set { SetProperty(ref _moreButtonText, value); }
    }

    private bool _showMoreButton = true;
    public bool ShowMoreButton
    {
      get { return _showMoreButton; }
      set { SetProperty(ref _showMoreButton, value); }
    }

    private string _copyButtonText;
    public string CopyButtonText
    {
      get { return _copyButtonText; }
      set { SetProperty(ref _copyButtonText, value); }
    }

    private bool _showCopyButton = true;
    public bool ShowCopyButton
    {
      get { return _showCopyButton; }
      set { SetProperty(ref _showCopyButton, value); }
    }

    /// <summary>
    /// Item cap passed to GetItems; a config value overrides it only when it parses as an int.
    /// </summary>
    public int LineHistoryLimit { get; set; } = 100;

    #endregion

    #region command

    /// <summary>
    /// Each read of a command property builds a new command. A search uses SearchText as it is at
    /// the moment the command runs.
    /// </summary>
    public BxCommand SearchCommand => new BxCommand(
      timeService,
      () =>
      { 
        RunSearch(SearchText); 
      }
    );

    public Prism.Commands.DelegateCommand SelectionChangedCommand => new Prism.Commands.DelegateCommand(
      SelectionChanged
    );

    public BxCommand GoBackCommand => new BxCommand(
      timeService,
      () =>
      { 
        GoBack(); 
      }
    );

    public BxCommand RefreshCommand => new BxCommand(
      timeService,
      async () =>
      {
        await Refresh();
      }
    );

    public BxCommand MoreCommand => new BxCommand(
      timeService,
      () =>
      {
        RunMore();
      }
    );

    public BxCommand CopyCommand => new BxCommand(
      timeService,
      () =>
      {
        RunCopy();
      }
    );

    /// <summary>
    /// Sets IsBusy before starting Copy in the background without awaiting it; Copy clears IsBusy
    /// in its finally block on the main thread.
    /// </summary>
    private void RunCopy()
    {
      IsBusy = true;
      Task.Run(async () => { await Copy(); });
    }

    /// <summary>
    /// Fetches the distinct product numbers in one GetProducts call, builds each copy with
    /// CopyOrderLine, and goes back with the copies as "selectedProducts". For example, if lines A,
    /// A and B are selected, GetProducts receives [A, B]. If CopyOrderLine returns null for B, two
    /// A copies are sent back and a warning lists B. B would be listed twice if it had been
    /// selected twice.
    /// </summary>
    public async Task Copy()
    {
      try
      {
        if (SelectedLines.Count == 0)
        {
          NoLineSelected();
          return;
        }
        // An item that is not an ObservableDictionary throws here, and the outer catch shows it as
        // an error.
        List<ObservableDictionary<string, object>> selectedLines = SelectedLines.ConvertAll(l => (ObservableDictionary<string, object>)l);

        var productnos      = selectedLines.Select(l => l.Get("productno", true)).Distinct().ToList();
        var products        = await GetProducts(productnos, ProductSearchMethod);
        var missingProductnos = new List<string>();
        var copiedLines       = new List<IDictionary<string,object>>();

        foreach (ObservableDictionary<string, object> selectedline in selectedLines)
        {
          string productno = selectedline.Get("productno", true);
          var copiedLine = CopyOrderLine(selectedline, products);
          if (copiedLine == null)
          {
            missingProductnos.Add(productno);
            continue;
          }
          // The copy's quantity is replaced by its lineCopyQuantity value before it is handed
          // back.
          copiedLine["quantity"] = copiedLine.Get<double>("lineCopyQuantity", true);
          copiedLines.Add(copiedLine);
        }

        var parameters = new NavigationParameters();
        parameters.Add("selectedProducts", copiedLines);
        // Navigation and the warning run together on the main thread. The warning is awaited after
        // GoBackAsync, so it appears once the page has been left. Errors raised inside are only
        // reported, without a dialog.
        deviceService.RunOnMainThread(async () =>
        {
          try
          {
            await navigationService.GoBackAsync(parameters);
            if (missingProductnos.Count > 0)
            {
              var productnosString = Text("Products") + " " + string.Join(", ", missingProductnos) + " " + Text("not added");
              // Sound is played unless the "system"/"sounds" setting is exactly "false", so a
              // missing setting still plays sound; every alert in this class uses the same check.
              await dialogService.DisplayAlert(Text("Warning"), productnosString, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
          }
          catch (Exception ex)
          {
            errorReportService.CaptureException(ex);
          }
        });

      }
      catch (Exception ex)
      {
        await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
      finally
      {
        deviceService.RunOnMainThread(() =>
        {
          IsBusy = false;
        });
      }
    }

    /// <summary>
    /// Same busy pattern as RunCopy: IsBusy is set here and More clears it in its finally block.
    /// </summary>
    private void RunMore()
    {
      IsBusy = true;
      Task.Run(() => { More(); });
    }

    /// <summary>
    /// Opens OrderLineHistoryInfoPage for the most recently added entry in SelectedLines.
    /// LastOrDefault gives null when nothing is selected, which leads to the no-selection error.
    /// </summary>
    public void More()
    {
      try
      {
        var selectedLine = (ObservableDictionary<string, object>)SelectedLines.LastOrDefault();
        if (selectedLine == null)
        {
          NoLineSelected();
          return;
        }
        var parameters = new NavigationParameters();
        parameters.Add("line", selectedLine);
        deviceService.RunOnMainThread(() =>
        {
          navigationService.NavigateAsync("OrderLineHistoryInfoPage", parameters);
        });
      }
      catch (Exception ex)
      {
        dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
      finally
      {
        deviceService.RunOnMainThread(() =>
        {
          IsBusy = false;
        });
      }
    }

    /// <summary>
    /// Shows the no-selection error and, with a hardware keyboard, returns focus to the search bar.
    /// </summary>
    private void NoLineSelected()
    {
      dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");

      // reset search focus
      if (CurrentSession.Instance.HardwareKeyboard)
      {
        deviceService.RunOnMainThread(() =>
        {
          SearchFocused = true;
        });
      }
    }
    #endregion

    #region logic

    /// <summary>
    /// Reloads with the current Customerno and no search text. It runs inside the awaited command,
    /// unlike search and copy.
    /// </summary>
    private async Task Refresh()
    {
      try
      {
        IsBusy = true;
        UpdateLines(await GetOrderLines());
      }
      catch (Exception ex)
      {
        await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
      finally
      {
        deviceService.RunOnMainThread(() =>
        {
          IsBusy = false;
          // reset search focus
          if (CurrentSession.Instance.HardwareKeyboard)
          {
            SearchFocused = true;
          }
        });
      }
    }
    /// <summary>
    /// Shared by the back button, the Back key in KeyDown and the barcode handler installed in
    /// Activate.
    /// </summary>
    public void GoBack()
    {
      try
      {
        deviceService.RunOnMainThread(() =>
        {
          navigationService.GoBackAsync();
        });
      }
      catch (Exception ex)
      {
        dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
    }

    /// <summary>
    /// Does nothing while IsNavigating is true, which lasts until OnNavigatedTo finishes. Otherwise
    /// its only effect is to refocus search when a hardware keyboard is present.
    /// </summary>
    private void SelectionChanged()
    {
      try
      {
        if (IsNavigating)
          return;

        // reset search focus
        if (CurrentSession.Instance.HardwareKeyboard)
        {
          deviceService.RunOnMainThread(() =>
          {
            SearchFocused = true;
          });
        }
      }
      catch (Exception ex)
      {
        deviceService.RunOnMainThread(() =>
        {
          dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        });
        errorReportService.CaptureException(ex);
      }
    }

    /// <summary>
    /// Called by SearchCommand with the typed text and by OnScanned with a GTIN.
    /// </summary>
    private void RunSearch(string searchText)
    {
      IsBusy = true;
      Task.Run(async () => { await Search(searchText); });
    }


    /// <summary>
    /// lines starts as an empty list, so if the call fails, UpdateLines in the finally block still
    /// empties the grid. For example, searching "123" with no hits shows "No lines found with
    /// search: 123.", keeps the text and focuses search. With hits, the text is cleared and focus
    /// moves only when a hardware keyboard is present.
    /// </summary>
    public async Task Search(string searchText)
    {
      var lines = new List<IDictionary<string, object>>();
      try
      {
        lines = await GetOrderLines(searchText);

        var success = lines.Count > 0;

        if (!success)
        {
          deviceService.RunOnMainThread(() =>
          {
            dialogService.DisplayAlert(Text("Error"), Text("No lines found with search") + ": " + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false");
          });
        }
        else
        {
          SearchText = "";
        }

        // After an empty result, focus always returns so the user can retype; after a hit it
        // returns only for hardware keyboards.
        if (!success || CurrentSession.Instance.HardwareKeyboard)
        {
          deviceService.RunOnMainThread(() =>
          {
            SearchFocused = true;
          });
        }
      }
      catch (Exception ex)
      {
        deviceService.RunOnMainThread(() =>
        {
          dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        });
        errorReportService.CaptureException(ex);
      }
      finally
      {
        // UpdateLines runs on the main thread because it changes the bound Lines collection.
        deviceService.RunOnMainThread(() =>
        {
          UpdateLines(lines);
          IsBusy = false;
        });
      }
    }
    #endregion

    #region interface INavigationAware

    /// <summary>
    /// The session's routine is taken over when it is non-blank and differs ignoring case. This
    /// must happen before ApplyConfig, which reads its settings under Routine.
    /// </summary>
    public void OnNavigatingTo(NavigationParameters parameters)
    {
      try
      {
        if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine))
        {
          if (!Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
          {
            Routine = CurrentSession.Instance.CurrentRoutine;
          }
        }
        ApplyConfig();
        TranslateText();
        AddClientUIToPage(parameters);
      }
      catch (Exception ex)
      {
        dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
    }

    /// <summary>
    /// Runs only for a new navigation, not for back navigation. The name passed on is
    /// "OrderLineHistory" for salesOrder, otherwise Routine plus "_OrderLineHistory", for example
    /// "returns_OrderLineHistory". If AddClientUI is null, nothing happens.
    /// </summary>
    public void AddClientUIToPage(NavigationParameters parameters)
    {
      try
      {
        if (parameters.GetNavigationMode() != NavigationMode.New)
        { 
          return;
        }
        var routine = Routine.EqualsIgnoreCase("salesOrder") ? "OrderLineHistory" : Routine + "_OrderLineHistory";
        AddClientUI?.Invoke(null, null, null, routine, null);
      }
      catch(Exception ex)
      {
        errorReportService.CaptureException(ex);
      }
    }

    #endregion

    #region logic

    #region override methods from base class

    /// <summary>
    /// Labels are re-read through Text each time the page is navigated to.
    /// </summary>
    public override void TranslateText()
    {
      SearchBarPlaceholder   = Text("Search...");
      ProductnoColumnHeader  = Text("Prodno");
      ProductnameColumnHeader = Text("Description");
      QuantityColumnHeader   = Text("Qty");
      UnitColumnHeader       = Text("Unit");
      DateColumnHeader       = Text("Date");
      BackButtonText         = Text("BACK");
      RefreshButtonText      = Text("REFRESH");
      MoreButtonText         = Text("MORE");
      CopyButtonText         = Text("COPY");
    }

    /// <summary>
    /// Resets to defaults first, so settings from an earlier routine do not carry over. A button
    /// flag is true only for exactly "true", so "True" hides the button, and a blank value keeps
    /// the default. Widths parse with the invariant culture and only a decimal point allowed:
    /// "12.5" gives 12.5, while "-5" or "1,000" fails and the default stays.
    /// </summary>
    public override void ApplyConfig()
    {
      SetDefaultConfig();
      string val = configService.GetSetting(Routine, "ShowLineHistoryBackButton");
      if (!string.IsNullOrWhiteSpace(val))
        ShowBackButton = val == "true";

      val = configService.GetSetting(Routine, "ShowLineHistoryRefreshButton");
      if (!string.IsNullOrWhiteSpace(val))
        ShowRefreshButton = val == "true";

      val = configService.GetSetting(Routine, "ShowLineHistoryMoreButton");
      if (!string.IsNullOrWhiteSpace(val))
        ShowMoreButton = val == "true";

      val = configService.GetSetting(Routine, "ShowLineHistoryCopyButton");
      if (!string.IsNullOrWhiteSpace(val))
        ShowCopyButton = val == "true";

      double width;
      if (double.TryParse(configService.GetSetting(Routine, "LineHistoryProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
        ProductnoColumnWidth = width.GetGridLength();

      if (double.TryParse(configService.GetSetting(Routine, "LineHistoryProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
        ProductnameColumnWidth = width.GetGridLength();

      if (double.TryParse(configService.GetSetting(Routine, "LineHistoryQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
        QuantityColumnWidth = width.GetGridLength();

      if (double.TryParse(configService.GetSetting(Routine, "LineHistoryUnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
        UnitColumnWidth = width.GetGridLength();

      if (double.TryParse(configService.GetSetting(Routine, "LineHistoryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
        DateColumnWidth = width.GetGridLength();

      // Parsed with the current culture; on failure the previous limit stays, since
      // SetDefaultConfig does not reset it.
      if (int.TryParse(configService.GetSetting(Routine, "LineHistoryLimit"), out int limit))
      {
        LineHistoryLimit = limit;
      }

      // Assigned even when the setting is empty.
      ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
    }
    #endregion

    #region custom methods
    /// <summary>
    /// Restores button visibility and column widths only; LineHistoryLimit and ProductSearchMethod
    /// are left unchanged.
    /// </summary>
    public void SetDefaultConfig()
    {
      ShowBackButton = true;
      ShowRefreshButton = true;
      ShowMoreButton = true;
      ShowCopyButton = true;
      ProductnoColumnWidth = 0.0.GetGridLength();
      ProductnameColumnWidth = 60.0.GetGridLength();
      QuantityColumnWidth = 15.0.GetGridLength();
      UnitColumnWidth = 0.0.GetGridLength();
      DateColumnWidth = 25.0.GetGridLength();
    }

    /// <summary>
    /// Lines are reloaded only when "customerno" is passed, so returning without that parameter
    /// keeps the current grid. IsNavigating is cleared and RunActivation is called after the
    /// try/finally, so both happen even if loading fails.
    /// </summary>
    public override async void OnNavigatedTo(NavigationParameters parameters)
    {
      base.OnNavigatedTo(parameters);
      try
      {
        if (parameters.ContainsKey("customerno"))
        {
          Customerno = parameters.GetValue<string>("customerno");
          IsBusy = true;
          UpdateLines(await GetOrderLines());
        }
        if (CurrentSession.Instance.HardwareKeyboard)
        {
          deviceService.RunOnMainThread(() =>
          {
            SearchFocused = true;
          });
        }
      }
      catch (Exception ex)
      {
        await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
      finally
      {
        deviceService.RunOnMainThread(() =>
        {
          IsBusy = false;
        });
      }
      IsNavigating = false;
      RunActivation(true);
    }

    /// <summary>
    /// Changes the incoming dictionaries before wrapping them. originalquantity keeps the API
    /// quantity, and quantity is replaced by orderQuantity when one is present. For example,
    /// quantity 5 with orderQuantity 3 becomes originalquantity 5 and quantity 3. The selection is
    /// cleared because it points to the old items.
    /// </summary>
    private void UpdateLines(List<IDictionary<string, object>> lines)
    {
      if (Lines.Count > 0)
      {
        Lines.Clear();
      }
      if (SelectedLines.Count > 0)
      {
        SelectedLines.Clear();
      }

      foreach (var line in lines)
      {
        // Remember original quantity
        line["originalquantity"] = line.Get<double>("quantity", true);

        var orderQuantity = line.Get<double?>("orderQuantity", true);
        if (orderQuantity.HasValue)
        {
          line["quantity"] = orderQuantity.Value;
        }

        Lines.Add(line.ToObservable());
      }
    }

    /// <summary>
    /// The endpoint is "orderLines" for salesOrder, otherwise "customModuleLines/" plus Routine. A
    /// customer filter and a query filter are each added only when their value is non-blank. The
    /// result is capped at LineHistoryLimit.
    /// </summary>
    public async Task<List<IDictionary<string, object>>> GetOrderLines(string searchText = null)
    {
      var routine = Routine.EqualsIgnoreCase("salesOrder") ? "orderLines" : "customModuleLines/" + Routine;
      var urlFilter = new List<UrlFilter>();
      if (!string.IsNullOrWhiteSpace(Customerno))
      {
        urlFilter.Add(new UrlFilter("customerno", true, Customerno));
      }

      if (!string.IsNullOrWhiteSpace(searchText))
      {
        urlFilter.Add(new UrlFilter("query", searchText));
      }

      return await apiCallManager.GetItems(routine, "1.0", urlFilter, LineHistoryLimit, true);
    }

    #region event
    /// <summary>
    /// F9 and Back are reported as handled even when the 300 ms debounce skips the action. For
    /// example, two Back presses 200 ms apart cause a single GoBack. Other keys, and any exception,
    /// return false.
    /// </summary>
    public bool? KeyDown(KeyCode keyCode)
    {
      try 
      {
        switch (keyCode)
        {
          case KeyCode.F9:
            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
              RunGetConfig();
              LastKeyDown = DateTime.Now;
            }
            return true;
          case KeyCode.Back:
            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
              GoBack();
              LastKeyDown = DateTime.Now;
            }
            return true;
        }
      }
      catch (Exception ex)
      {
        errorReportService.CaptureException(ex);
      }
      return false;
    }
    #endregion 

    #region IAware

    /// <summary>
    /// Installs this view model's handlers on the shared key, scanner and barcode singletons.
    /// </summary>
    public override void Activate()
    {
      try
      {
        KeyEventHandler.Instance.KeyDown            = KeyDown;
        ScannerService.Instance.Scanned             = OnScanned;
        BarcodeCommandHandler.Instance.GoBack       = GoBack;
      }
      catch (Exception ex)
      {
        errorReportService.CaptureException(ex);
      }
    }

    /// <summary>
    /// Sets the same handlers to null, so events stop reaching this view model.
    /// </summary>
    public override void Deactivate()
    {
      try
      {
        KeyEventHandler.Instance.KeyDown            = null;
        ScannerService.Instance.Scanned             = null;
        BarcodeCommandHandler.Instance.GoBack       = null;
      }
      catch (Exception ex)
      {
        errorReportService.CaptureException(ex);
      }
    }
    #endregion

    #region external code
    /// <summary>
    /// A scanner error or an empty GTIN raises a BxException that is shown as an error dialog;
    /// otherwise the GTIN becomes the search text.
    /// </summary>
    public void OnScanned(ScannerData scannerData)
    {
      try
      {
        if (!string.IsNullOrWhiteSpace(scannerData.Error))
          throw new BxException(scannerData.Error);

        // Check values scanned
        if (string.IsNullOrWhiteSpace(scannerData.GTIN))
          throw new BxException("No data in input");

        RunSearch(scannerData.GTIN);
      }
      catch (Exception ex)
      {
        dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
    }
    #endregion
    #endregion
    #endregion
  }
}
