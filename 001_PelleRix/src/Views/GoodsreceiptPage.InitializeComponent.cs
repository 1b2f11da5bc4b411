/*
 * Builds the goods-receipt page in code, binding its controls to view-model properties by name.
 */
using System;
using PelleRix.Controls;
using Plugin.Iconize;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	public partial class GoodsreceiptPage : BxContentPage
	{
        /// <summary>
        /// Children added later draw above earlier ones, so the overlays are added last.
        /// </summary>
        private void InitializeComponent()
        {
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "StringToColorConverter", new StringToColorConverter() },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };
            SetValue(ViewModelLocator.AutowireViewModelProperty, (bool?)true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            var accentColor = Color.FromHex("#1A237E");
            var separatorColor = Color.FromHex("#BDBDBD");

            GridMain = new BxGrid { RowSpacing = 0, StyleId = "GridMain" };
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });

            var firstHeaderColumn = new ColumnDefinition();
            firstHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(firstHeaderColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var secondHeaderColumn = new ColumnDefinition();
            secondHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(secondHeaderColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var productnoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnoLabel.SetBinding(Label.TextProperty, "Productno");
            productnoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductno");
            Grid.SetRow(productnoLabel, 0);
            Grid.SetColumnSpan(productnoLabel, 4);
            GridMain.Children.Add(productnoLabel);

            var productnameLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnameLabel.SetBinding(Label.TextProperty, "Productname");
            productnameLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductname");
            Grid.SetRow(productnameLabel, 0);
            Grid.SetColumnSpan(productnameLabel, 4);
            GridMain.Children.Add(productnameLabel);

            var productInfoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productInfoLabel.SetBinding(Label.TextProperty, "ProductInfo");
            productInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductInfo");
            Grid.SetRow(productInfoLabel, 0);
            Grid.SetColumnSpan(productInfoLabel, 4);
            GridMain.Children.Add(productInfoLabel);

            var searchGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0), ColumnSpacing = 0 };
            Grid.SetRow(searchGrid, 1);
            Grid.SetColumnSpan(searchGrid, 4);
            searchGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                FontSize = 15
            };
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            Grid.SetColumn(searchBar, 0);
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            searchGrid.Children.Add(searchBar);

            var addProductIcon = new IconImage
            {
                Icon = "fas-plus-circle",
                IconColor = accentColor,
                HeightRequest = 35,
                WidthRequest = 35,
                Margin = new Thickness(3),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(addProductIcon, 1);
            addProductIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowAddProductButton");
            var addProductTap = new TapGestureRecognizer();
            addProductTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddProductCommand");
            addProductIcon.GestureRecognizers.Add(addProductTap);
            searchGrid.Children.Add(addProductIcon);
            GridMain.Children.Add(searchGrid);

            QuantityHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "QuantityHeader" };
            QuantityHeader.SetBinding(Label.TextProperty, "QuantityHeader");
            QuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(QuantityHeader, 2);
            Grid.SetColumn(QuantityHeader, 0);
            GridMain.Children.Add(QuantityHeader);

            Quantity = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric,
                StyleId = "Quantity"
            };
            Quantity.SetBinding(Entry.TextProperty, "Quantity");
            Quantity.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(Quantity, 2);
            Grid.SetColumn(Quantity, 1);
            Quantity.SetBinding(BxEntry.SetFocusProperty, "QuantityFocused", BindingMode.TwoWay);
            Quantity.SetBinding(BxEntry.UnfocusedCommandProperty, "QuantityUnfocusedCommand");
            Quantity.SetBinding(VisualElement.IsEnabledProperty, "QuantityEnabled");
            GridMain.Children.Add(Quantity);

            UnitHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "UnitHeader" };
            UnitHeader.SetBinding(Label.TextProperty, "UnitHeader");
            UnitHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowUnit");
            Grid.SetRow(UnitHeader, 2);
            Grid.SetColumn(UnitHeader, 2);
            GridMain.Children.Add(UnitHeader);

            Unit = new BxIconLabel { Padding = new Thickness(0, 0, 5, 0), StyleId = "Unit" };
            Unit.SetBinding(BxIconLabel.TextProperty, "Unitname");
            Unit.SetBinding(VisualElement.IsVisibleProperty, "ShowUnit");
            Grid.SetRow(Unit, 2);
            Grid.SetColumn(Unit, 3);
            Unit.SetBinding(BxIconLabel.ShowIconProperty, "UnitSelectionEnabled");
            Unit.Icon = "far-ellipsis-v";
            Unit.SetBinding(BxIconLabel.CommandProperty, "SelectUnitCommand");
            GridMain.Children.Add(Unit);

            ScanQuantityHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "ScanQuantityHeader" };
            ScanQuantityHeader.SetBinding(Label.TextProperty, "ScanQuantityHeader");
            ScanQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowScanQuantitySelection");
            Grid.SetRow(ScanQuantityHeader, 2);
            Grid.SetColumn(ScanQuantityHeader, 2);
            GridMain.Children.Add(ScanQuantityHeader);

            ScanQuantity = new BxIconLabel { Padding = new Thickness(0, 0, 5, 0), StyleId = "ScanQuantity" };
            ScanQuantity.SetBinding(BxIconLabel.TextProperty, "ScanQuantity");
            ScanQuantity.SetBinding(VisualElement.IsVisibleProperty, "ShowScanQuantitySelection");
            Grid.SetRow(ScanQuantity, 2);
            Grid.SetColumn(ScanQuantity, 3);
            ScanQuantity.Icon = "far-ellipsis-v";
            ScanQuantity.SetBinding(BxIconLabel.CommandProperty, "SelectScanQuantityCommand");
            ScanQuantity.SetValue(BxIconLabel.ShowIconProperty, true);
            GridMain.Children.Add(ScanQuantity);

            UnitQuantityHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "UnitQuantityHeader" };
            UnitQuantityHeader.SetBinding(Label.TextProperty, "UnitQuantityHeader");
            UnitQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowUnitQuantity");
            Grid.SetRow(UnitQuantityHeader, 2);
            Grid.SetColumn(UnitQuantityHeader, 2);
            GridMain.Children.Add(UnitQuantityHeader);

            UnitQuantity = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric,
                StyleId = "UnitQuantity"
            };
            UnitQuantity.SetBinding(Entry.TextProperty, "UnitQuantity");
            UnitQuantity.SetBinding(VisualElement.IsVisibleProperty, "ShowUnitQuantity");
            Grid.SetRow(UnitQuantity, 2);
            Grid.SetColumn(UnitQuantity, 3);
            UnitQuantity.SetBinding(BxEntry.UnfocusedCommandProperty, "UnitQuantityUnfocusedCommand");
            UnitQuantity.SetBinding(VisualElement.IsEnabledProperty, "UnitQuantityEnabled");
            GridMain.Children.Add(UnitQuantity);

            LocationHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "LocationHeader" };
            LocationHeader.SetBinding(Label.TextProperty, "LocationHeader");
            LocationHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationHeader");
            Grid.SetRow(LocationHeader, 3);
            Grid.SetColumn(LocationHeader, 0);
            GridMain.Children.Add(LocationHeader);

            Location = new Label { Margin = new Thickness(0, 0, 5, 0), StyleId = "Location" };
            Location.SetBinding(Label.TextProperty, "Location");
            Location.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationLabel");
            Grid.SetRow(Location, 3);
            Grid.SetColumn(Location, 1);
            GridMain.Children.Add(Location);

            var locationEntryLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 5, 0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(locationEntryLayout, 3);
            Grid.SetColumn(locationEntryLayout, 1);
            locationEntryLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");

            Location2 = new BxEntry { HorizontalOptions = LayoutOptions.FillAndExpand, StyleId = "Location2" };
            Location2.SetBinding(Entry.TextProperty, "Location");
            Location2.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");
            Location2.SetBinding(BxEntry.SetFocusProperty, "LocationFocused", BindingMode.TwoWay);
            Location2.SetBinding(BxEntry.UnfocusedCommandProperty, "LocationUnfocusedCommand");
            Location2.SetBinding(VisualElement.IsEnabledProperty, "LocationEnabled");
            locationEntryLayout.Children.Add(Location2);

            var locationLockIcon = new IconImage { IconColor = accentColor, HeightRequest = 25 };
            locationLockIcon.SetBinding(IconImage.IconProperty, "LocationLockIcon");
            locationLockIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationLock");
            locationEntryLayout.Children.Add(locationLockIcon);
            GridMain.Children.Add(locationEntryLayout);

            var locationSelection = new BxIconLabel { Padding = new Thickness(0, 0, 5, 0) };
            locationSelection.SetBinding(BxIconLabel.TextProperty, "Location");
            Grid.SetRow(locationSelection, 3);
            Grid.SetColumn(locationSelection, 1);
            locationSelection.SetBinding(BxIconLabel.CommandProperty, "SelectLocationCommand");
            locationSelection.Icon = "far-ellipsis-v";
            locationSelection.SetBinding(BxIconLabel.IconColorProperty, "LocationSelectionIconColor");
            locationSelection.SetValue(BxIconLabel.ShowIconProperty, true);
            locationSelection.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationSelection");
            GridMain.Children.Add(locationSelection);

            ExpiryDateHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0), StyleId = "ExpiryDateHeader" };
            ExpiryDateHeader.SetBinding(Label.TextProperty, "ExpiryDateHeader");
            Grid.SetRow(ExpiryDateHeader, 3);
            Grid.SetColumn(ExpiryDateHeader, 2);
            ExpiryDateHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDate");
            GridMain.Children.Add(ExpiryDateHeader);

            ExpiryDate = new BxDatePicker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 5, 0),
                StyleId = "ExpiryDate"
            };
            ExpiryDate.SetBinding(BxDatePicker.NullableDateProperty, "ExpiryDate");
            Grid.SetRow(ExpiryDate, 3);
            Grid.SetColumn(ExpiryDate, 3);
            ExpiryDate.SetBinding(BxDatePicker.UnfocusedCommandProperty, "ExpiryDateUnfocusedCommand");
            ExpiryDate.SetBinding(DatePicker.FormatProperty, "DatePickerFormat");
            ExpiryDate.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDate");
            ExpiryDate.SetBinding(VisualElement.IsEnabledProperty, "ExpiryDateEnabled");
            GridMain.Children.Add(ExpiryDate);

            var columnHeaderGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(columnHeaderGrid, 4);
            Grid.SetColumnSpan(columnHeaderGrid, 4);
            columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var locationColumn = new ColumnDefinition();
            locationColumn.SetBinding(ColumnDefinition.WidthProperty, "LocationColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(locationColumn);
            var productnoColumn = new ColumnDefinition();
            productnoColumn.SetBinding(ColumnDefinition.WidthProperty, "ProductnoColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(productnoColumn);
            var productnameColumn = new ColumnDefinition();
            productnameColumn.SetBinding(ColumnDefinition.WidthProperty, "ProductnameColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(productnameColumn);
            var batchnoColumn = new ColumnDefinition();
            batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchnoColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(batchnoColumn);
            var quantityColumn = new ColumnDefinition();
            quantityColumn.SetBinding(ColumnDefinition.WidthProperty, "QuantityColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(quantityColumn);
            var unitColumn = new ColumnDefinition();
            unitColumn.SetBinding(ColumnDefinition.WidthProperty, "UnitColumnWidth", BindingMode.TwoWay);
            columnHeaderGrid.ColumnDefinitions.Add(unitColumn);

            var locationColumnLabel = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            locationColumnLabel.SetBinding(Label.TextProperty, "LocationColumnHeader");
            Grid.SetColumn(locationColumnLabel, 0);
            locationColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "LocationColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(locationColumnLabel);

            var productnoColumnLabel = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            productnoColumnLabel.SetBinding(Label.TextProperty, "ProductnoColumnHeader");
            Grid.SetColumn(productnoColumnLabel, 1);
            productnoColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "ProductnoColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(productnoColumnLabel);

            var productnameColumnLabel = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            productnameColumnLabel.SetBinding(Label.TextProperty, "ProductnameColumnHeader");
            Grid.SetColumn(productnameColumnLabel, 2);
            productnameColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "ProductnameColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(productnameColumnLabel);

            var batchnoColumnLabel = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            batchnoColumnLabel.SetBinding(Label.TextProperty, "BatchnoColumnHeader");
            Grid.SetColumn(batchnoColumnLabel, 3);
            batchnoColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "BatchnoColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(batchnoColumnLabel);

            var quantityColumnLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End
            };
            quantityColumnLabel.SetBinding(Label.TextProperty, "QuantityColumnHeader");
            Grid.SetColumn(quantityColumnLabel, 4);
            quantityColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "QuantityColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(quantityColumnLabel);

            var unitColumnLabel = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            unitColumnLabel.SetBinding(Label.TextProperty, "UnitColumnHeader");
            Grid.SetColumn(unitColumnLabel, 5);
            unitColumnLabel.SetBinding(VisualElement.IsVisibleProperty, "UnitColumnWidth", converter: gridLengthToBoolConverter);
            columnHeaderGrid.Children.Add(unitColumnLabel);
            GridMain.Children.Add(columnHeaderGrid);

            var topSeparator = new BoxView { HeightRequest = 1, BackgroundColor = separatorColor };
            Grid.SetRow(topSeparator, 5);
            Grid.SetColumnSpan(topSeparator, 4);
            GridMain.Children.Add(topSeparator);

            GoodsreceiptCollectionView = new CollectionView
            {
                SelectionMode = SelectionMode.Single,
                StyleId = "GoodsreceiptCollectionView"
            };
            Grid.SetRow(GoodsreceiptCollectionView, 6);
            Grid.SetColumnSpan(GoodsreceiptCollectionView, 4);
            GoodsreceiptCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Lines");
            GoodsreceiptCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedLine", BindingMode.TwoWay);
            var lineTemplateLoader = new GoodsreceiptLineTemplateLoader { root = this };
            var lineTemplate = new DataTemplate(lineTemplateLoader.LoadDataTemplate);
            lineTemplateLoader.parentValues = new object[] { lineTemplate, GoodsreceiptCollectionView, GridMain, this };
            GoodsreceiptCollectionView.ItemTemplate = lineTemplate;
            GridMain.Children.Add(GoodsreceiptCollectionView);

            var bottomSeparator = new BoxView { HeightRequest = 1, BackgroundColor = separatorColor };
            Grid.SetRow(bottomSeparator, 7);
            Grid.SetColumnSpan(bottomSeparator, 4);
            GridMain.Children.Add(bottomSeparator);

            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 8);
            Grid.SetColumnSpan(toolbar, 4);

            var backItem = new BxToolbarItem();
            backItem.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backItem.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backItem.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(backItem, new Rectangle(0, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(backItem, AbsoluteLayoutFlags.All);
            backItem.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
            toolbar.Children.Add(backItem);

            var printLineItem = new BxToolbarItem();
            printLineItem.SetBinding(BxToolbarItem.TextProperty, "PrintLineButtonText");
            printLineItem.SetValue(BxToolbarItem.IconProperty, "fas-print");
            printLineItem.SetBinding(BxToolbarItem.CommandProperty, "PrintLineCommand");
            AbsoluteLayout.SetLayoutBounds(printLineItem, new Rectangle(0.25, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(printLineItem, AbsoluteLayoutFlags.All);
            printLineItem.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
            toolbar.Children.Add(printLineItem);

            var moreItem = new BxToolbarItem();
            moreItem.SetBinding(BxToolbarItem.TextProperty, "MoreButtonText");
            moreItem.SetValue(BxToolbarItem.IconProperty, "fas-bars");
            moreItem.SetBinding(BxToolbarItem.CommandProperty, "MoreCommand");
            AbsoluteLayout.SetLayoutBounds(moreItem, new Rectangle(0.5, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(moreItem, AbsoluteLayoutFlags.All);
            moreItem.SetBinding(VisualElement.IsVisibleProperty, "ShowMoreButton");
            toolbar.Children.Add(moreItem);

            var batchItem = new BxToolbarItem();
            batchItem.SetBinding(BxToolbarItem.TextProperty, "BatchButtonText");
            batchItem.SetValue(BxToolbarItem.IconProperty, "fas-hashtag");
            batchItem.SetBinding(BxToolbarItem.CommandProperty, "BatchCommand");
            AbsoluteLayout.SetLayoutBounds(batchItem, new Rectangle(0.75, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(batchItem, AbsoluteLayoutFlags.All);
            batchItem.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchButton");
            toolbar.Children.Add(batchItem);

            var sendItem = new BxToolbarItem();
            sendItem.SetBinding(BxToolbarItem.TextProperty, "SendButtonText");
            sendItem.SetValue(BxToolbarItem.IconProperty, "far-paper-plane");
            sendItem.SetBinding(BxToolbarItem.IconColorProperty, "SendButtonColor");
            sendItem.SetBinding(BxToolbarItem.TextColorProperty, "SendButtonColor");
            sendItem.SetBinding(BxToolbarItem.CommandProperty, "SendCommand");
            AbsoluteLayout.SetLayoutBounds(sendItem, new Rectangle(1, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(sendItem, AbsoluteLayoutFlags.All);
            sendItem.SetBinding(VisualElement.IsVisibleProperty, "ShowSendButton");
            toolbar.Children.Add(sendItem);
            GridMain.Children.Add(toolbar);

            var parkingMenu = new StackLayout
            {
                Padding = new Thickness(5),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            parkingMenu.SetBinding(VisualElement.IsVisibleProperty, "ShowParkingMenu");
            Grid.SetRowSpan(parkingMenu, 9);
            Grid.SetColumnSpan(parkingMenu, 4);

            var parkOrderButton = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 50 };
            parkOrderButton.SetBinding(Button.TextProperty, "ParkOrderButtonText");
            parkOrderButton.SetBinding(Button.CommandProperty, "ParkOrderCommand");
            parkingMenu.Children.Add(parkOrderButton);

            var abortOrderButton = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 50 };
            abortOrderButton.SetBinding(Button.TextProperty, "AbortOrderButtonText");
            abortOrderButton.SetBinding(Button.CommandProperty, "AbortOrderCommand");
            parkingMenu.Children.Add(abortOrderButton);

            parkingMenu.Children.Add(new BoxView { HeightRequest = 2, BackgroundColor = separatorColor });

            var cancelParkingButton = new Button
            {
                BackgroundColor = Color.FromHex("#DD0000"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 50
            };
            cancelParkingButton.SetBinding(Button.TextProperty, "CancelParkingButtonText");
            cancelParkingButton.SetBinding(Button.CommandProperty, "CancelParkingCommand");
            parkingMenu.Children.Add(cancelParkingButton);
            GridMain.Children.Add(parkingMenu);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 9);
            Grid.SetColumnSpan(loadingOverlay, 4);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            GridMain.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 9);
            Grid.SetColumnSpan(loadingIndicator, 4);
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(loadingIndicator);

            Content = GridMain;
        }
    }
}
