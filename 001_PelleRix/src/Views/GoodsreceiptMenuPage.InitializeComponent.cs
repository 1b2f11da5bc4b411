/*
 * Builds the order list page in code, with controls bound to view-model properties by name.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;
using Plugin.Iconize;
using Prism.Mvvm;

namespace PelleRix.Views
{
    public partial class GoodsreceiptMenuPage : BxContentPage
    {
        /// <summary>
        /// The parking menu and loading overlay span all eight rows and are added last, so they
        /// draw on top.
        /// </summary>
        private void InitializeComponent()
        {
            var stringToColorConverter = new StringToColorConverter();
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "StringToColorConverter", stringToColorConverter },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            var separatorColor = Color.FromHex("#BDBDBD");

            var rootGrid = new BxGrid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Search bar with the parking menu icon
            var searchGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(searchGrid, 0);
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

            var parkingMenuIcon = new IconImage
            {
                HeightRequest = 35,
                WidthRequest = 35,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 5, 0)
            };
            parkingMenuIcon.SetValue(IconImage.IconProperty, "fas-bars");
            parkingMenuIcon.SetValue(IconImage.IconColorProperty, Color.FromHex("#1A237E"));
            Grid.SetColumn(parkingMenuIcon, 1);
            parkingMenuIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowParkingMenuButton");
            var parkingMenuTap = new TapGestureRecognizer();
            parkingMenuTap.SetBinding(TapGestureRecognizer.CommandProperty, "ParkingMenuCommand");
            parkingMenuIcon.GestureRecognizers.Add(parkingMenuTap);
            searchGrid.Children.Add(parkingMenuIcon);
            rootGrid.Children.Add(searchGrid);

            // Column headers
            var headerGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(headerGrid, 1);
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var orderIdColumn = new ColumnDefinition();
            orderIdColumn.SetBinding(ColumnDefinition.WidthProperty, "OrderIdColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(orderIdColumn);
            var ordernoColumn = new ColumnDefinition();
            ordernoColumn.SetBinding(ColumnDefinition.WidthProperty, "OrdernoColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(ordernoColumn);
            var suppliernameColumn = new ColumnDefinition();
            suppliernameColumn.SetBinding(ColumnDefinition.WidthProperty, "SuppliernameColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(suppliernameColumn);
            var referenceColumn = new ColumnDefinition();
            referenceColumn.SetBinding(ColumnDefinition.WidthProperty, "ReferenceColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(referenceColumn);

            var orderIdHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            orderIdHeader.SetBinding(Label.TextProperty, "OrderIdColumnHeader");
            Grid.SetColumn(orderIdHeader, 0);
            orderIdHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("OrderIdColumnWidth", converter: gridLengthToBoolConverter));
            headerGrid.Children.Add(orderIdHeader);

            var ordernoHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            ordernoHeader.SetBinding(Label.TextProperty, "OrdernoColumnHeader");
            Grid.SetColumn(ordernoHeader, 1);
            ordernoHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("OrdernoColumnWidth", converter: gridLengthToBoolConverter));
            headerGrid.Children.Add(ordernoHeader);

            var suppliernameHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            suppliernameHeader.SetBinding(Label.TextProperty, "SuppliernameColumnHeader");
            Grid.SetColumn(suppliernameHeader, 2);
            suppliernameHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("SuppliernameColumnWidth", converter: gridLengthToBoolConverter));
            headerGrid.Children.Add(suppliernameHeader);

            var referenceHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
            referenceHeader.SetBinding(Label.TextProperty, "ReferenceColumnHeader");
            Grid.SetColumn(referenceHeader, 3);
            referenceHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ReferenceColumnWidth", converter: gridLengthToBoolConverter));
            headerGrid.Children.Add(referenceHeader);
            rootGrid.Children.Add(headerGrid);

            var headerSeparator = new BoxView { HeightRequest = 1, BackgroundColor = separatorColor };
            Grid.SetRow(headerSeparator, 2);
            rootGrid.Children.Add(headerSeparator);

            // Order list
            GoodsreceiptMenuCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
            Grid.SetRow(GoodsreceiptMenuCollectionView, 3);
            GoodsreceiptMenuCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            GoodsreceiptMenuCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            GoodsreceiptMenuCollectionView.ItemTemplate = new DataTemplate(LoadItemTemplate);
            rootGrid.Children.Add(GoodsreceiptMenuCollectionView);

            // Locked-by information
            var lockedBySeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = separatorColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            lockedBySeparator.SetBinding(VisualElement.IsVisibleProperty, "ShowLockedBy");
            Grid.SetRow(lockedBySeparator, 4);
            rootGrid.Children.Add(lockedBySeparator);

            var lockedByLabel = new Label { TextColor = Color.Red, Margin = new Thickness(5, 0, 5, 0) };
            lockedByLabel.SetBinding(Label.TextProperty, "LockedBy");
            lockedByLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowLockedBy");
            Grid.SetRow(lockedByLabel, 5);
            rootGrid.Children.Add(lockedByLabel);

            var toolbarSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = separatorColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(toolbarSeparator, 6);
            rootGrid.Children.Add(toolbarSeparator);

            // Toolbar
            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 7);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
            toolbar.Children.Add(backButton);

            var refreshButton = new BxToolbarItem();
            refreshButton.SetBinding(BxToolbarItem.TextProperty, "RefreshButtonText");
            refreshButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
            refreshButton.SetBinding(BxToolbarItem.CommandProperty, "RefreshCommand");
            AbsoluteLayout.SetLayoutBounds(refreshButton, new Rectangle(0.5, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(refreshButton, AbsoluteLayoutFlags.All);
            refreshButton.SetBinding(VisualElement.IsVisibleProperty, "ShowRefreshButton");
            refreshButton.SetBinding(BxToolbarItem.TextColorProperty, "RefreshButtonColor");
            refreshButton.SetBinding(BxToolbarItem.IconColorProperty, "RefreshButtonColor");
            toolbar.Children.Add(refreshButton);

            var selectOrderButton = new BxToolbarItem();
            selectOrderButton.SetBinding(BxToolbarItem.TextProperty, "SelectOrderButtonText");
            selectOrderButton.SetValue(BxToolbarItem.IconProperty, "fas-arrow-right");
            selectOrderButton.SetBinding(BxToolbarItem.CommandProperty, "SelectOrderCommand");
            AbsoluteLayout.SetLayoutBounds(selectOrderButton, new Rectangle(1, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(selectOrderButton, AbsoluteLayoutFlags.All);
            selectOrderButton.SetBinding(VisualElement.IsVisibleProperty, "ShowSelectOrderButton");
            toolbar.Children.Add(selectOrderButton);
            rootGrid.Children.Add(toolbar);

            // Parking menu
            var parkingMenu = new StackLayout
            {
                Padding = new Thickness(5),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            parkingMenu.SetBinding(VisualElement.IsVisibleProperty, "ShowParkingMenu");
            Grid.SetRowSpan(parkingMenu, 8);

            var parkOrderButton = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 50 };
            parkOrderButton.SetBinding(Button.TextProperty, "ParkOrderButtonText");
            parkOrderButton.SetBinding(Button.CommandProperty, "ParkOrderCommand");
            parkingMenu.Children.Add(parkOrderButton);

            var openOrderButton = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 50 };
            openOrderButton.SetBinding(Button.TextProperty, "OpenOrderButtonText");
            openOrderButton.SetBinding(Button.CommandProperty, "OpenOrderCommand");
            parkingMenu.Children.Add(openOrderButton);

            var releaseOrderButton = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 50 };
            releaseOrderButton.SetBinding(Button.TextProperty, "ReleaseOrderButtonText");
            releaseOrderButton.SetBinding(Button.CommandProperty, "ReleaseOrderCommand");
            parkingMenu.Children.Add(releaseOrderButton);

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
            rootGrid.Children.Add(parkingMenu);

            // Loading overlay
            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 8);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            rootGrid.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 8);
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            rootGrid.Children.Add(loadingIndicator);

            Content = rootGrid;
        }
    }
}
