/*
 * Builds a picking-information page entirely in code. A flex column of header/value rows is bound
 * to viewmodel paths, with a divider before the batch rows. A bottom toolbar and a loading overlay
 * sit above the scrolling content. The constructor builds the UI first, then hands the autowired
 * viewmodel a reference to the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Mvvm;
using PelleRix.Controls;
using PelleRix.ViewModels;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingInfoPage : BxContentPage
    {
        private BxFlexLayout MainLayout;
        private Label OrdernoHeader, Orderno, CustomernameHeader, Customername, ProductnoHeader, Productno, ProductnameHeader,
            Productname, PriceHeader, Price, GTINHeader, GTIN, LocationHeader, WarehouseHeader, Warehouse, PickingInfoHeader,
            PickingInfo, PickingLineInfoHeader, PickingLineInfo, LineStatusHeader, ImageHeader, BatchnoHeader, BatchidHeader,
            Batchid, BatchQuantityHeader, BatchQuantity, BatchLocationHeader, BatchLocation, BatchWarehouseHeader,
            BatchWarehouse, BatchExpiryDateHeader, BatchExpiryDate;
        private BxIconLabel Location, LineStatus, ImageButton, Batchno;

        public PickingInfoPage()
        {
            InitializeComponent();
            Padding = new AppOptions().Padding;
            // This cast only works after InitializeComponent has set Prism's
            // AutowireViewModelProperty, which assigns BindingContext. If the located viewmodel is
            // another type, the cast throws.
            var viewmodel = (PickingInfoPageViewModel)BindingContext;
            viewmodel.PickingInfoView = this;
        }

        private void InitializeComponent()
        {
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            MainLayout = new BxFlexLayout { Direction = FlexDirection.Column };

            OrdernoHeader = CreateInfoLabel("OrdernoHeader");
            Orderno = CreateInfoLabel("Orderno");
            MainLayout.Children.Add(CreateInfoRow(1, "ShowOrderno", OrdernoHeader, Orderno));

            CustomernameHeader = CreateInfoLabel("CustomernameHeader");
            Customername = CreateInfoLabel("Customername");
            MainLayout.Children.Add(CreateInfoRow(2, "ShowCustomername", CustomernameHeader, Customername));

            ProductnoHeader = CreateInfoLabel("ProductnoHeader");
            Productno = CreateInfoLabel("Productno");
            MainLayout.Children.Add(CreateInfoRow(3, "ShowProductno", ProductnoHeader, Productno));

            ProductnameHeader = CreateInfoLabel("ProductnameHeader");
            Productname = CreateInfoLabel("Productname");
            MainLayout.Children.Add(CreateInfoRow(4, "ShowProductname", ProductnameHeader, Productname));

            PriceHeader = CreateInfoLabel("PriceHeader");
            Price = CreateInfoLabel("Price");
            MainLayout.Children.Add(CreateInfoRow(5, "ShowPrice", PriceHeader, Price));

            GTINHeader = CreateInfoLabel("GTINHeader");
            GTIN = CreateInfoLabel("GTIN");
            MainLayout.Children.Add(CreateInfoRow(6, "ShowGTIN", GTINHeader, GTIN));

            LocationHeader = CreateInfoLabel("LocationHeader");
            Location = CreateIconLabel("LocationPressedCommand");
            Location.SetBinding(BxIconLabel.TextProperty, "Location");
            Location.SetBinding(BxIconLabel.ShowIconProperty, "ShowInventoryLocations");
            MainLayout.Children.Add(CreateInfoRow(7, "ShowLocation", LocationHeader, Location));

            WarehouseHeader = CreateInfoLabel("WarehouseHeader");
            Warehouse = CreateInfoLabel("Warehouse");
            MainLayout.Children.Add(CreateInfoRow(8, "ShowWarehouse", WarehouseHeader, Warehouse));

            PickingInfoHeader = CreateInfoLabel("PickingInformationHeader");
            PickingInfo = CreateInfoLabel("PickingInformation");
            MainLayout.Children.Add(CreateInfoRow(9, "ShowPickingInformation", PickingInfoHeader, PickingInfo));

            PickingLineInfoHeader = CreateInfoLabel("PickingLineInformationHeader");
            PickingLineInfo = CreateInfoLabel("PickingLineInformation");
            MainLayout.Children.Add(CreateInfoRow(10, "ShowPickingLineInformation", PickingLineInfoHeader, PickingLineInfo));

            LineStatusHeader = CreateInfoLabel("LineStatusHeader");
            LineStatus = CreateIconLabel("SelectLineStatusCommand");
            LineStatus.SetBinding(BxIconLabel.TextProperty, "LineStatus");
            LineStatus.SetBinding(VisualElement.IsVisibleProperty, "LineStatusSelection");
            LineStatus.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(11, "LineStatusSelection", LineStatusHeader, LineStatus));

            ImageHeader = CreateInfoLabel("ImageHeader");
            ImageButton = CreateIconLabel("ImageCommand");
            ImageButton.SetBinding(VisualElement.IsVisibleProperty, "ShowImageButton");
            ImageButton.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(12, "ShowImageButton", ImageHeader, ImageButton));

            var batchDivider = new BoxView
            {
                HeightRequest = 1,
                Margin = new Thickness(0, 2, 0, 0),
                BackgroundColor = Color.FromHex("#BDBDBD"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            FlexLayout.SetOrder(batchDivider, 13);
            batchDivider.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchDivider");
            MainLayout.Children.Add(batchDivider);

            BatchnoHeader = CreateInfoLabel("BatchnoHeader");
            Batchno = CreateIconLabel("SelectBatchCommand");
            Batchno.SetBinding(BxIconLabel.TextProperty, "Batchno");
            Batchno.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(14, "ShowBatchno", BatchnoHeader, Batchno));

            BatchidHeader = CreateInfoLabel("BatchidHeader");
            Batchid = CreateInfoLabel("Batchid");
            MainLayout.Children.Add(CreateInfoRow(15, "ShowBatchid", BatchidHeader, Batchid));

            BatchQuantityHeader = CreateInfoLabel("BatchQuantityHeader");
            BatchQuantity = CreateInfoLabel("BatchQuantity");
            MainLayout.Children.Add(CreateInfoRow(16, "ShowBatchQuantity", BatchQuantityHeader, BatchQuantity));

            BatchLocationHeader = CreateInfoLabel("BatchLocationHeader");
            BatchLocation = CreateInfoLabel("BatchLocation");
            MainLayout.Children.Add(CreateInfoRow(17, "ShowBatchLocation", BatchLocationHeader, BatchLocation));

            BatchWarehouseHeader = CreateInfoLabel("BatchWarehouseHeader");
            BatchWarehouse = CreateInfoLabel("BatchWarehouse");
            MainLayout.Children.Add(CreateInfoRow(18, "ShowBatchWarehouse", BatchWarehouseHeader, BatchWarehouse));

            BatchExpiryDateHeader = CreateInfoLabel("BatchExpiryDateHeader");
            BatchExpiryDate = CreateInfoLabel("BatchExpiryDate");
            MainLayout.Children.Add(CreateInfoRow(19, "ShowBatchExpiryDate", BatchExpiryDateHeader, BatchExpiryDate));

            var scrollView = new ScrollView
            {
                Padding = new Thickness(5, 3, 5, 60),
                Content = MainLayout
            };
            AbsoluteLayout.SetLayoutBounds(scrollView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.All);

            var toolbarBorder = new BoxView
            {
                HeightRequest = 60,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            AbsoluteLayout.SetLayoutBounds(toolbarBorder, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbarBorder, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            var toolbar = new AbsoluteLayout
            {
                HeightRequest = 59,
                BackgroundColor = Color.FromHex("#FAFAFA")
            };
            AbsoluteLayout.SetLayoutBounds(toolbar, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbar, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            var backButton = CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", "ShowBackButton");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(backButton);

            var middleButtons = new BxFlexLayout
            {
                JustifyContent = FlexJustify.SpaceEvenly,
                Padding = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutBounds(middleButtons, new Rectangle(0.5, 0, 0.6, 1));
            AbsoluteLayout.SetLayoutFlags(middleButtons, AbsoluteLayoutFlags.All);

            var newGtinButton = CreateToolbarItem("NewGTINButtonText", "fas-sync-alt", "NewGTINCommand", "ShowNewGTINButton");
            newGtinButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            newGtinButton.WidthRequest = 59;
            middleButtons.Children.Add(newGtinButton);

            var signatureButton = CreateToolbarItem("SignatureButtonText", "far-pencil", "SignatureCommand", "ShowSignatureButton");
            signatureButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            signatureButton.WidthRequest = 59;
            middleButtons.Children.Add(signatureButton);

            var newLocationButton = CreateToolbarItem("NewLocationButtonText", "fas-sync-alt", "NewLocationCommand", "ShowNewLocationButton");
            newLocationButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            newLocationButton.WidthRequest = 59;
            middleButtons.Children.Add(newLocationButton);

            toolbar.Children.Add(middleButtons);

            var printAllButton = CreateToolbarItem("PrintAllButtonText", "fas-print", "PrintAllCommand", "ShowPrintAllButton");
            AbsoluteLayout.SetLayoutBounds(printAllButton, new Rectangle(1, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(printAllButton, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(printAllButton);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5
            };
            AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0, 0, 1, 1));
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");

            var activityIndicator = new ActivityIndicator();
            AbsoluteLayout.SetLayoutFlags(activityIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(activityIndicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");

            var rootLayout = new AbsoluteLayout();
            rootLayout.Children.Add(scrollView);
            rootLayout.Children.Add(toolbarBorder);
            rootLayout.Children.Add(toolbar);
            rootLayout.Children.Add(loadingOverlay);
            rootLayout.Children.Add(activityIndicator);

            Content = rootLayout;
        }

        /// <summary>
        /// Each row's FlexLayout order fixes its place in the column. For example, the divider at
        /// 13 falls between the image row at 12 and the batch rows at 14 onward.
        /// </summary>
        private static BxGrid CreateInfoRow(int order, string visibilityPath, View header, View value)
        {
            var grid = new BxGrid();
            FlexLayout.SetOrder(grid, order);
            // The whole row, header included, is hidden when its viewmodel boolean path is false.
            grid.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerColumn = new ColumnDefinition();
            // Binding this width to one viewmodel value gives every row the same header column.
            // The star column then takes the remaining width.
            headerColumn.SetBinding(ColumnDefinition.WidthProperty, "InfoHeaderWidth");
            grid.ColumnDefinitions.Add(headerColumn);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            Grid.SetColumn(header, 0);
            grid.Children.Add(header);
            Grid.SetColumn(value, 1);
            grid.Children.Add(value);
            return grid;
        }

        private static Label CreateInfoLabel(string textPath)
        {
            // The vertical margin of 3 equals the icon label's padding, so plain and icon rows
            // line up.
            var label = new Label { Margin = new Thickness(0, 3) };
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }

        private static BxIconLabel CreateIconLabel(string commandPath)
        {
            var iconLabel = new BxIconLabel
            {
                Padding = new Thickness(0, 3),
                Icon = "far-ellipsis-v"
            };
            iconLabel.SetBinding(BxIconLabel.CommandProperty, commandPath);
            return iconLabel;
        }

        /// <summary>
        /// Text, command and visibility follow the viewmodel, while the icon stays fixed.
        /// </summary>
        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, string visibilityPath)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            item.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return item;
        }
    }
}
