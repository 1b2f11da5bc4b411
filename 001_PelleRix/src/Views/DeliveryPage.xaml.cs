/*
 * Builds the delivery page in code as one grid of eleven rows and four columns, holding title
 * labels, a search bar, pairs of summary labels, a row of column headers, the orders list and a
 * bottom toolbar, with a loading overlay spread over all rows. Controls take their text,
 * visibility, commands, colours and column widths from bindings against the view model that Prism
 * attaches automatically. The helper methods each build one kind of control, bind it and place it
 * in a grid cell.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Prism.Mvvm;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class DeliveryPage : BxContentPage
    {
        private BxGrid GridMain;
        private Label CustomernoHeader;
        private Label Customerno;
        private Label OrderlinesHeader;
        private Label Orderlines;
        private Label PackagesHeader;
        private Label Packages;
        private Label WeightHeader;
        private Label Weight;
        private CollectionView DeliveryCollectionView;

        public DeliveryPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "StringToColorConverter", new StringToColorConverter() },
                { "DoubleToStringConverter", new DoubleToStringConverter() },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };
            ViewModelLocator.SetAutowireViewModel(this, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            GridMain = new BxGrid { RowSpacing = 0 };
            for (int row = 0; row < 7; row++)
            {
                GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            GridMain.ColumnDefinitions.Add(CreateBoundColumn("OverviewHeaderWidth", BindingMode.Default));
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            GridMain.ColumnDefinitions.Add(CreateBoundColumn("OverviewHeaderWidth", BindingMode.Default));
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            AddTitleLabel("Orderno", "ShowOrderno");
            AddTitleLabel("Customername", "ShowCustomername");
            AddTitleLabel("OrderInfo", "ShowOrderInfo");

            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                FontSize = 15
            };
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            Grid.SetRow(searchBar, 1);
            Grid.SetColumnSpan(searchBar, 4);
            GridMain.Children.Add(searchBar);

            CustomernoHeader = AddSummaryLabel("CustomernoHeader", "ShowCustomerno", 2, 0, 1, new Thickness(5, 0, 0, 0));
            Customerno = AddSummaryLabel("Customerno", "ShowCustomerno", 2, 1, 3, new Thickness(0, 0, 5, 0));
            OrderlinesHeader = AddSummaryLabel("OrderlinesHeader", "ShowOrderlines", 3, 0, 1, new Thickness(5, 0, 0, 0));
            Orderlines = AddSummaryLabel("Orderlines", "ShowOrderlines", 3, 1, 3, new Thickness(0, 0, 5, 0));
            PackagesHeader = AddSummaryLabel("PackagesHeader", "ShowPackages", 4, 0, 1, new Thickness(5, 0, 0, 0));
            Packages = AddSummaryLabel("Packages", "ShowPackages", 4, 1, 3, new Thickness(0, 0, 5, 0));
            WeightHeader = AddSummaryLabel("WeightHeader", "ShowWeight", 5, 0, 1, new Thickness(5, 0, 0, 0));
            Weight = AddSummaryLabel("Weight", "ShowWeight", 5, 1, 3, new Thickness(0, 0, 5, 0));

            var columnHeaderGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(columnHeaderGrid, 6);
            Grid.SetColumnSpan(columnHeaderGrid, 4);
            columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("OrdernoColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("CustomernoColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("CustomernameColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("OrderlinesColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("PackagesColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(CreateBoundColumn("WeightColumnWidth", BindingMode.TwoWay));
            AddColumnHeader(columnHeaderGrid, 0, "OrdernoColumnHeader", "OrdernoColumnWidth", gridLengthToBoolConverter);
            AddColumnHeader(columnHeaderGrid, 1, "CustomernoColumnHeader", "CustomernoColumnWidth", gridLengthToBoolConverter);
            AddColumnHeader(columnHeaderGrid, 2, "CustomernameColumnHeader", "CustomernameColumnWidth", gridLengthToBoolConverter);
            AddColumnHeader(columnHeaderGrid, 3, "OrderlinesColumnHeader", "OrderlinesColumnWidth", gridLengthToBoolConverter);
            AddColumnHeader(columnHeaderGrid, 4, "PackagesColumnHeader", "PackagesColumnWidth", gridLengthToBoolConverter);
            AddColumnHeader(columnHeaderGrid, 5, "WeightColumnHeader", "WeightColumnWidth", gridLengthToBoolConverter);
            GridMain.Children.Add(columnHeaderGrid);

            GridMain.Children.Add(CreateSeparator(7));

            DeliveryCollectionView = new CollectionView
            {
                SelectionMode = SelectionMode.Single,
                ItemTemplate = new DataTemplate(LoadDataTemplate)
            };
            Grid.SetRow(DeliveryCollectionView, 8);
            Grid.SetColumnSpan(DeliveryCollectionView, 4);
            DeliveryCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Orders");
            DeliveryCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedOrder", BindingMode.TwoWay);
            GridMain.Children.Add(DeliveryCollectionView);

            GridMain.Children.Add(CreateSeparator(9));

            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 10);
            Grid.SetColumnSpan(toolbar, 4);
            toolbar.Children.Add(CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", "ShowBackButton", new Rectangle(0, 0, 0.2, 1), null));
            toolbar.Children.Add(CreateToolbarItem("DeleteOrderButtonText", "far-trash-alt", "DeleteOrderCommand", "ShowDeleteOrderButton", new Rectangle(0.33, 0, 0.25, 1), "DeleteOrderButtonColor"));
            toolbar.Children.Add(CreateToolbarItem("MoreButtonText", "fas-bars", "MoreCommand", "ShowMoreButton", new Rectangle(0.67, 0, 0.2, 1), "MoreButtonColor"));
            toolbar.Children.Add(CreateToolbarItem("SendButtonText", "far-paper-plane", "SendCommand", "ShowSendButton", new Rectangle(1, 0, 0.167, 1), "SendButtonColor"));
            GridMain.Children.Add(toolbar);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 11);
            Grid.SetColumnSpan(loadingOverlay, 4);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            GridMain.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 11);
            Grid.SetColumnSpan(loadingIndicator, 4);
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(loadingIndicator);

            Content = GridMain;
        }

        /// <summary>
        /// Creates a column whose width is set only through the binding, so the bound value decides
        /// its size; header columns pass TwoWay so width changes can flow back to the source.
        /// </summary>
        private static ColumnDefinition CreateBoundColumn(string widthPath, BindingMode mode)
        {
            var column = new ColumnDefinition();
            column.SetBinding(ColumnDefinition.WidthProperty, widthPath, mode);
            return column;
        }

        private void AddTitleLabel(string textPath, string visiblePath)
        {
            var label = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            Grid.SetRow(label, 0);
            Grid.SetColumnSpan(label, 4);
            GridMain.Children.Add(label);
        }

        private Label AddSummaryLabel(string textPath, string visiblePath, int row, int column, int columnSpan, Thickness margin)
        {
            var label = new Label { Margin = margin };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            Grid.SetRow(label, row);
            Grid.SetColumn(label, column);
            Grid.SetColumnSpan(label, columnSpan);
            GridMain.Children.Add(label);
            return label;
        }

        /// <summary>
        /// Visibility is bound to the same width path as the header's column and passed through the
        /// converter, so header and column follow one value.
        /// </summary>
        private static void AddColumnHeader(Grid grid, int column, string headerPath, string widthPath, IValueConverter widthToVisibleConverter)
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            label.SetBinding(Label.TextProperty, headerPath);
            label.SetBinding(VisualElement.IsVisibleProperty, widthPath, converter: widthToVisibleConverter);
            Grid.SetColumn(label, column);
            grid.Children.Add(label);
        }

        /// <summary>
        /// Fills rows 7 and 9, which are fixed at one unit high, across all four columns.
        /// </summary>
        private static BoxView CreateSeparator(int row)
        {
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            Grid.SetRow(separator, row);
            Grid.SetColumnSpan(separator, 4);
            return separator;
        }

        /// <summary>
        /// A null colorPath, as for the back button, leaves the item's default colours. With
        /// AbsoluteLayoutFlags.All, bounds are fractions of the toolbar: x 1 with width 0.167 puts
        /// the send button flush against the right edge.
        /// </summary>
        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, string visiblePath, Rectangle bounds, string colorPath)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            item.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            if (colorPath != null)
            {
                item.SetBinding(BxToolbarItem.TextColorProperty, colorPath);
                item.SetBinding(BxToolbarItem.IconColorProperty, colorPath);
            }
            AbsoluteLayout.SetLayoutBounds(item, bounds);
            AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
            return item;
        }
    }
}
