/*
 * Builds the batch list page in code, binding its views to the autowired view model.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class StockTransferBatchListPage : BxContentPage
    {
        /// <summary>
        /// The overlay and spinner are added last, so they cover all seven rows while loading.
        /// </summary>
        private void InitializeComponent()
        {
            var gridLengthToBool = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "DoubleToStringConverter", new DoubleToStringConverter() },
                { "DateTimeToStringConverter", new DateTimeToStringConverter() },
                { "GridLengthToBoolConverter", gridLengthToBool }
            };

            ViewModelLocator.SetAutowireViewModel(this, true);
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);

            var separatorColor = Color.FromHex("#BDBDBD");

            var gridMain = new BxGrid { RowSpacing = 0 };
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            Label CreateProductLabel(string textPath, string visiblePath)
            {
                var label = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
                label.SetBinding(Label.TextProperty, textPath);
                label.SetBinding(IsVisibleProperty, visiblePath);
                Grid.SetRow(label, 0);
                Grid.SetColumn(label, 0);
                return label;
            }

            gridMain.Children.Add(CreateProductLabel("Productno", "ShowProductno"));
            gridMain.Children.Add(CreateProductLabel("Productname", "ShowProductname"));
            gridMain.Children.Add(CreateProductLabel("ProductInfo", "ShowProductInfo"));

            var searchBar = new BxSearchBar();
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            Grid.SetRow(searchBar, 1);
            Grid.SetColumn(searchBar, 0);
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            searchBar.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchBar.Margin = new Thickness(0);
            searchBar.FontSize = 15;
            gridMain.Children.Add(searchBar);

            var headerGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(headerGrid, 2);
            Grid.SetColumn(headerGrid, 0);
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            ColumnDefinition CreateHeaderColumn(string widthPath)
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, widthPath, BindingMode.TwoWay);
                return column;
            }

            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("WarehouseColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("LocationColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("BatchnoColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("BatchidColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("ExpiryDateColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("StockQuantityColumnWidth"));

            Label CreateHeaderLabel(string textPath, string widthPath, int column)
            {
                var label = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                label.SetBinding(Label.TextProperty, textPath);
                Grid.SetColumn(label, column);
                label.SetBinding(IsVisibleProperty, widthPath, converter: gridLengthToBool);
                return label;
            }

            headerGrid.Children.Add(CreateHeaderLabel("WarehouseColumnHeader", "WarehouseColumnWidth", 0));
            headerGrid.Children.Add(CreateHeaderLabel("LocationColumnHeader", "LocationColumnWidth", 1));
            headerGrid.Children.Add(CreateHeaderLabel("BatchnoColumnHeader", "BatchnoColumnWidth", 2));
            headerGrid.Children.Add(CreateHeaderLabel("BatchidColumnHeader", "BatchidColumnWidth", 3));
            headerGrid.Children.Add(CreateHeaderLabel("ExpiryDateColumnHeader", "ExpiryDateColumnWidth", 4));
            var stockQuantityHeader = CreateHeaderLabel("StockQuantityColumnHeader", "StockQuantityColumnWidth", 5);
            stockQuantityHeader.HorizontalOptions = LayoutOptions.End;
            headerGrid.Children.Add(stockQuantityHeader);
            gridMain.Children.Add(headerGrid);

            var topSeparator = new BoxView { HeightRequest = 1, BackgroundColor = separatorColor };
            Grid.SetRow(topSeparator, 3);
            Grid.SetColumn(topSeparator, 0);
            gridMain.Children.Add(topSeparator);

            var collectionView = new CollectionView();
            Grid.SetRow(collectionView, 4);
            Grid.SetColumn(collectionView, 0);
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            collectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            collectionView.SelectionMode = SelectionMode.Single;
            collectionView.ItemTemplate = CreateBatchItemTemplate();
            gridMain.Children.Add(collectionView);

            var bottomSeparator = new BoxView { HeightRequest = 1, BackgroundColor = separatorColor };
            Grid.SetRow(bottomSeparator, 5);
            Grid.SetColumn(bottomSeparator, 0);
            gridMain.Children.Add(bottomSeparator);

            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 6);
            Grid.SetColumn(toolbar, 0);

            BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, double x, string visiblePath)
            {
                var item = new BxToolbarItem();
                item.SetBinding(BxToolbarItem.TextProperty, textPath);
                item.SetValue(BxToolbarItem.IconProperty, icon);
                item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
                AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, 0, 0.25, 1));
                AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
                item.SetBinding(IsVisibleProperty, visiblePath);
                return item;
            }

            toolbar.Children.Add(CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", 0, "ShowBackButton"));

            var refreshItem = CreateToolbarItem("RefreshButtonText", "fas-sync-alt", "RefreshCommand", 0.5, "ShowRefreshButton");
            refreshItem.SetBinding(BxToolbarItem.TextColorProperty, "RefreshButtonColor");
            refreshItem.SetBinding(BxToolbarItem.IconColorProperty, "RefreshButtonColor");
            toolbar.Children.Add(refreshItem);

            toolbar.Children.Add(CreateToolbarItem("SelectBatchButtonText", "fas-arrow-right", "SelectBatchCommand", 1, "ShowSelectBatchButton"));
            gridMain.Children.Add(toolbar);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 7);
            Grid.SetColumn(loadingOverlay, 0);
            loadingOverlay.SetBinding(IsVisibleProperty, "IsLoading");
            gridMain.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 7);
            Grid.SetColumn(loadingIndicator, 0);
            loadingIndicator.SetBinding(IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            gridMain.Children.Add(loadingIndicator);

            GridMain = gridMain;
            StockTransferBatchCollectionView = collectionView;
            Content = gridMain;
        }
    }
}
