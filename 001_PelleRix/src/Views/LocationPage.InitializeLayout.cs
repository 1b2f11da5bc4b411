/*
 * Builds LocationPage's whole visual tree in code: a nine-row, four-column grid holding mode tabs,
 * a search bar, a location label, a quantity entry, bound column headers, the XAML-declared
 * LocationCollectionView, a toolbar and a loading overlay. Every control binds by property-name
 * string to the page's BindingContext, so each string must match a view-model property exactly or
 * the binding silently does nothing. LocationCollectionView is moved out of the page's previous
 * Content into GridMain, and GridMain becomes Content only as the last step, after the whole tree
 * is assembled.
 */
using PelleRix.Controls;
using PelleRix.ViewModels;
using Prism.Mvvm;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class LocationPage : BxContentPage
    {
        /// <summary>
        /// Root grid of the page, assigned to Content at the end of InitializeLayout; the fields
        /// below keep references to controls that locals would otherwise lose once the method
        /// returns.
        /// </summary>
        private BxGrid GridMain;
        private Label ProductModeButton;
        private Label BatchModeButton;
        private Label QuantityHeader;
        private BxEntry Quantity;

        /// <summary>
        /// Builds the page in code around the XAML's LocationCollectionView (its row template);
        /// row indexes 0-8 must match the nine row definitions.
        /// </summary>
        private void InitializeLayout()
        {
            Resources = new ResourceDictionary
            {
                { "StringToColorConverter", new StringToColorConverter() },
                { "DoubleToStringConverter", new DoubleToStringConverter() },
                { "GridLengthToBoolConverter", new GridLengthToBoolConverter() },
                { "DateTimeToStringConverter", new DateTimeToStringConverter() }
            };
            // Prism's ViewModelLocator resolves the view model by naming convention and sets it as
            // BindingContext, which is what every string-path SetBinding below resolves against.
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            // On iOS this pads the content away from the notch and home-indicator areas; other
            // platforms ignore the setting.
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            // Fetched once here so the local AddHeaderColumn function can capture it instead of
            // looking it up on every call.
            var gridLengthToBoolConverter = (IValueConverter)Resources["GridLengthToBoolConverter"];

            GridMain = new BxGrid { RowSpacing = 0 };
            // Row map: 0 mode tabs, 1 search, 2 location, 3 quantity, 4 column headers, 5 one-unit
            // separator, 6 the star-sized list that takes all leftover height, 7 one-unit
            // separator, 8 the 59-unit toolbar. Auto rows collapse to zero when their content is
            // hidden.
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });

            // Columns 0 and 2 take their width from OverviewHeaderWidth, while 1 and 3 share the
            // remaining space. Only row 3 places controls in single columns (0 and 1); every other
            // child spans all four.
            var firstOverviewColumn = new ColumnDefinition();
            firstOverviewColumn.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(firstOverviewColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var secondOverviewColumn = new ColumnDefinition();
            secondOverviewColumn.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(secondOverviewColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Product / batch mode selection
            var modeGrid = new BxGrid
            {
                Padding = new Thickness(5, 0, 5, 0),
                ColumnSpacing = 0
            };
            // Placed in row 0 across all four main columns; its own two star columns split the
            // width equally between the product tab in column 0 and the batch tab in column 1.
            Grid.SetRow(modeGrid, 0);
            Grid.SetColumnSpan(modeGrid, 4);
            modeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            modeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            modeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var productModeStack = new StackLayout();
            // Visibility is bound on the stack as well as on its label and underline, so the whole
            // tab, including its tap area, disappears when ShowProductModeButton is false.
            productModeStack.SetBinding(VisualElement.IsVisibleProperty, "ShowProductModeButton");
            Grid.SetRow(productModeStack, 0);
            Grid.SetColumn(productModeStack, 0);
            // The recognizer sits on the stack rather than the label, so a tap on the label or its
            // underline both run SelectProductModeCommand.
            var productModeTap = new TapGestureRecognizer();
            productModeTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectProductModeCommand");
            productModeStack.GestureRecognizers.Add(productModeTap);
            ProductModeButton = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            ProductModeButton.SetBinding(Label.TextProperty, "ProductModeButtonText");
            ProductModeButton.SetBinding(VisualElement.IsVisibleProperty, "ShowProductModeButton");
            productModeStack.Children.Add(ProductModeButton);
            // Two-unit underline beneath the tab text; its colour comes from ProductModeLineColor
            // in the view model.
            var productModeLine = new BoxView
            {
                HeightRequest = 2,
                Margin = new Thickness(5, 0, 5, 0)
            };
            productModeLine.SetBinding(VisualElement.BackgroundColorProperty, "ProductModeLineColor");
            productModeLine.SetBinding(VisualElement.IsVisibleProperty, "ShowProductModeButton");
            productModeStack.Children.Add(productModeLine);
            modeGrid.Children.Add(productModeStack);

            // Mirrors the product tab in column 1, bound to the batch-named properties and
            // SelectBatchModeCommand.
            var batchModeStack = new StackLayout();
            batchModeStack.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchModeButton");
            Grid.SetRow(batchModeStack, 0);
            Grid.SetColumn(batchModeStack, 1);
            var batchModeTap = new TapGestureRecognizer();
            batchModeTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectBatchModeCommand");
            batchModeStack.GestureRecognizers.Add(batchModeTap);
            BatchModeButton = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            BatchModeButton.SetBinding(Label.TextProperty, "BatchModeButtonText");
            BatchModeButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchModeButton");
            batchModeStack.Children.Add(BatchModeButton);
            var batchModeLine = new BoxView
            {
                HeightRequest = 2,
                Margin = new Thickness(5, 0, 5, 0)
            };
            batchModeLine.SetBinding(VisualElement.BackgroundColorProperty, "BatchModeLineColor");
            batchModeLine.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchModeButton");
            batchModeStack.Children.Add(batchModeLine);
            modeGrid.Children.Add(batchModeStack);
            GridMain.Children.Add(modeGrid);

            // Search
            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                FontSize = 15
            };
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchPlaceholder");
            Grid.SetRow(searchBar, 1);
            Grid.SetColumnSpan(searchBar, 4);
            // TwoWay, so the focus flag can flow from the view model into the control and back
            // again.
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            searchBar.SetBinding(VisualElement.IsVisibleProperty, "ShowSearch");
            GridMain.Children.Add(searchBar);

            // Location
            var locationLabel = new Label
            {
                FontSize = 17,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            locationLabel.SetBinding(Label.TextProperty, "Location");
            locationLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowLocation");
            Grid.SetRow(locationLabel, 2);
            Grid.SetColumnSpan(locationLabel, 4);
            GridMain.Children.Add(locationLabel);

            // Quantity
            QuantityHeader = new Label { Margin = new Thickness(5, 0, 0, 0) };
            QuantityHeader.SetBinding(Label.TextProperty, "QuantityHeader");
            QuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(QuantityHeader, 3);
            Grid.SetColumn(QuantityHeader, 0);
            GridMain.Children.Add(QuantityHeader);

            Quantity = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric
            };
            // Entry.Text is a string bound to Quantity; the Numeric keyboard only changes the
            // on-screen keyboard and does not restrict what text reaches the binding.
            Quantity.SetBinding(Entry.TextProperty, "Quantity");
            Quantity.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetRow(Quantity, 3);
            Grid.SetColumn(Quantity, 1);
            Quantity.SetBinding(BxEntry.SetFocusProperty, "QuantityFocused", BindingMode.TwoWay);
            // Bound command for BxEntry's unfocused event, alongside the two-way focus flag above.
            Quantity.SetBinding(BxEntry.UnfocusedCommandProperty, "QuantityUnfocusedCommand");
            GridMain.Children.Add(Quantity);

            // Column headers
            var headerGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(headerGrid, 4);
            Grid.SetColumnSpan(headerGrid, 4);
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Each call appends one ColumnDefinition, so calls must run in column order with
            // column equal to the number of definitions already added; for example, the sixth call
            // passes 5 and creates the sixth definition. The width binding is TwoWay. Header
            // visibility reads the same width path through the GridLength-to-bool converter.
            void AddHeaderColumn(int column, string headerPath, string widthPath, bool alignEnd)
            {
                var columnDefinition = new ColumnDefinition();
                columnDefinition.SetBinding(ColumnDefinition.WidthProperty, widthPath, BindingMode.TwoWay);
                headerGrid.ColumnDefinitions.Add(columnDefinition);

                var header = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                // Only the three quantity columns (5, 6, 7) pass true, which right-aligns their
                // header text.
                if (alignEnd)
                {
                    header.HorizontalOptions = LayoutOptions.End;
                }
                header.SetBinding(Label.TextProperty, headerPath);
                Grid.SetColumn(header, column);
                header.SetBinding(VisualElement.IsVisibleProperty, widthPath, converter: gridLengthToBoolConverter);
                headerGrid.Children.Add(header);
            }

            // Eight header columns, indexes 0 to 7; the width path for each column controls both
            // its size and whether its header is shown.
            AddHeaderColumn(0, "ProductnoColumnHeader", "ProductnoColumnWidth", false);
            AddHeaderColumn(1, "ProductnameColumnHeader", "ProductnameColumnWidth", false);
            AddHeaderColumn(2, "BatchnoColumnHeader", "BatchnoColumnWidth", false);
            AddHeaderColumn(3, "BatchidColumnHeader", "BatchidColumnWidth", false);
            AddHeaderColumn(4, "ExpiryDateColumnHeader", "ExpiryDateColumnWidth", false);
            AddHeaderColumn(5, "StockQuantityColumnHeader", "StockQuantityColumnWidth", true);
            AddHeaderColumn(6, "PoQuantityColumnHeader", "PoQuantityColumnWidth", true);
            AddHeaderColumn(7, "ReservedQuantityColumnHeader", "ReservedQuantityColumnWidth", true);
            GridMain.Children.Add(headerGrid);

            // Drawn in row 5, whose fixed height of 1 matches the HeightRequest.
            var topSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            Grid.SetRow(topSeparator, 5);
            Grid.SetColumnSpan(topSeparator, 4);
            GridMain.Children.Add(topSeparator);

            // Locations
            Content = null;
            // Content was cleared just above, which detaches whatever the XAML placed on the page
            // before LocationCollectionView is given a place in GridMain's row 6.
            LocationCollectionView.SelectionMode = SelectionMode.Single;
            Grid.SetRow(LocationCollectionView, 6);
            Grid.SetColumnSpan(LocationCollectionView, 4);
            LocationCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            // Single selection with a TwoWay SelectedItem binding, so taps update the view model
            // and the view model can also set or clear the highlighted row.
            LocationCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            GridMain.Children.Add(LocationCollectionView);

            var bottomSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            Grid.SetRow(bottomSeparator, 7);
            Grid.SetColumnSpan(bottomSeparator, 4);
            GridMain.Children.Add(bottomSeparator);

            // Toolbar
            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            // Placed in row 8, whose fixed 59-unit height matches this layout's HeightRequest.
            Grid.SetRow(toolbar, 8);
            Grid.SetColumnSpan(toolbar, 4);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            // With AbsoluteLayoutFlags.All, the bounds are proportions of the toolbar, and x is
            // placed at (parentWidth − childWidth) × x. For a 400-unit toolbar, the back button is
            // 80 wide at 0, the centre block 240 wide at (400−240)×0.5 = 80, and the new-location
            // button 80 wide at (400−80)×1 = 320.
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(backButton);

            var centerButtons = new BxFlexLayout
            {
                JustifyContent = FlexJustify.SpaceEvenly,
                Padding = new Thickness(0)
            };
            // The middle 60 percent of the toolbar; SpaceEvenly spreads the 59-unit-wide buttons
            // inside it with equal gaps.
            AbsoluteLayout.SetLayoutBounds(centerButtons, new Rectangle(0.5, 0, 0.6, 1));
            AbsoluteLayout.SetLayoutFlags(centerButtons, AbsoluteLayoutFlags.All);

            var printLabelButton = new BxToolbarItem
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 59
            };
            printLabelButton.SetBinding(BxToolbarItem.TextProperty, "PrintLabelButtonText");
            printLabelButton.SetValue(BxToolbarItem.IconProperty, "fas-print");
            printLabelButton.SetBinding(BxToolbarItem.CommandProperty, "PrintLabelCommand");
            printLabelButton.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLabelButton");
            // Icon and text colour share one view-model property, so the two always change
            // together.
            printLabelButton.SetBinding(BxToolbarItem.IconColorProperty, "PrintLabelButtonColor");
            printLabelButton.SetBinding(BxToolbarItem.TextColorProperty, "PrintLabelButtonColor");
            centerButtons.Children.Add(printLabelButton);

            var newGtinButton = new BxToolbarItem
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 59
            };
            newGtinButton.SetBinding(BxToolbarItem.TextProperty, "NewGtinButtonText");
            newGtinButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
            newGtinButton.SetBinding(BxToolbarItem.CommandProperty, "NewGtinCommand");
            newGtinButton.SetBinding(VisualElement.IsVisibleProperty, "ShowNewGtinButton");
            newGtinButton.SetBinding(BxToolbarItem.IconColorProperty, "NewGtinButtonColor");
            newGtinButton.SetBinding(BxToolbarItem.TextColorProperty, "NewGtinButtonColor");
            centerButtons.Children.Add(newGtinButton);

            var changeAllLocationsButton = new BxToolbarItem
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 59
            };
            changeAllLocationsButton.SetBinding(BxToolbarItem.TextProperty, "ChangeAllLocationsButtonText");
            changeAllLocationsButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
            changeAllLocationsButton.SetBinding(BxToolbarItem.CommandProperty, "ChangeAllLocationsCommand");
            changeAllLocationsButton.SetBinding(VisualElement.IsVisibleProperty, "ShowChangeAllLocationsButton");
            changeAllLocationsButton.SetBinding(BxToolbarItem.IconColorProperty, "ChangeAllLocationsButtonColor");
            changeAllLocationsButton.SetBinding(BxToolbarItem.TextColorProperty, "ChangeAllLocationsButtonColor");
            centerButtons.Children.Add(changeAllLocationsButton);
            toolbar.Children.Add(centerButtons);

            var newLocationButton = new BxToolbarItem();
            newLocationButton.SetBinding(BxToolbarItem.TextProperty, "NewLocationButtonText");
            newLocationButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
            newLocationButton.SetBinding(BxToolbarItem.CommandProperty, "NewLocationCommand");
            newLocationButton.SetBinding(VisualElement.IsVisibleProperty, "ShowNewLocationButton");
            // Proportional x of 1 pins the button to the right edge for any toolbar width.
            AbsoluteLayout.SetLayoutBounds(newLocationButton, new Rectangle(1, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(newLocationButton, AbsoluteLayoutFlags.All);
            newLocationButton.SetBinding(BxToolbarItem.IconColorProperty, "NewLocationButtonColor");
            newLocationButton.SetBinding(BxToolbarItem.TextColorProperty, "NewLocationButtonColor");
            toolbar.Children.Add(newLocationButton);
            GridMain.Children.Add(toolbar);

            // Loading overlay
            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Spans all nine rows and four columns. Because it is added after the other children,
            // it is drawn above them, dimming the page at half opacity while IsLoading is true.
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
            // Visibility and spinning are both bound to IsLoading, so the indicator appears and
            // animates only while loading.
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(loadingIndicator);

            // Set last so the page receives a fully built tree with LocationCollectionView already
            // placed in row 6.
            Content = GridMain;
        }
    }
}
