/*
 * Builds the goods-receipt batch page in code: a nine-row grid of product labels, search bar,
 * quantity, location and expiry inputs, a batch list, a toolbar and a loading overlay, with most
 * values bound by name to the autowired view model.
 */
using PelleRix.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Prism.Mvvm;
using PelleRix.Controls;
using Xamarin.CommunityToolkit.Extensions;

namespace PelleRix.Views
{
    public partial class GoodsreceiptBatchPage : BxContentPage
    {
        public Grid GridMain { get; private set; }
        public Label TotalQuantityHeader { get; private set; }
        public Label TotalQuantity { get; private set; }
        public Label QuantityHeader { get; private set; }
        public BxEntry Quantity { get; private set; }
        public Label LocationHeader { get; private set; }
        public BxEntry Location { get; private set; }
        public Label BatchExpiryDateHeader { get; private set; }
        public BxDatePicker BatchExpiryDate { get; private set; }
        public CollectionView GoodsreceiptBatchCollectionView { get; private set; }

        /// <summary>
        /// Converters are registered first because the column-header visibility bindings read
        /// GridLengthToBoolConverter from Resources. The overlay spans all nine rows and is added
        /// last, so it draws above every other control.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary();
            Resources.Add("DoubleToStringConverter", new DoubleToStringConverter());
            Resources.Add("DateTimeToStringConverter", new DateTimeToStringConverter());
            Resources.Add("GridLengthToBoolConverter", new GridLengthToBoolConverter());
            base.SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            base.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            var gridLengthToBoolConverter = (IValueConverter)Resources["GridLengthToBoolConverter"];
            var dividerColor = Color.FromRgb(189, 189, 189);

            var gridMain = new BxGrid { RowSpacing = 0 };
            GridMain = gridMain;
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });

            var firstHeaderColumn = new ColumnDefinition();
            firstHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchOverviewHeaderWidth");
            gridMain.ColumnDefinitions.Add(firstHeaderColumn);
            gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var secondHeaderColumn = new ColumnDefinition();
            secondHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchOverviewHeaderWidth");
            gridMain.ColumnDefinitions.Add(secondHeaderColumn);
            gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Product information
            var productnoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnoLabel.SetBinding(Label.TextProperty, "Productno");
            productnoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductno");
            Grid.SetRow(productnoLabel, 0);
            Grid.SetColumnSpan(productnoLabel, 4);
            gridMain.Children.Add(productnoLabel);

            var productnameLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnameLabel.SetBinding(Label.TextProperty, "Productname");
            productnameLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductname");
            Grid.SetRow(productnameLabel, 0);
            Grid.SetColumnSpan(productnameLabel, 4);
            gridMain.Children.Add(productnameLabel);

            var productInfoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productInfoLabel.SetBinding(Label.TextProperty, "ProductInfo");
            productInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductInfo");
            Grid.SetRow(productInfoLabel, 0);
            Grid.SetColumnSpan(productInfoLabel, 4);
            gridMain.Children.Add(productInfoLabel);

            // Total quantity and search
            var searchGrid = new BxGrid
            {
                Padding = new Thickness(5, 0, 5, 0),
                ColumnSpacing = 0
            };
            Grid.SetRow(searchGrid, 1);
            Grid.SetColumnSpan(searchGrid, 4);
            searchGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            TotalQuantityHeader = new Label();
            TotalQuantityHeader.SetBinding(Label.TextProperty, "TotalQuantityHeader");
            TotalQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalQuantity");
            Grid.SetColumn(TotalQuantityHeader, 0);
            TotalQuantityHeader.SetBinding(VisualElement.WidthRequestProperty, "BatchOverviewHeaderWidth");
            searchGrid.Children.Add(TotalQuantityHeader);

            TotalQuantity = new Label();
            TotalQuantity.SetBinding(Label.TextProperty, "TotalQuantity");
            TotalQuantity.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalQuantity");
            Grid.SetColumn(TotalQuantity, 1);
            searchGrid.Children.Add(TotalQuantity);

            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                FontSize = 15
            };
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            Grid.SetColumn(searchBar, 2);
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "AddBatchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            searchGrid.Children.Add(searchBar);
            gridMain.Children.Add(searchGrid);

            // Quantity
            var quantityHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            QuantityHeader = quantityHeader;
            quantityHeader.SetBinding(Label.TextProperty, "QuantityHeader");
            quantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchQuantity");
            Grid.SetRow(quantityHeader, 2);
            Grid.SetColumn(quantityHeader, 0);
            gridMain.Children.Add(quantityHeader);

            Quantity = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric
            };
            Quantity.SetBinding(Entry.TextProperty, "Quantity");
            Quantity.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchQuantity");
            Grid.SetRow(Quantity, 2);
            Grid.SetColumn(Quantity, 1);
            Quantity.SetBinding(BxEntry.SetFocusProperty, "QuantityFocused", BindingMode.TwoWay);
            Quantity.SetBinding(BxEntry.UnfocusedCommandProperty, "QuantityUnfocusedCommand");
            Quantity.SetBinding(VisualElement.IsEnabledProperty, "QuantityEnabled");
            gridMain.Children.Add(Quantity);

            // Location
            var locationHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            LocationHeader = locationHeader;
            locationHeader.SetBinding(Label.TextProperty, "LocationHeader");
            locationHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationHeader");
            Grid.SetRow(locationHeader, 3);
            Grid.SetColumn(locationHeader, 0);
            gridMain.Children.Add(locationHeader);

            Location = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Location.SetBinding(Entry.TextProperty, "Location");
            Location.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");
            Grid.SetRow(Location, 3);
            Grid.SetColumn(Location, 1);
            Location.SetBinding(BxEntry.SetFocusProperty, "LocationFocused", BindingMode.TwoWay);
            Location.SetBinding(BxEntry.UnfocusedCommandProperty, "LocationUnfocusedCommand");
            Location.SetBinding(VisualElement.IsEnabledProperty, "LocationEnabled");
            gridMain.Children.Add(Location);

            var locationSelection = new BxIconLabel();
            locationSelection.SetBinding(BxIconLabel.TextProperty, "Location");
            Grid.SetRow(locationSelection, 3);
            Grid.SetColumn(locationSelection, 1);
            locationSelection.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 5, 0));
            locationSelection.SetBinding(BxIconLabel.CommandProperty, "SelectLocationCommand");
            locationSelection.Icon = "far-ellipsis-v";
            locationSelection.SetBinding(BxIconLabel.IconColorProperty, "LocationSelectionIconColor");
            locationSelection.SetValue(BxIconLabel.ShowIconProperty, true);
            locationSelection.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationSelection");
            gridMain.Children.Add(locationSelection);

            // Batch expiry date
            var batchExpiryDateHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            BatchExpiryDateHeader = batchExpiryDateHeader;
            batchExpiryDateHeader.SetBinding(Label.TextProperty, "BatchExpiryDateHeader");
            Grid.SetRow(batchExpiryDateHeader, 3);
            Grid.SetColumn(batchExpiryDateHeader, 2);
            batchExpiryDateHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchExpiryDate");
            gridMain.Children.Add(batchExpiryDateHeader);

            BatchExpiryDate = new BxDatePicker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 5, 0)
            };
            BatchExpiryDate.SetBinding(BxDatePicker.NullableDateProperty, "BatchExpiryDate");
            Grid.SetRow(BatchExpiryDate, 3);
            Grid.SetColumn(BatchExpiryDate, 3);
            BatchExpiryDate.SetBinding(BxDatePicker.UnfocusedCommandProperty, "BatchExpiryDateUnfocusedCommand");
            BatchExpiryDate.SetBinding(DatePicker.FormatProperty, "DatePickerFormat");
            BatchExpiryDate.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchExpiryDate");
            gridMain.Children.Add(BatchExpiryDate);

            // Column headers of the batch list
            var columnHeaderGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(columnHeaderGrid, 4);
            Grid.SetColumnSpan(columnHeaderGrid, 4);
            columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var batchnoColumn = new ColumnDefinition();
            batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchnoColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(batchnoColumn);
            var expiryDateColumn = new ColumnDefinition();
            expiryDateColumn.SetBinding(ColumnDefinition.WidthProperty, "ExpiryDateColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(expiryDateColumn);
            var locationColumn = new ColumnDefinition();
            locationColumn.SetBinding(ColumnDefinition.WidthProperty, "LocationColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(locationColumn);
            var quantityColumn = new ColumnDefinition();
            quantityColumn.SetBinding(ColumnDefinition.WidthProperty, "QuantityColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(quantityColumn);

            var batchnoColumnHeader = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            batchnoColumnHeader.SetBinding(Label.TextProperty, "BatchnoColumnHeader");
            Grid.SetColumn(batchnoColumnHeader, 0);
            batchnoColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("BatchnoColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(batchnoColumnHeader);

            var expiryDateColumnHeader = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            expiryDateColumnHeader.SetBinding(Label.TextProperty, "ExpiryDateColumnHeader");
            Grid.SetColumn(expiryDateColumnHeader, 1);
            expiryDateColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpiryDateColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(expiryDateColumnHeader);

            var locationColumnHeader = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            locationColumnHeader.SetBinding(Label.TextProperty, "LocationColumnHeader");
            Grid.SetColumn(locationColumnHeader, 2);
            locationColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("LocationColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(locationColumnHeader);

            var quantityColumnHeader = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End
            };
            quantityColumnHeader.SetBinding(Label.TextProperty, "QuantityColumnHeader");
            Grid.SetColumn(quantityColumnHeader, 3);
            quantityColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("QuantityColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(quantityColumnHeader);
            gridMain.Children.Add(columnHeaderGrid);

            var topDivider = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = dividerColor
            };
            Grid.SetRow(topDivider, 5);
            Grid.SetColumnSpan(topDivider, 4);
            gridMain.Children.Add(topDivider);

            // Batch list
            var collectionView = new CollectionView { SelectionMode = SelectionMode.Single };
            GoodsreceiptBatchCollectionView = collectionView;
            Grid.SetRow(collectionView, 6);
            Grid.SetColumnSpan(collectionView, 4);
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            collectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            collectionView.ItemTemplate = LoadDataTemplate();
            gridMain.Children.Add(collectionView);

            var bottomDivider = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = dividerColor
            };
            Grid.SetRow(bottomDivider, 7);
            Grid.SetColumnSpan(bottomDivider, 4);
            gridMain.Children.Add(bottomDivider);

            // Toolbar
            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 8);
            Grid.SetColumnSpan(toolbar, 4);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
            toolbar.Children.Add(backButton);

            var deleteLineButton = new BxToolbarItem();
            deleteLineButton.SetBinding(BxToolbarItem.TextProperty, "DeleteLineButtonText");
            deleteLineButton.SetValue(BxToolbarItem.IconProperty, "far-trash-alt");
            deleteLineButton.SetBinding(BxToolbarItem.CommandProperty, "DeleteLineCommand");
            AbsoluteLayout.SetLayoutBounds(deleteLineButton, new Rectangle(0.33, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(deleteLineButton, AbsoluteLayoutFlags.All);
            deleteLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowDeleteLineButton");
            deleteLineButton.SetBinding(BxToolbarItem.TextColorProperty, "DeleteLineButtonColor");
            deleteLineButton.SetBinding(BxToolbarItem.IconColorProperty, "DeleteLineButtonColor");
            toolbar.Children.Add(deleteLineButton);

            var printLineButton = new BxToolbarItem();
            printLineButton.SetBinding(BxToolbarItem.TextProperty, "PrintLineButtonText");
            printLineButton.SetValue(BxToolbarItem.IconProperty, "fas-print");
            printLineButton.SetBinding(BxToolbarItem.CommandProperty, "PrintLineCommand");
            AbsoluteLayout.SetLayoutBounds(printLineButton, new Rectangle(0.67, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(printLineButton, AbsoluteLayoutFlags.All);
            printLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
            printLineButton.SetBinding(BxToolbarItem.IconColorProperty, "DeleteLineButtonColor");
            printLineButton.SetBinding(BxToolbarItem.TextColorProperty, "DeleteLineButtonColor");
            toolbar.Children.Add(printLineButton);

            var confirmButton = new BxToolbarItem();
            confirmButton.SetBinding(BxToolbarItem.TextProperty, "ConfirmButtonText");
            confirmButton.SetValue(BxToolbarItem.IconProperty, "fas-check");
            confirmButton.SetBinding(BxToolbarItem.CommandProperty, "ConfirmCommand");
            AbsoluteLayout.SetLayoutBounds(confirmButton, new Rectangle(1, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(confirmButton, AbsoluteLayoutFlags.All);
            confirmButton.SetBinding(VisualElement.IsVisibleProperty, "ShowConfirmButton");
            toolbar.Children.Add(confirmButton);
            gridMain.Children.Add(toolbar);

            // Loading overlay
            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromRgb(17, 17, 17),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 9);
            Grid.SetColumnSpan(loadingOverlay, 4);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            gridMain.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 9);
            Grid.SetColumnSpan(loadingIndicator, 4);
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            gridMain.Children.Add(loadingIndicator);

            Content = gridMain;
        }
    }
}
