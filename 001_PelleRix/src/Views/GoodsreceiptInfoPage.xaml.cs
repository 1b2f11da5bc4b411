/*
 * Builds a goods receipt detail page entirely in code, without XAML markup. Each detail is a grid
 * row with a header and a value, stacked in a column flex layout, and its text, visibility and
 * commands bind to paths on the view model that Prism auto-wires. Flex order numbers 1 to 19 fix
 * the row sequence, and a divider at order 13 separates the batch rows. The scroll view has 60
 * units of bottom padding so its last row clears the bottom toolbar, and a dimming overlay and
 * spinner bound to IsLoading are added last so they sit on top.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsreceiptInfoPage : BxContentPage
    {
        private const string EllipsisIcon = "far-ellipsis-v";

        /// <summary>
        /// Shared by the batch divider and the toolbar border. The 60-high border sits behind the
        /// 59-high toolbar, so a 1-unit line of this color shows above the toolbar.
        /// </summary>
        private static readonly Color DividerColor = Color.FromHex("#BDBDBD");

        private BxFlexLayout MainLayout;
        private Label OrdernoHeader;
        private Label Orderno;
        private Label SuppliernameHeader;
        private Label Suppliername;
        private Label ProductnoHeader;
        private Label Productno;
        private Label ProductnameHeader;
        private Label Productname;
        private Label PriceHeader;
        private Label Price;
        private Label GTINHeader;
        private Label GTIN;
        private Label LocationHeader;
        private BxIconLabel Location;
        private Label WarehouseHeader;
        private Label Warehouse;
        private Label ReceivingInfoHeader;
        private Label ReceivingInfo;
        private Label ReceivingLineInfoHeader;
        private Label ReceivingLineInfo;
        private Label LineStatusHeader;
        private BxIconLabel LineStatus;
        private Label ImageHeader;
        private BxIconLabel ImageButton;
        private Label BatchnoHeader;
        private BxIconLabel Batchno;
        private Label BatchidHeader;
        private Label Batchid;
        private Label BatchQuantityHeader;
        private Label BatchQuantity;
        private Label BatchLocationHeader;
        private Label BatchLocation;
        private Label BatchWarehouseHeader;
        private Label BatchWarehouse;
        private Label BatchExpiryDateHeader;
        private Label BatchExpiryDate;

        public GoodsreceiptInfoPage()
        {
            InitializeComponent();
            // MainLayout is assigned only inside InitializeComponent, so this line must come after
            // that call or it would hand over null.
            MainFlexLayout = MainLayout;
        }

        private void InitializeComponent()
        {
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            MainLayout = new BxFlexLayout();
            MainLayout.SetValue(FlexLayout.DirectionProperty, FlexDirection.Column);

            OrdernoHeader = CreateInfoLabel("OrdernoHeader", 0);
            Orderno = CreateInfoLabel("Orderno", 1);
            MainLayout.Children.Add(CreateInfoRow(1, "ShowOrderno", OrdernoHeader, Orderno));

            SuppliernameHeader = CreateInfoLabel("SuppliernameHeader", 0);
            Suppliername = CreateInfoLabel("Suppliername", 1);
            MainLayout.Children.Add(CreateInfoRow(2, "ShowSuppliername", SuppliernameHeader, Suppliername));

            ProductnoHeader = CreateInfoLabel("ProductnoHeader", 0);
            Productno = CreateInfoLabel("Productno", 1);
            MainLayout.Children.Add(CreateInfoRow(3, "ShowProductno", ProductnoHeader, Productno));

            ProductnameHeader = CreateInfoLabel("ProductnameHeader", 0);
            Productname = CreateInfoLabel("Productname", 1);
            MainLayout.Children.Add(CreateInfoRow(4, "ShowProductname", ProductnameHeader, Productname));

            PriceHeader = CreateInfoLabel("PriceHeader", 0);
            Price = CreateInfoLabel("Price", 1);
            MainLayout.Children.Add(CreateInfoRow(5, "ShowPrice", PriceHeader, Price));

            GTINHeader = CreateInfoLabel("GTINHeader", 0);
            GTIN = CreateInfoLabel("GTIN", 1);
            MainLayout.Children.Add(CreateInfoRow(6, "ShowGTIN", GTINHeader, GTIN));

            LocationHeader = CreateInfoLabel("LocationHeader", 0);
            Location = CreateIconLabel("LocationPressedCommand");
            Location.SetBinding(BxIconLabel.TextProperty, "Location");
            Location.SetBinding(BxIconLabel.ShowIconProperty, "ShowInventoryLocations");
            MainLayout.Children.Add(CreateInfoRow(7, "ShowLocation", LocationHeader, Location));

            WarehouseHeader = CreateInfoLabel("WarehouseHeader", 0);
            Warehouse = CreateInfoLabel("Warehouse", 1);
            MainLayout.Children.Add(CreateInfoRow(8, "ShowWarehouse", WarehouseHeader, Warehouse));

            ReceivingInfoHeader = CreateInfoLabel("ReceivingInformationHeader", 0);
            ReceivingInfo = CreateInfoLabel("ReceivingInformation", 1);
            MainLayout.Children.Add(CreateInfoRow(9, "ShowReceivingInformation", ReceivingInfoHeader, ReceivingInfo));

            ReceivingLineInfoHeader = CreateInfoLabel("ReceivingLineInformationHeader", 0);
            ReceivingLineInfo = CreateInfoLabel("ReceivingLineInformation", 1);
            MainLayout.Children.Add(CreateInfoRow(10, "ShowReceivingLineInformation", ReceivingLineInfoHeader, ReceivingLineInfo));

            LineStatusHeader = CreateInfoLabel("LineStatusHeader", 0);
            LineStatus = CreateIconLabel("SelectLineStatusCommand");
            LineStatus.SetBinding(BxIconLabel.TextProperty, "LineStatus");
            LineStatus.SetBinding(VisualElement.IsVisibleProperty, "LineStatusSelection");
            LineStatus.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(11, "LineStatusSelection", LineStatusHeader, LineStatus));

            ImageHeader = CreateInfoLabel("ImageHeader", 0);
            ImageButton = CreateIconLabel("ImageCommand");
            ImageButton.SetBinding(VisualElement.IsVisibleProperty, "ShowImageButton");
            ImageButton.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(12, "ShowImageButton", ImageHeader, ImageButton));

            var batchDivider = new BoxView
            {
                HeightRequest = 1d,
                Margin = new Thickness(0, 2, 0, 0),
                BackgroundColor = DividerColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            FlexLayout.SetOrder(batchDivider, 13);
            batchDivider.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchDivider");
            MainLayout.Children.Add(batchDivider);

            BatchnoHeader = CreateInfoLabel("BatchnoHeader", 0);
            Batchno = CreateIconLabel("SelectBatchCommand");
            Batchno.SetBinding(BxIconLabel.TextProperty, "Batchno");
            Batchno.SetValue(BxIconLabel.ShowIconProperty, true);
            MainLayout.Children.Add(CreateInfoRow(14, "ShowBatchno", BatchnoHeader, Batchno));

            BatchidHeader = CreateInfoLabel("BatchidHeader", 0);
            Batchid = CreateInfoLabel("Batchid", 1);
            MainLayout.Children.Add(CreateInfoRow(15, "ShowBatchid", BatchidHeader, Batchid));

            BatchQuantityHeader = CreateInfoLabel("BatchQuantityHeader", 0);
            BatchQuantity = CreateInfoLabel("BatchQuantity", 1);
            MainLayout.Children.Add(CreateInfoRow(16, "ShowBatchQuantity", BatchQuantityHeader, BatchQuantity));

            BatchLocationHeader = CreateInfoLabel("BatchLocationHeader", 0);
            BatchLocation = CreateInfoLabel("BatchLocation", 1);
            MainLayout.Children.Add(CreateInfoRow(17, "ShowBatchLocation", BatchLocationHeader, BatchLocation));

            BatchWarehouseHeader = CreateInfoLabel("BatchWarehouseHeader", 0);
            BatchWarehouse = CreateInfoLabel("BatchWarehouse", 1);
            MainLayout.Children.Add(CreateInfoRow(18, "ShowBatchWarehouse", BatchWarehouseHeader, BatchWarehouse));

            BatchExpiryDateHeader = CreateInfoLabel("BatchExpiryDateHeader", 0);
            BatchExpiryDate = CreateInfoLabel("BatchExpiryDate", 1);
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
                HeightRequest = 60d,
                BackgroundColor = DividerColor
            };
            AbsoluteLayout.SetLayoutBounds(toolbarBorder, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbarBorder, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            var toolbar = new AbsoluteLayout
            {
                HeightRequest = 59d,
                BackgroundColor = Color.FromHex("#FAFAFA")
            };
            AbsoluteLayout.SetLayoutBounds(toolbar, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbar, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            toolbar.Children.Add(CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", "ShowBackButton", 0d));
            toolbar.Children.Add(CreateToolbarItem("NewGTINButtonText", "fas-sync-alt", "NewGTINCommand", "ShowNewGTINButton", 0.33));
            toolbar.Children.Add(CreateToolbarItem("NewLocationButtonText", "fas-sync-alt", "NewLocationCommand", "ShowNewLocationButton", 0.67));
            toolbar.Children.Add(CreateToolbarItem("PrintAllButtonText", "fas-print", "PrintAllCommand", "ShowPrintAllButton", 1d));

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5
            };
            AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0, 0, 1, 1));
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");

            var loadingIndicator = new ActivityIndicator();
            AbsoluteLayout.SetLayoutFlags(loadingIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(loadingIndicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");

            var rootLayout = new AbsoluteLayout();
            rootLayout.Children.Add(scrollView);
            rootLayout.Children.Add(toolbarBorder);
            rootLayout.Children.Add(toolbar);
            rootLayout.Children.Add(loadingOverlay);
            rootLayout.Children.Add(loadingIndicator);

            Content = rootLayout;
        }

        /// <summary>
        /// The whole row hides when isVisiblePath is false. The header column width binds to
        /// InfoHeaderWidth so every row's values line up, and the value takes the remaining star
        /// width. Children are added without positions, so each must already carry its Grid column.
        /// </summary>
        private static BxGrid CreateInfoRow(int order, string isVisiblePath, View header, View value)
        {
            var grid = new BxGrid();
            FlexLayout.SetOrder(grid, order);
            grid.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var headerColumn = new ColumnDefinition();
            headerColumn.SetBinding(ColumnDefinition.WidthProperty, "InfoHeaderWidth");
            grid.ColumnDefinitions.Add(headerColumn);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.Children.Add(header);
            grid.Children.Add(value);
            return grid;
        }

        private static Label CreateInfoLabel(string textPath, int column)
        {
            var label = new Label { Margin = new Thickness(0, 3, 0, 3) };
            label.SetBinding(Label.TextProperty, textPath);
            Grid.SetColumn(label, column);
            return label;
        }

        private static BxIconLabel CreateIconLabel(string commandPath)
        {
            var iconLabel = new BxIconLabel();
            iconLabel.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 3, 0, 3));
            // Icon labels always occupy the value column. Whether the ellipsis icon shows is left
            // to each caller.
            Grid.SetColumn(iconLabel, 1);
            iconLabel.Icon = EllipsisIcon;
            iconLabel.SetBinding(BxIconLabel.CommandProperty, commandPath);
            return iconLabel;
        }

        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, string isVisiblePath, double x)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            item.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            // With proportional bounds, x places the item at x times the spare width, which is
            // 0.75 of the toolbar here. So x = 0.33 starts the item at about 0.25 of the width,
            // and x = 1 right-aligns it, giving four even quarters.
            AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
            return item;
        }
    }
}
