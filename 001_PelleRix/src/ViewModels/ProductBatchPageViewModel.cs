/*
 * Backs a page that lists the stock batches of one product and hands the batch the user picks back
 * to the previous page as the "selectedBatch" navigation parameter. The product arrives in the
 * "product" parameter. Its batches either come with it or are loaded from the local repository or
 * the API, depending on the "DownloadBatches" setting. SetBatches fills Batches, the full list,
 * and Items, the list the grid shows. Typed searches and scans go through RunSearch, which
 * searches on a background task and returns to the main thread in CheckSearchResults. There one
 * match is picked at once, while several matches narrow Items and mark the list as not refreshed.
 * Activate and Deactivate attach and detach the key, scanner and barcode-command callbacks on
 * shared singletons.
 */
namespace PelleRix.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

public class ProductBatchPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
{
    private string _productno = "";
    private bool _showProductno = true;
    private string _productname = "";
    private bool _showProductname = true;
    private string _productInfo = "";
    private string _searchBarPlaceholder = "";
    private string _searchText = "";
    private bool _searchFocused = false;
    /// <summary>
    /// The highlighted row: SelectBatch sends it back, KeyDown moves it, and CheckSearchResults may
    /// write a scanned quantity into it.
    /// </summary>
    private ObservableDictionary<string, object> _selectedItem;
    private ObservableCollection<ObservableDictionary<string,object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
    /// <summary>
    /// Starting widths, used until ApplyConfig finds a parsable setting for a column.
    /// </summary>
    private GridLength _locationColumnWidth = 25d.GetGridLength();
    private string _locationColumnHeader = "";
    private GridLength _warehouseColumnWidth = 0d.GetGridLength();
    private string _warehouseColumnHeader = "";
    private GridLength _batchnoColumnWidth = 45d.GetGridLength();
    private string _batchnoColumnHeader = "";
    private GridLength _batchidColumnWidth = 15d.GetGridLength();
    private string _batchidColumnHeader = "";
    private GridLength _expiryDateColumnWidth = 0d.GetGridLength();
    private string _expiryDateColumnHeader = "";
    private GridLength _stockQuantityColumnWidth = 15d.GetGridLength();
    private string _stockQuantityColumnHeader = "";
    private string _backButtonText = "";
    private bool _showBackButton = true;
    private string _refreshButtonText;
    private bool _showRefreshButton = true;
    private Color _refreshButtonColor;
    /// <summary>
    /// Starts true: the list counts as unfiltered until a search or a "filteredBatches" parameter
    /// narrows it.
    /// </summary>
    private bool _refreshed = true;
    private string _selectBatchButtonText;
    private bool _showSelectBatchButton = true;
    private bool _selectBatchButtonEnabled;
    /// <summary>
    /// Starts in the same color the SelectBatchButtonEnabled setter uses for false, matching the
    /// button's initially disabled state.
    /// </summary>
    private Color _selectBatchButtonColor = Color.FromHex("D2D3D6");

    private readonly INavigationService navigationService;
    private readonly ITimeService timeService;
    private readonly IConfigService configService;
    private readonly IDeviceService deviceService;
    private readonly IDialogService dialogService;
    private readonly IApiCallManager apiCallManager;
    private readonly IBxRepository bxRepository;

    public ProductBatchPageViewModel(
        INavigationService navigationService,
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
        : base(
              navigationService,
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
        this.timeService = timeService;
        this.configService = configService;
        this.deviceService = deviceService;
        this.dialogService = dialogService;
        this.apiCallManager = apiCallManager;
        this.bxRepository = bxRepository;

        // Routine selects the configuration section that ApplyConfig reads; OnNavigatingTo may
        // replace it with the session's current routine.
        Routine = "productlookup";
        Screen = "productbatch";
    }

	/// <summary>
	/// The product record received in the "product" parameter; its "productno" entry is the key for
	/// every batch download.
	/// </summary>
	private ObservableDictionary<string, object> _product;

	public ObservableDictionary<string, object> Product
	{
		get => _product;
		set => SetProperty(ref _product, value);
	}

    public string Productno
    {
        get => _productno;
        // Both Productno and Productname rebuild ProductInfo, so it shows the latest pair; e.g.
        // "1001" and "Gloves" give "1001 - Gloves", and while only the number is set it reads
        // "1001 - ".
        set
        {
            SetProperty(ref _productno, value);
            ProductInfo = $"{Productno} - {Productname}";
        }
    }

    public bool ShowProductno
    {
        get => _showProductno;
        set => SetProperty(ref _showProductno, value);
    }

    public string Productname
    {
        get => _productname;
        set
        {
            SetProperty(ref _productname, value);
            ProductInfo = $"{Productno} - {Productname}";
        }
    }

    public bool ShowProductname
    {
        get => _showProductname;
        set => SetProperty(ref _showProductname, value);
    }

    public string ProductInfo
    {
        get => _productInfo;
        set => SetProperty(ref _productInfo, value);
    }

    /// <summary>
    /// True only when configuration shows both the number and the name; ApplyConfig then hides the
    /// two separate fields and shows this combined line instead.
    /// </summary>
    private bool _showProductInfo = false;

    public bool ShowProductInfo
    {
        get => _showProductInfo;
        set => SetProperty(ref _showProductInfo, value);
    }

    public string SearchBarPlaceholder
    {
        get => _searchBarPlaceholder;
        set => SetProperty(ref _searchBarPlaceholder, value);
    }

    public string SearchText
    {
        get => _searchText;
        set => SetProperty(ref _searchText, value);
    }

    public bool SearchFocused
    {
        get => _searchFocused;
        set => SetProperty(ref _searchFocused, value);
    }

    public ObservableDictionary<string, object> SelectedItem
    {
        get => _selectedItem;
        set => SetProperty(ref _selectedItem, value);
    }

    /// <summary>
    /// The full batch list as loaded; Items may be a filtered subset of it, and Refresh rebuilds
    /// Items from here without downloading.
    /// </summary>
    public List<ObservableDictionary<string, object>> Batches { get; set; } = new List<ObservableDictionary<string, object>>();

    public ObservableCollection<ObservableDictionary<string, object>> Items
    {
        get => _items;
        set => SetProperty(ref _items, value);
    }

    public GridLength LocationColumnWidth
    {
        get => _locationColumnWidth;
        set => SetProperty(ref _locationColumnWidth, value);
    }

    public string LocationColumnHeader
    {
        get => _locationColumnHeader;
        set => SetProperty(ref _locationColumnHeader, value);
    }

    public GridLength WarehouseColumnWidth
    {
        get => _warehouseColumnWidth;
        set => SetProperty(ref _warehouseColumnWidth, value);
    }

    public string WarehouseColumnHeader
    {
        get => _warehouseColumnHeader;
        set => SetProperty(ref _warehouseColumnHeader, value);
    }

    public GridLength BatchnoColumnWidth
    {
        get => _batchnoColumnWidth;
        set => SetProperty(ref _batchnoColumnWidth, value);
    }

    public string BatchnoColumnHeader
    {
        get => _batchnoColumnHeader;
        set => SetProperty(ref _batchnoColumnHeader, value);
    }

    public GridLength BatchidColumnWidth
    {
        get => _batchidColumnWidth;
        set => SetProperty(ref _batchidColumnWidth, value);
    }

    public string BatchidColumnHeader
    {
        get => _batchidColumnHeader;
        set => SetProperty(ref _batchidColumnHeader, value);
    }

    public GridLength ExpiryDateColumnWidth
    {
        get => _expiryDateColumnWidth;
        set => SetProperty(ref _expiryDateColumnWidth, value);
    }

    public string ExpiryDateColumnHeader
    {
        get => _expiryDateColumnHeader;
        set => SetProperty(ref _expiryDateColumnHeader, value);
    }

    public GridLength StockQuantityColumnWidth
    {
        get => _stockQuantityColumnWidth;
        set => SetProperty(ref _stockQuantityColumnWidth, value);
    }

    public string StockQuantityColumnHeader
    {
        get => _stockQuantityColumnHeader;
        set => SetProperty(ref _stockQuantityColumnHeader, value);
    }

    public string BackButtonText
    {
        get => _backButtonText;
        set => SetProperty(ref _backButtonText, value);
    }

    public bool ShowBackButton
    {
        get => _showBackButton;
        set => SetProperty(ref _showBackButton, value);
    }

    public string RefreshButtonText
    {
        get => _refreshButtonText;
        set => SetProperty(ref _refreshButtonText, value);
    }

    public bool ShowRefreshButton
    {
        get => _showRefreshButton;
        set => SetProperty(ref _showRefreshButton, value);
    }

    public Color RefreshButtonColor
    {
        get => _refreshButtonColor;
        set => SetProperty(ref _refreshButtonColor, value);
    }

    public bool Refreshed
    {
        get => _refreshed;
        // Not raised through SetProperty; the view sees the change only through
        // RefreshButtonColor, which gets one color while the list is complete and another while it
        // is filtered.
        set
        {
            _refreshed = value;
            RefreshButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
        }
    }

    public string SelectBatchButtonText
    {
        get => _selectBatchButtonText;
        set => SetProperty(ref _selectBatchButtonText, value);
    }

    public bool ShowSelectBatchButton
    {
        get => _showSelectBatchButton;
        set => SetProperty(ref _showSelectBatchButton, value);
    }

    public bool SelectBatchButtonEnabled
    {
        get => _selectBatchButtonEnabled;
        // Recolors the button as it is enabled or disabled; the same flag is the can-execute check
        // of SelectBatchCommand.
        set
        {
            SetProperty(ref _selectBatchButtonEnabled, value);
            SelectBatchButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
        }
    }

    public Color SelectBatchButtonColor
    {
        get => _selectBatchButtonColor;
        set => SetProperty(ref _selectBatchButtonColor, value);
    }

    /// <summary>
    /// Upper bound on batches requested from the repository or the API; ApplyConfig can override it
    /// with the "BatchLimit" setting.
    /// </summary>
    public int BatchLimit { get; set; } = 1000;

    public BxCommand GoBackCommand
    {
        // Each command getter builds a new command instance on every read.
        get
        {
            return new BxCommand(timeService, () => { GoBack(null); });
        }
    }

    public BxCommand SearchCommand
    {
        get
        {
            // A typed search fills only GTIN, which SearchBatches matches against batchno, then
            // location, then batchid.
            return new BxCommand(timeService, () => { RunSearch(new ScannerData() { GTIN = this.SearchText }, false); });
        }
    }

    public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
    {
        get
        {
            return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        }
    }

    public BxCommand SelectBatchCommand
    {
        get
        {
            // Can execute only while SelectBatchButtonEnabled is true.
            return new BxCommand(timeService, () => { SelectBatch(); }, () => { return SelectBatchButtonEnabled; });
        }
    }

    public BxCommand RefreshCommand
    {
        get
        {
            return new BxCommand(timeService, () => { Refresh(); });
        }
    }

	/// <summary>
	/// Restores the full list or fetches it again. With "DownloadBatches" set to "true", the
	/// batches came from the local repository, so an unfiltered list has nothing new to fetch and
	/// the method returns early. Otherwise an unfiltered list is downloaded again, and a filtered
	/// one (Refreshed false) is rebuilt from Batches.
	/// </summary>
	private void Refresh()
	{
		try {
            if (Refreshed && configService.GetSetting("products", "DownloadBatches") == "true")
            {
                return;
            }

            Items.Clear();

            if (Refreshed)
            {
                RunGetOnlineBatches(Product.Get("productno"));
            }
            else
            {
                foreach (var batch in Batches)
                {
                    Items.Add(batch);
                }
            }

            // Items may still be empty here while the download is pending; SetBatches sets the
            // flag again when results arrive.
            SelectBatchButtonEnabled = Items.Count > 0;
            // Resets the button color; a later search that narrows the list sets it back to false.
            Refreshed = true;
        }
        catch(Exception ex)
        {
        	dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }

    private BxContentPage view;

    /// <summary>
    /// The page hands itself over when this view model becomes its binding context.
    /// </summary>
    public void SetView(BxContentPage view)
    {
        this.view = view;
    }

    /// <summary>
    /// Closes the page and hands the highlighted row to the previous page under the "selectedBatch"
    /// key.
    /// </summary>
    private void SelectBatch()
    {
        try
        {
            var parameters = new NavigationParameters
            {
                { "selectedBatch", SelectedItem }
            };

            GoBack(parameters);
        }
        catch (Exception e)
        {
            dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }

    public void GoBack(NavigationParameters parameters)
    {
        try
        {
            // Navigation is posted to the main thread so callers on any thread can use it; a null
            // argument goes back without a selected batch.
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
        }
        catch (Exception e)
        {
            dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }

    private void RunSearch(ScannerData scannerData, bool scanned)
    {
        // Set before the search leaves the calling thread; Search's catch block or
        // CheckSearchResults' finally block clears it on the main thread, on success or failure.
        IsSearching = true;
        Task.Run(() => { Search(scannerData, scanned); });
    }

    public void Search(ScannerData scannerData, bool scanned)
    {
        try
        {
            // Batchno takes precedence over Serialno; whichever is used is compared with the
            // batchno field in SearchBatches.
            var gtin = scannerData.Batchno ?? scannerData.Serialno;

            // Without any criterion there is nothing to match, so an empty search is refused with
            // a message.
            if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(gtin) && scannerData.Extra?.Any() != true)
            {
                throw new BxException("Browsing not available");
            }

            var batches = SearchBatches(scannerData);

            // Results are handled on the main thread because CheckSearchResults changes Items and
            // SelectedItem and may navigate.
            deviceService.RunOnMainThread(() => { CheckSearchResults(batches, scannerData, scanned); });
        }
        catch (Exception ex)
        {
            deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            deviceService.RunOnMainThread(() => { IsSearching = false; });
        }
    }

	/// <summary>
	/// Narrows Items in stages and stops with an empty list as soon as a stage finds nothing. The
	/// GTIN is tried as a batchno, then a location, then a batchid, and the first field with any
	/// match wins. A batch or serial number and then each extra key/value pair narrow that result
	/// further. Example: a GTIN matching no batchno but the location of two rows gives those two,
	/// and an extra pair then keeps only those of them whose field equals its value.
	/// </summary>
	public List<ObservableDictionary<string, object>> SearchBatches(ScannerData scannerData)
	{
		var batches = new List<ObservableDictionary<string, object>>();

		if (Items is not null && !string.IsNullOrWhiteSpace(scannerData.GTIN))
		{
			batches = Items.Where(l => string.Equals(scannerData.GTIN, l.Get("batchno"), StringComparison.OrdinalIgnoreCase)).ToList();
			if (!batches.Any())
			{
				batches = Items.Where(l => string.Equals(scannerData.GTIN, l.Get("location"), StringComparison.OrdinalIgnoreCase)).ToList();
				if (!batches.Any())
				{
					batches = Items.Where(l => string.Equals(scannerData.GTIN, l.Get("batchid"), StringComparison.OrdinalIgnoreCase)).ToList();
					if (!batches.Any())
					{
						return batches;
					}
				}
			}
		}

		// When no GTIN was given, batches is still empty here, so FilterBatches starts from the
		// whole of Items instead of narrowing.
		var gtin = scannerData.Batchno ?? scannerData.Serialno;
		if (!string.IsNullOrWhiteSpace(gtin))
		{
			batches = FilterBatches(batches, "batchno", gtin);
			if (!batches.Any())
			{
				return batches;
			}
		}

		// Each extra pair narrows the list in turn, so every pair must match, compared
		// case-insensitively.
		if (scannerData.Extra?.Any() == true)
		{
			foreach (var extra in scannerData.Extra)
			{
				batches = FilterBatches(batches, extra.Key, extra.Value?.ToString());
				if (!batches.Any())
				{
					return batches;
				}
			}
		}

		return batches;
	}

	/// <summary>
	/// An empty input list means no stage has filtered yet, because SearchBatches returns as soon
	/// as a stage yields nothing. In that case it filters the whole of Items, otherwise only the
	/// given list. The comparison ignores case, so "ab12" matches "AB12".
	/// </summary>
	public List<ObservableDictionary<string, object>> FilterBatches(List<ObservableDictionary<string, object>> batches, string key, string? value)
	{
		if (!batches.Any())
		{
			batches = Items.Where(l => string.Equals(value, l.Get(key), StringComparison.OrdinalIgnoreCase)).ToList();
		}
		else
		{
			batches = batches.Where(b => string.Equals(value, b.Get(key), StringComparison.OrdinalIgnoreCase)).ToList();
		}
		return batches;
	}

    /// <summary>
    /// Acts on the match count: none shows a message, exactly one is selected and returned to the
    /// previous page at once, and several replace the grid contents so the user can choose.
    /// </summary>
    public void CheckSearchResults(List<ObservableDictionary<string, object>>? batches, ScannerData scannerData, bool scanned)
    {
        try
        {
            if (batches is null || !batches.Any())
            {
                NoBatchFound(scannerData, scanned);
            }
            else if (batches.Count == 1)
            {
                SelectedItem = batches[0];

                // A quantity read from the scan is stored in the row itself under "quantity", so
                // it travels back with the selected batch.
                if (scannerData.Quantity.HasValue)
                    SelectedItem["quantity"] = scannerData.Quantity;

                SelectBatch();
            }
            else
            {
                Items.Clear();
                foreach (var batch in batches)
                {
                    Items.Add(batch);
                }

                // A subset of the full list marks the grid as filtered, which recolors the refresh
                // button and makes Refresh rebuild Items from Batches; e.g. 12 loaded batches and
                // 3 matches give Refreshed false.
                if (batches?.Count != Batches?.Count)
                {
                    Refreshed = false;
                }

                SelectedItem = Items[0];

                SelectBatchButtonEnabled = true;

                // Clearing the text lets the next Enter on an empty search bar select the
                // highlighted row through KeyDown.
                SearchText = "";
            }
        }
        catch (Exception ex)
        {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
        finally
        {
            // Runs on every outcome, so the searching indicator is cleared; with a hardware
            // keyboard the search bar also gets focus back for the next input.
            deviceService.RunOnMainThread(() => { IsSearching = false; });
            
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
        }
    }

    /// <summary>
    /// Builds a message listing every criterion searched, translated labels followed by values, so
    /// the user sees what failed to match; extras with blank values are left out.
    /// </summary>
    public void NoBatchFound(ScannerData scannerData, bool scanned)
    {
        var builder = new StringBuilder($"{Text("Could not find batch that matches the search")}: {scannerData.GTIN}");

        if(!string.IsNullOrWhiteSpace(scannerData.Batchno))
        {
            builder.Append($" {Text("Batchno")}: {scannerData.Batchno}");
        }

        if(!string.IsNullOrWhiteSpace(scannerData.Serialno))
        {
            builder.Append($" {Text("serialno")}: {scannerData.Serialno}");
        }

        if(scannerData.Extra?.Any() == true)
        {
            foreach(var extra in scannerData.Extra)
            {
                if(!string.IsNullOrWhiteSpace(extra.Value?.ToString()))
                {
                    builder.Append($" {Text(extra.Key)}: {extra.Value}");
                }
            }
        }

        dialogService.DisplayAlert(Text("Batch not found"), builder.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        
        // Covers typed searches without a hardware keyboard; the hardware-keyboard case is already
        // refocused in CheckSearchResults' finally block, and scans leave focus unchanged here.
        if(!scanned && !CurrentSession.Instance.HardwareKeyboard)
        {
            deviceService.RunOnMainThread(() => { SearchFocused = true; });
        }
    }

    /// <summary>
    /// Also the target of KeyDown's arrow keys; with a hardware keyboard, focus returns to the
    /// search bar so typed keys keep reaching it after a tap.
    /// </summary>
    public void ItemTapped(ObservableDictionary<string, object> item)
    {
        try
        {
            if (item != SelectedItem)
            {
                SelectedItem = item;
            }

            if (CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }
        }
        catch (Exception e)
        {
            dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }

    /// <summary>
    /// Runs before the page appears. The routine is settled first because ApplyConfig reads its
    /// settings under Routine and AddClientUIToPage derives the screen name from it.
    /// </summary>
    public void OnNavigatingTo(NavigationParameters parameters)
    {
        try
        {
            // A blank session routine keeps the current one, and the comparison ignores case, so
            // the same name in other casing causes no change.
            if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
            {
                Routine = CurrentSession.Instance.CurrentRoutine;
            }

            ApplyConfig();
            TranslateText();

            AddClientUIToPage(parameters);

            if (parameters.ContainsKey("selectedComboBoxItem"))
            {
                ComboBox_ItemSelected(parameters);
            }
        }
        catch (Exception e)
        {
            dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }

    /// <summary>
    /// Acts only on a fresh navigation, so returning to this page does not add the client UI again.
    /// The "productLookup" routine uses the plain screen name and any other routine prefixes it;
    /// e.g. "picking" gives "picking_ProductBatch". Failures are ignored.
    /// </summary>
    public void AddClientUIToPage(NavigationParameters parameters)
    {
        try
        {
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                var screen = Routine.EqualsIgnoreCase("productLookup") ? "ProductBatch" : $"{Routine}_ProductBatch";
                AddClientUI?.Invoke(null, "Product", nameof(SelectedItem), screen, null);
            }

        }
        catch { }
    }

    /// <summary>
    /// Defaults are restored first so a flag set for an earlier routine does not linger. Each
    /// boolean setting then overrides only when present, and any value other than "true" counts as
    /// false.
    /// </summary>
    public override void ApplyConfig()
    {
        SetDefaultConfig();

        var showProductno = configService.GetSetting(Routine, "ShowProductno");
        if (!string.IsNullOrWhiteSpace(showProductno))
        {
            ShowProductno = showProductno == "true";
        }

        var showProductname = configService.GetSetting(Routine, "ShowProductname");
        if (!string.IsNullOrWhiteSpace(showProductname))
        {
            ShowProductname = showProductname == "true";
        }

        // Showing both number and name collapses them into the single ProductInfo line, so only
        // one of the two layouts is visible.
        if (ShowProductname && ShowProductno)
        {
            ShowProductno = false;
            ShowProductname = false;
            ShowProductInfo = true;
        }
        else
        {
            ShowProductInfo = false;
        }

        var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
        if (!string.IsNullOrWhiteSpace(showBackButton))
        {
            ShowBackButton = showBackButton == "true";
        }

        var showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
        if (!string.IsNullOrWhiteSpace(showRefreshButton))
        {
            ShowRefreshButton = showRefreshButton == "true";
        }

        var showSelectBatchButton = configService.GetSetting(Routine, "ShowSelectBatchButton");
        if (!string.IsNullOrWhiteSpace(showSelectBatchButton))
        {
            ShowSelectBatchButton = showSelectBatchButton == "true";
        }

        // Widths parse with invariant culture, allowing only digits and a decimal point: "12.5" is
        // accepted, while "-5" or "12,5" fail and keep the current width.
        if (double.TryParse(configService.GetSetting(Routine, "BatchLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColumnWidth))
        {
            LocationColumnWidth = locationColumnWidth.GetGridLength();
        }

        if (double.TryParse(configService.GetSetting(Routine, "BatchWarehouseColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double warehouseColumnWidth))
        {
            WarehouseColumnWidth = warehouseColumnWidth.GetGridLength();
        }

        if (double.TryParse(configService.GetSetting(Routine, "BatchBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchnoColumnWidth))
        {
            BatchnoColumnWidth = batchnoColumnWidth.GetGridLength();
        }

        if (double.TryParse(configService.GetSetting(Routine, "BatchBatchidColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchidColumnWidth))
        {
            BatchidColumnWidth = batchidColumnWidth.GetGridLength();
        }

        if (double.TryParse(configService.GetSetting(Routine, "BatchExpiryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double expiryDateColumnWidth))
        {
            ExpiryDateColumnWidth = expiryDateColumnWidth.GetGridLength();
        }

        if (double.TryParse(configService.GetSetting(Routine, "BatchStockQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double stockQuantityColumnWidth))
        {
            StockQuantityColumnWidth = stockQuantityColumnWidth.GetGridLength();
        }

        // Parsed with the current culture; a missing or unparsable value keeps the previous limit.
        if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out int batchLimit))
        {
            BatchLimit = batchLimit;
        }
    }
    
    /// <summary>
    /// Resets only visibility flags and the refresh button color; column widths and BatchLimit keep
    /// whatever value they last had.
    /// </summary>
    private void SetDefaultConfig()
    {
        ShowProductno = true;
        ShowProductname = true;
        ShowProductInfo = false;
        ShowBackButton = true;
        ShowRefreshButton = true;
        ShowSelectBatchButton = true;
        // The same color that Refreshed gives an unfiltered list.
        RefreshButtonColor = Color.FromHex("1A237E");
    }

    /// <summary>
    /// Called after ApplyConfig on each navigation; every label goes through Text so it follows the
    /// current translation.
    /// </summary>
    public override void TranslateText()
    {
        SearchBarPlaceholder = Text("Search...");
        BatchnoColumnHeader = Text("Batchno");
        BatchidColumnHeader = Text("Id");
        ExpiryDateColumnHeader = Text("Exp");
        LocationColumnHeader = Text("Loc");
        WarehouseColumnHeader = Text("Stc");
        StockQuantityColumnHeader = Text("Qty");
        BackButtonText = Text("BACK");
        RefreshButtonText = Text("REFRESH");
        SelectBatchButtonText = Text("SELECT");
    }

    /// <summary>
    /// An async void handler, so failures are caught here and shown as an alert. IsNavigating is
    /// cleared and activation runs after parameter handling, whether it succeeded or not.
    /// </summary>
    public override async void OnNavigatedTo(NavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        try
        {
            await CheckOnNavigatedParameters(parameters);

            if(CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }
        }
        catch(Exception ex)
        {
            await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }

        IsNavigating = false;

        RunActivation(true);
    }

    /// <summary>
    /// Without a "product" parameter nothing is loaded and the lists stay as they were. Batches
    /// handed over by the caller become the full list, and a "filteredBatches" list becomes the
    /// displayed Items; otherwise batches are loaded locally or from the API.
    /// </summary>
    public async Task CheckOnNavigatedParameters(NavigationParameters parameters)
    {
        if(parameters is not null && parameters.ContainsKey("product"))
		{
            var product = parameters.GetValue<ObservableDictionary<string, object>>("product");

            Product = product;
            Productno = Product.Get("productno");
            Productname = Product.Get("productname");

            if (parameters.ContainsKey("batches"))
            {
                var batches = parameters.GetValue<List<IDictionary<string, object>>>("batches");

                SetBatches(batches, true, false);

                if(parameters.ContainsKey("filteredBatches"))
                {
                    var filteredBatches = parameters.GetValue<List<IDictionary<string, object>>>("filteredBatches");

                    SetBatches(filteredBatches, false, true);

                    // Equal counts mean the caller's filter kept everything; e.g. 8 batches and 3
                    // filtered give false, so Refresh later shows all 8.
                    Refreshed = batches?.Count == filteredBatches?.Count;
                }
            }
            else
            {
                // Cleared again on the main thread by whichever of GetOfflineBatches or
                // GetOnlineBatches runs.
                IsBusy = true;

                if(configService.GetSetting("products", "DownloadBatches") == "true")
                {
                    GetOfflineBatches(Product.Get("productno"));
                }
                else
                {
                    await GetOnlineBatches(Product.Get("productno"));
                }
            }
        }
    }

	public void GetOfflineBatches(string productno)
	{
        try
        {
            // Queries the local "Batch" items by productno, returning at most BatchLimit rows.
            var batches = bxRepository.GetSearchItems("Batch", "productno", productno, true, true, BatchLimit, true, null);

            // No results leave Batches, Items and the select button as they were.
            if (batches is not null && batches.Any())
            {
                SetBatches(batches);
            }
        }
        finally
		{
			// Runs even when the query throws; the exception itself goes on to the caller.
			deviceService.RunOnMainThread(() => { IsBusy = false; });
		}
    }

    /// <summary>
    /// An async void wrapper so that Refresh, which cannot await, can start a download; errors are
    /// handled inside GetOnlineBatches.
    /// </summary>
    public async void RunGetOnlineBatches(string productno)
    {
        IsBusy = true;
        await GetOnlineBatches(productno);
    }

	/// <summary>
	/// GetBatchUrlService supplies the API topic and key, and the request filters by productno with
	/// at most BatchLimit items. Failures become an alert, and the busy flag is cleared after
	/// either path.
	/// </summary>
	public async Task GetOnlineBatches(string productno)
	{
		try
		{
            var (topic, key) = GetBatchUrlService();
            var batches = await apiCallManager.GetItems(topic, key, BatchLimit, "productno", productno);

            // A null or empty result leaves the lists untouched; after Refresh has cleared Items,
            // that means the grid stays empty.
            if (batches?.Count > 0)
            {
                SetBatches(batches);
            }
		}
		catch(Exception ex)
		{
			await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}

		deviceService.RunOnMainThread(() => { IsBusy = false; });
	}

    /// <summary>
    /// The flags choose which list receives the batches: both by default, only Batches for a full
    /// list handed over by a caller, and only Items for a filtered view. With both set, each
    /// converted row is one object added to both lists, so a change to a row shows in both.
    /// </summary>
    public void SetBatches(List<IDictionary<string, object>> batches, bool setBatches = true, bool setItems = true)
    {
        // Clearing first makes each load replace the list instead of appending, so a second load
        // does not duplicate rows.
        if (setBatches && Batches.Count > 0)
        {
            Batches.Clear();
        }

        if (setItems && Items.Count > 0)
        {
            Items.Clear();
        }

        foreach (var batch in batches)
        {
            var b = batch.ToObservable();

            if (setItems)
            {
                Items.Add(b);
            }

            if (setBatches)
            {
                Batches.Add(b);
            }
        }

        if (setItems)
        {
            // The first row is highlighted on the main thread; an empty list yields null, and
            // errors while setting it are ignored.
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    SelectedItem = Items.FirstOrDefault();
                }
                catch { }
            });
        }

        // Computed from Items even when only Batches changed, so it reflects what the grid shows.
        SelectBatchButtonEnabled = Items.Count > 0;
	}

    /// <summary>
    /// Returns true when this page consumed the key and false to let the platform handle it; any
    /// exception also yields false. Enter, F9 and Back share LastKeyDown as a 300 ms guard against
    /// repeats, and a key blocked by the guard still counts as handled.
    /// </summary>
    public bool? KeyDown(KeyCode keyCode)
    {
        try
        {
            var index = 0;

            switch (keyCode)
            {
                case KeyCode.DpadUp:
                    // IndexOf gives -1 when the selection is not in Items, so Up does nothing
                    // while Down moves to row 0 (-1 + 1).
                    index = Items.IndexOf(SelectedItem);

                    if (index > 0)
                    {
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index - 1]); });
                    };

                    return true;

                case KeyCode.DpadDown:
                    index = Items.IndexOf(SelectedItem);

                    if (Items.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index + 1]); });
                    };

                    return true;

                case KeyCode.F9:
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }

                    return true;

                case KeyCode.Enter:
                    // With an empty search bar, Enter confirms the highlighted row; with text, the
                    // switch breaks to return false so the search bar receives the key.
                    if (string.IsNullOrWhiteSpace(SearchText))
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            if (SelectedItem is not null)
                            {
                                SelectBatch();
                            }

                            LastKeyDown = DateTime.Now;
                        }

                        return true;
                    }
                    break;
                
                case KeyCode.Back:
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGoBack();
                        LastKeyDown = DateTime.Now;
                    }

                    return true;

                default:
                    break;
            }
        }
        catch { }

        return false;
    }

	public void RunGoBack()
	{
		GoBack(null);
	}

    public override void Activate()
    {
        try
        {
            // Points the shared key, scanner and barcode-command singletons at this page's
            // handlers, replacing any earlier ones; Deactivate sets them back to null.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = RunGoBack;
        }
        catch { }
    }

    public override void Deactivate()
    {
	    try
		{
			KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
		}
        catch { }
    }

    /// <summary>
    /// Rejects a scan that carries an error or no data before searching; Extra alone is enough to
    /// search. The search starts from the main thread with scanned set, so NoBatchFound leaves
    /// focus alone.
    /// </summary>
    public void OnScanned(ScannerData scannerData)
	{
        try
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }

            if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData.Batchno) && string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                if (scannerData.Extra?.Any() != true)
                {
                    throw new BxException("No data in input");
                }
            }

            deviceService.RunOnMainThread(() => { RunSearch(scannerData, true); });
        }
        catch (Exception ex)
        {
            deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
        }
	}
}
