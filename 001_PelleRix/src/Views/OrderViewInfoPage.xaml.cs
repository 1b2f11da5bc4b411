/*
 * Builds an order details page entirely in code: a scrolling column of label pairs, a three-button
 * bottom toolbar and a loading overlay, all bound to a view model that Prism's locator wires up
 * automatically. The constructor runs InitializeComponent, which creates the rows in turn through
 * AddInfoRow and then stacks the scroll view, toolbar border, toolbar, overlay and spinner in one
 * AbsoluteLayout, where later children draw on top. Each row and label is registered by name in
 * the page's name scope.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderViewInfoPage : BxContentPage
    {
        private BxFlexLayout MainLayout;
        private Label OrdernoHeader;
        private Label Orderno;
        private Label CustomernameHeader;
        private Label Customername;
        private Label CustomernoHeader;
        private Label Customerno;
        private Label DelAddressHeader;
        private Label DelAddress;
        private Label OrderTypeHeader;
        private Label OrderType;
        private Label OrderStatusHeader;
        private Label OrderStatus;
        private Label ContactHeader;
        private Label Contact;
        private Label YourRefHeader;
        private Label YourRef;
        private Label CustPoHeader;
        private Label CustPo;
        private Label OurRefHeader;
        private Label OurRef;
        private Label ProjectHeader;
        private Label Project;
        private Label ProjectnameHeader;
        private Label Projectname;
        private Label SellerHeader;
        private Label Seller;
        private Label DelDateHeader;
        private Label DelDate;
        private Label HeadCommentHeader;
        private Label HeadComment;
        private Label ProductnoHeader;
        private Label Productno;
        private Label ProductnameHeader;
        private Label Productname;
        private Label PriceHeader;
        private Label Price;
        private Label DiscountHeader;
        private Label Discount;
        private Label GtinHeader;
        private Label Gtin;
        private Label StockQuantityHeader;
        private Label StockQuantity;
        private Label WarehouseHeader;
        private Label Warehouse;
        private Label CommentHeader;
        private Label Comment;

        public OrderViewInfoPage()
        {
            InitializeComponent();
            // MainLayout is only created inside InitializeComponent, so this assignment must come
            // after that call or it would pass null.
            MainFlexLayout = MainLayout;
        }

        /// <summary>
        /// The scroll view's bottom padding of 60 matches the toolbar border's height, so the last
        /// rows can scroll clear of the toolbar. The 59-high toolbar sits on the 60-high grey box,
        /// and both are anchored to the bottom, leaving a one-unit grey line above the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            Resources = new ResourceDictionary
            {
                { "DateTimeToStringConverter", new DateTimeToStringConverter() }
            };
            ViewModelLocator.SetAutowireViewModel(this, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            MainLayout = new BxFlexLayout();
            RegisterElementName(nameScope, "MainLayout", MainLayout);
            MainLayout.Direction = FlexDirection.Column;

            OrdernoHeader = new Label();
            Orderno = new Label();
            AddInfoRow(nameScope, 1, "Orderno", OrdernoHeader, Orderno);

            CustomernameHeader = new Label();
            Customername = new Label();
            AddInfoRow(nameScope, 2, "Customername", CustomernameHeader, Customername);

            CustomernoHeader = new Label();
            Customerno = new Label();
            AddInfoRow(nameScope, 3, "Customerno", CustomernoHeader, Customerno);

            DelAddressHeader = new Label();
            DelAddress = new Label();
            AddInfoRow(nameScope, 4, "DelAddress", DelAddressHeader, DelAddress);

            OrderTypeHeader = new Label();
            OrderType = new Label();
            AddInfoRow(nameScope, 5, "OrderType", OrderTypeHeader, OrderType);

            OrderStatusHeader = new Label();
            OrderStatus = new Label();
            AddInfoRow(nameScope, 6, "OrderStatus", OrderStatusHeader, OrderStatus);

            ContactHeader = new Label();
            Contact = new Label();
            AddInfoRow(nameScope, 7, "Contact", ContactHeader, Contact);

            YourRefHeader = new Label();
            YourRef = new Label();
            AddInfoRow(nameScope, 8, "YourRef", YourRefHeader, YourRef);

            CustPoHeader = new Label();
            CustPo = new Label();
            AddInfoRow(nameScope, 9, "CustPo", CustPoHeader, CustPo);

            OurRefHeader = new Label();
            OurRef = new Label();
            AddInfoRow(nameScope, 10, "OurRef", OurRefHeader, OurRef);

            ProjectHeader = new Label();
            Project = new Label();
            AddInfoRow(nameScope, 11, "Project", ProjectHeader, Project);

            ProjectnameHeader = new Label();
            Projectname = new Label();
            AddInfoRow(nameScope, 12, "Projectname", ProjectnameHeader, Projectname);

            SellerHeader = new Label();
            Seller = new Label();
            AddInfoRow(nameScope, 13, "Seller", SellerHeader, Seller);

            DelDateHeader = new Label();
            DelDate = new Label();
            AddInfoRow(nameScope, 14, "DelDate", DelDateHeader, DelDate, (IValueConverter)Resources["DateTimeToStringConverter"]);

            HeadCommentHeader = new Label();
            HeadComment = new Label();
            AddInfoRow(nameScope, 15, "HeadComment", HeadCommentHeader, HeadComment);

            ProductnoHeader = new Label();
            Productno = new Label();
            AddInfoRow(nameScope, 16, "Productno", ProductnoHeader, Productno);

            ProductnameHeader = new Label();
            Productname = new Label();
            AddInfoRow(nameScope, 17, "Productname", ProductnameHeader, Productname);

            PriceHeader = new Label();
            Price = new Label();
            AddInfoRow(nameScope, 18, "Price", PriceHeader, Price);

            DiscountHeader = new Label();
            Discount = new Label();
            AddInfoRow(nameScope, 19, "Discount", DiscountHeader, Discount);

            GtinHeader = new Label();
            Gtin = new Label();
            AddInfoRow(nameScope, 20, "Gtin", GtinHeader, Gtin);

            StockQuantityHeader = new Label();
            StockQuantity = new Label();
            AddInfoRow(nameScope, 21, "StockQuantity", StockQuantityHeader, StockQuantity);

            WarehouseHeader = new Label();
            Warehouse = new Label();
            AddInfoRow(nameScope, 22, "Warehouse", WarehouseHeader, Warehouse);

            CommentHeader = new Label();
            Comment = new Label();
            AddInfoRow(nameScope, 23, "Comment", CommentHeader, Comment);

            var rootLayout = new AbsoluteLayout();

            var scrollView = new ScrollView
            {
                Padding = new Thickness(5, 3, 5, 60),
                Content = MainLayout
            };
            AbsoluteLayout.SetLayoutBounds(scrollView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.All);
            rootLayout.Children.Add(scrollView);

            var toolbarBorder = new BoxView
            {
                HeightRequest = 60,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            AbsoluteLayout.SetLayoutBounds(toolbarBorder, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbarBorder, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            rootLayout.Children.Add(toolbarBorder);

            var toolbar = new AbsoluteLayout
            {
                HeightRequest = 59,
                BackgroundColor = Color.FromHex("#FAFAFA")
            };
            AbsoluteLayout.SetLayoutBounds(toolbar, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbar, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            toolbar.Children.Add(CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", 0, "ShowBackButton"));
            toolbar.Children.Add(CreateToolbarItem("PrintLineButtonText", "fas-print", "PrintLineCommand", 0.5, "ShowPrintLineButton"));
            toolbar.Children.Add(CreateToolbarItem("PrintAllButtonText", "fas-print", "PrintAllCommand", 1, "ShowPrintAllButton"));
            rootLayout.Children.Add(toolbar);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5
            };
            AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0, 0, 1, 1));
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            rootLayout.Children.Add(loadingOverlay);

            var activityIndicator = new ActivityIndicator();
            AbsoluteLayout.SetLayoutFlags(activityIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(activityIndicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            rootLayout.Children.Add(activityIndicator);

            Content = rootLayout;
        }

        /// <summary>
        /// One name drives every path: for "DelDate" the row binds ShowDelDate, DelDateHeader and
        /// DelDate. The order argument sets the row's flex order.
        /// </summary>
        private void AddInfoRow(INameScope nameScope, int order, string name, Label header, Label value, IValueConverter converter = null)
        {
            var row = new BxGrid();
            FlexLayout.SetOrder(row, order);
            row.SetBinding(VisualElement.IsVisibleProperty, "Show" + name);
            row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerColumn = new ColumnDefinition();
            // Every row binds the same width property, so all header columns line up.
            headerColumn.SetBinding(ColumnDefinition.WidthProperty, "ViewInfoHeaderWidth");
            row.ColumnDefinitions.Add(headerColumn);
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            RegisterElementName(nameScope, name + "Header", header);
            header.SetBinding(Label.TextProperty, name + "Header");
            header.Margin = new Thickness(0, 3, 0, 3);
            Grid.SetColumn(header, 0);
            row.Children.Add(header);

            RegisterElementName(nameScope, name, value);
            // With a null converter this acts as a plain path binding.
            value.SetBinding(Label.TextProperty, new Binding(name, converter: converter));
            value.Margin = new Thickness(0, 3, 0, 3);
            Grid.SetColumn(value, 1);
            row.Children.Add(value);

            MainLayout.Children.Add(row);
        }

        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, double x, string visiblePath)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            // With proportional flags, x values of 0, 0.5 and 1 place a quarter-width item at the
            // left edge, the centre and the right edge.
            AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
            item.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return item;
        }

        private static void RegisterElementName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // A StyleId that is already set is kept.
            if (element.StyleId == null)
                element.StyleId = name;
        }
    }
}
