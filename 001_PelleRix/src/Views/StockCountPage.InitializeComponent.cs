/*
 * Builds the stock count page's layout in code, bound to view-model properties.
 */
using PelleRix.Controls;
using Plugin.Iconize;
using Prism.Mvvm;
using Xamarin.Forms;

namespace PelleRix.Views
{
    public partial class StockCountPage : BxContentPage
    {
        /// <summary>
        /// Controls sharing a grid cell rely on visibility bindings to pick one.
        /// </summary>
        private void InitializeComponent()
        {
            var doubleToStringConverter = new DoubleToStringConverter();
            var stringToColorConverter = new StringToColorConverter();
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            var dateTimeToStringConverter = new DateTimeToStringConverter();

            var resources = new ResourceDictionary();
            resources.Add("DoubleToStringConverter", doubleToStringConverter);
            resources.Add("StringToColorConverter", stringToColorConverter);
            resources.Add("GridLengthToBoolConverter", gridLengthToBoolConverter);
            resources.Add("DateTimeToStringConverter", dateTimeToStringConverter);

            ViewModelLocator.SetAutowireViewModel(this, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            Resources = resources;

            GridMain = new BxGrid { RowSpacing = 0d };
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });

            var headerColumn0 = new ColumnDefinition();
            headerColumn0.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(headerColumn0);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var headerColumn2 = new ColumnDefinition();
            headerColumn2.SetBinding(ColumnDefinition.WidthProperty, "OverviewHeaderWidth");
            GridMain.ColumnDefinitions.Add(headerColumn2);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Product information
            var productnoLabel = new Label();
            productnoLabel.SetBinding(Label.TextProperty, "Productno");
            productnoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductno");
            productnoLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            Grid.SetRow(productnoLabel, 0);
            Grid.SetColumnSpan(productnoLabel, 4);
            GridMain.Children.Add(productnoLabel);

            var productnameLabel = new Label();
            productnameLabel.SetBinding(Label.TextProperty, "Productname");
            productnameLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductname");
            productnameLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            Grid.SetRow(productnameLabel, 0);
            Grid.SetColumnSpan(productnameLabel, 4);
            GridMain.Children.Add(productnameLabel);

            var productInfoLabel = new Label();
            productInfoLabel.SetBinding(Label.TextProperty, "ProductInfo");
            productInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductInfo");
            productInfoLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            Grid.SetRow(productInfoLabel, 0);
            Grid.SetColumnSpan(productInfoLabel, 4);
            GridMain.Children.Add(productInfoLabel);

            // Search
            var searchBar = new BxSearchBar();
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            Grid.SetRow(searchBar, 1);
            Grid.SetColumnSpan(searchBar, 4);
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, new Binding("SearchFocused", BindingMode.TwoWay));
            searchBar.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchBar.Margin = new Thickness(0d);
            searchBar.FontSize = 15d;
            GridMain.Children.Add(searchBar);

            // Quantity
            var quantityHeader = new Label();
            quantityHeader.SetBinding(Label.TextProperty, "QuantityHeader");
            quantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetColumn(quantityHeader, 0);
            Grid.SetRow(quantityHeader, 2);
            quantityHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(quantityHeader);

            var quantityEntry = new BxEntry();
            quantityEntry.SetBinding(Entry.TextProperty, "Quantity");
            quantityEntry.SetBinding(VisualElement.IsVisibleProperty, "ShowQuantity");
            Grid.SetColumn(quantityEntry, 1);
            Grid.SetRow(quantityEntry, 2);
            quantityEntry.Margin = new Thickness(0d, 0d, 5d, 0d);
            quantityEntry.SetBinding(BxEntry.SetFocusProperty, new Binding("QuantityFocused", BindingMode.TwoWay));
            quantityEntry.SetBinding(BxEntry.UnfocusedCommandProperty, "QuantityUnfocusedCommand");
            quantityEntry.SetBinding(Entry.PlaceholderProperty, "QuantityPlaceholder");
            quantityEntry.SetBinding(VisualElement.IsEnabledProperty, "QuantityEnabled");
            quantityEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            quantityEntry.Keyboard = Keyboard.Numeric;
            GridMain.Children.Add(quantityEntry);

            // Unit
            var unitHeader = new Label();
            unitHeader.SetBinding(Label.TextProperty, "UnitHeader");
            unitHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowUnit");
            Grid.SetColumn(unitHeader, 2);
            Grid.SetRow(unitHeader, 2);
            unitHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(unitHeader);

            var unitLabel = new BxIconLabel();
            unitLabel.SetBinding(BxIconLabel.TextProperty, "Unitname");
            Grid.SetRow(unitLabel, 2);
            Grid.SetColumn(unitLabel, 3);
            unitLabel.Padding = new Thickness(0d, 0d, 5d, 0d);
            unitLabel.SetBinding(BxIconLabel.ShowIconProperty, "UnitSelectionEnabled");
            unitLabel.Icon = "far-ellipsis-v";
            unitLabel.SetBinding(BxIconLabel.CommandProperty, "SelectUnitCommand");
            unitLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowUnit");
            GridMain.Children.Add(unitLabel);

            // Scan quantity
            var scanQuantityHeader = new BxHeaderLabel();
            scanQuantityHeader.SetBinding(Label.TextProperty, "ScanQuantityHeader");
            scanQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowScanQuantitySelection");
            Grid.SetRow(scanQuantityHeader, 2);
            Grid.SetColumn(scanQuantityHeader, 2);
            scanQuantityHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(scanQuantityHeader);

            var scanQuantityLabel = new BxIconLabel();
            scanQuantityLabel.SetBinding(BxIconLabel.TextProperty, "ScanQuantity");
            scanQuantityLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowScanQuantitySelection");
            Grid.SetRow(scanQuantityLabel, 2);
            Grid.SetColumn(scanQuantityLabel, 3);
            scanQuantityLabel.Padding = new Thickness(0d, 0d, 5d, 0d);
            scanQuantityLabel.Icon = "far-ellipsis-v";
            scanQuantityLabel.SetBinding(BxIconLabel.CommandProperty, "SelectScanQuantityCommand");
            scanQuantityLabel.SetValue(BxIconLabel.ShowIconProperty, true);
            GridMain.Children.Add(scanQuantityLabel);

            // Location entry
            var locationEntryHeader = new Label();
            locationEntryHeader.SetBinding(Label.TextProperty, "LocationHeader");
            locationEntryHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");
            Grid.SetRow(locationEntryHeader, 3);
            Grid.SetColumn(locationEntryHeader, 0);
            locationEntryHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(locationEntryHeader);

            var locationStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(locationStack, 3);
            Grid.SetColumn(locationStack, 1);
            Grid.SetColumnSpan(locationStack, 3);
            locationStack.Margin = new Thickness(0d, 0d, 5d, 0d);
            locationStack.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");
            locationStack.VerticalOptions = LayoutOptions.FillAndExpand;

            var locationEntry = new BxEntry();
            locationEntry.SetBinding(Entry.TextProperty, "Location");
            locationEntry.SetBinding(BxEntry.UnfocusedCommandProperty, "LocationUnfocusedCommand");
            locationEntry.SetBinding(BxEntry.SetFocusProperty, new Binding("LocationFocused", BindingMode.TwoWay));
            locationEntry.SetBinding(BxEntry.SetUnfocusedProperty, new Binding("UnfocusLocation", BindingMode.TwoWay));
            locationEntry.SetBinding(BxEntry.FocusedCommandProperty, "SelectLocationCommand");
            locationEntry.SetBinding(Entry.PlaceholderProperty, "LocationPlaceholder");
            locationEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            locationEntry.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationEntry");
            locationEntry.SetBinding(VisualElement.IsEnabledProperty, "LocationEnabled");
            locationStack.Children.Add(locationEntry);

            var locationLockIcon = new IconImage();
            locationLockIcon.SetBinding(IconImage.IconProperty, "LocationLockIcon");
            locationLockIcon.SetValue(IconImage.IconColorProperty, Color.FromRgb(26, 35, 126));
            locationLockIcon.HeightRequest = 30d;
            locationLockIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationLock");
            var locationLockTap = new TapGestureRecognizer();
            locationLockTap.SetBinding(TapGestureRecognizer.CommandProperty, "LocationLockCommand");
            locationLockIcon.GestureRecognizers.Add(locationLockTap);
            locationStack.Children.Add(locationLockIcon);
            GridMain.Children.Add(locationStack);

            // Location label
            LocationLabelHeader = new BxHeaderLabel();
            LocationLabelHeader.SetBinding(Label.TextProperty, "LocationHeader");
            LocationLabelHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationLabel");
            Grid.SetRow(LocationLabelHeader, 3);
            Grid.SetColumn(LocationLabelHeader, 0);
            LocationLabelHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(LocationLabelHeader);

            LocationLabel = new Label();
            LocationLabel.SetBinding(Label.TextProperty, "Location");
            LocationLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowLocationLabel");
            Grid.SetRow(LocationLabel, 3);
            Grid.SetColumn(LocationLabel, 1);
            Grid.SetColumnSpan(LocationLabel, 3);
            LocationLabel.Margin = new Thickness(0d, 0d, 5d, 0d);
            GridMain.Children.Add(LocationLabel);

            // Batch number label
            BatchnoHeader = new BxHeaderLabel();
            BatchnoHeader.SetBinding(Label.TextProperty, "BatchnoHeader");
            BatchnoHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchnoLabel");
            Grid.SetRow(BatchnoHeader, 4);
            Grid.SetColumn(BatchnoHeader, 0);
            BatchnoHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(BatchnoHeader);

            Batchno = new Label();
            Batchno.SetBinding(Label.TextProperty, "Batchno");
            Batchno.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchnoLabel");
            Grid.SetRow(Batchno, 4);
            Grid.SetColumn(Batchno, 1);
            Batchno.Margin = new Thickness(0d, 0d, 5d, 0d);
            GridMain.Children.Add(Batchno);

            // Batch number entry
            BatchnoEntryHeader = new BxHeaderLabel();
            BatchnoEntryHeader.SetBinding(Label.TextProperty, "BatchnoHeader");
            BatchnoEntryHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchnoEntry");
            Grid.SetRow(BatchnoEntryHeader, 4);
            Grid.SetColumn(BatchnoEntryHeader, 0);
            BatchnoEntryHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(BatchnoEntryHeader);

            BatchnoEntry = new BxEntry();
            BatchnoEntry.SetBinding(Entry.TextProperty, "Batchno");
            BatchnoEntry.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchnoEntry");
            Grid.SetRow(BatchnoEntry, 4);
            Grid.SetColumn(BatchnoEntry, 1);
            BatchnoEntry.Margin = new Thickness(0d, 0d, 5d, 0d);
            BatchnoEntry.SetBinding(BxEntry.UnfocusedCommandProperty, "BatchnoUnfocusedCommand");
            GridMain.Children.Add(BatchnoEntry);

            // Expiry date picker
            ExpiryDateHeader = new BxHeaderLabel();
            ExpiryDateHeader.SetBinding(Label.TextProperty, "ExpiryDateHeader");
            Grid.SetRow(ExpiryDateHeader, 4);
            Grid.SetColumn(ExpiryDateHeader, 2);
            ExpiryDateHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDate");
            ExpiryDateHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(ExpiryDateHeader);

            ExpiryDate = new BxDatePicker();
            ExpiryDate.SetBinding(BxDatePicker.NullableDateProperty, "ExpiryDate");
            Grid.SetRow(ExpiryDate, 4);
            Grid.SetColumn(ExpiryDate, 3);
            ExpiryDate.Margin = new Thickness(0d, 0d, 5d, 0d);
            ExpiryDate.SetBinding(BxDatePicker.UnfocusedCommandProperty, "ExpiryDateUnfocusedCommand");
            ExpiryDate.SetBinding(DatePicker.FormatProperty, "DatePickerFormat");
            ExpiryDate.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDate");
            ExpiryDate.SetBinding(VisualElement.IsEnabledProperty, "ExpiryDateEnabled");
            GridMain.Children.Add(ExpiryDate);

            // Expiry date label
            ExpiryDateLabelHeader = new BxHeaderLabel();
            ExpiryDateLabelHeader.SetBinding(Label.TextProperty, "ExpiryDateHeader");
            Grid.SetRow(ExpiryDateLabelHeader, 4);
            Grid.SetColumn(ExpiryDateLabelHeader, 2);
            ExpiryDateLabelHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDateLabel");
            ExpiryDateLabelHeader.Margin = new Thickness(5d, 0d, 0d, 0d);
            GridMain.Children.Add(ExpiryDateLabelHeader);

            ExpiryDateLabel = new Label();
            ExpiryDateLabel.SetBinding(Label.TextProperty, new Binding("ExpiryDate", converter: dateTimeToStringConverter));
            Grid.SetRow(ExpiryDateLabel, 4);
            Grid.SetColumn(ExpiryDateLabel, 3);
            ExpiryDateLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowExpiryDateLabel");
            ExpiryDateLabel.Margin = new Thickness(0d, 0d, 5d, 0d);
            GridMain.Children.Add(ExpiryDateLabel);

            // Column headers of the list
            var columnHeaderGrid = new BxGrid();
            Grid.SetColumnSpan(columnHeaderGrid, 4);
            Grid.SetRow(columnHeaderGrid, 5);
            columnHeaderGrid.Padding = new Thickness(5d, 0d, 5d, 0d);
            columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var locationColumn = new ColumnDefinition();
            locationColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("LocationColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(locationColumn);
            var productnoColumn = new ColumnDefinition();
            productnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnoColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(productnoColumn);
            var productnameColumn = new ColumnDefinition();
            productnameColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnameColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(productnameColumn);
            var batchnoColumn = new ColumnDefinition();
            batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchnoColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(batchnoColumn);
            var quantityColumn = new ColumnDefinition();
            quantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("QuantityColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(quantityColumn);
            var unitColumn = new ColumnDefinition();
            unitColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UnitColumnWidth", BindingMode.TwoWay));
            columnHeaderGrid.ColumnDefinitions.Add(unitColumn);

            var locationColumnHeader = new Label();
            locationColumnHeader.SetBinding(Label.TextProperty, "LocationColumnHeader");
            Grid.SetColumn(locationColumnHeader, 0);
            locationColumnHeader.FontAttributes = FontAttributes.Bold;
            locationColumnHeader.VerticalOptions = LayoutOptions.End;
            locationColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("LocationColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(locationColumnHeader);

            var productnoColumnHeader = new Label();
            productnoColumnHeader.SetBinding(Label.TextProperty, "ProductnoColumnHeader");
            Grid.SetColumn(productnoColumnHeader, 1);
            productnoColumnHeader.FontAttributes = FontAttributes.Bold;
            productnoColumnHeader.VerticalOptions = LayoutOptions.End;
            productnoColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductnoColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(productnoColumnHeader);

            var productnameColumnHeader = new Label();
            productnameColumnHeader.SetBinding(Label.TextProperty, "ProductnameColumnHeader");
            Grid.SetColumn(productnameColumnHeader, 2);
            productnameColumnHeader.FontAttributes = FontAttributes.Bold;
            productnameColumnHeader.VerticalOptions = LayoutOptions.End;
            productnameColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductnameColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(productnameColumnHeader);

            var batchnoColumnHeader = new Label();
            batchnoColumnHeader.SetBinding(Label.TextProperty, "BatchnoColumnHeader");
            Grid.SetColumn(batchnoColumnHeader, 3);
            batchnoColumnHeader.FontAttributes = FontAttributes.Bold;
            batchnoColumnHeader.VerticalOptions = LayoutOptions.End;
            batchnoColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("BatchnoColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(batchnoColumnHeader);

            var quantityColumnHeader = new Label();
            quantityColumnHeader.SetBinding(Label.TextProperty, "QuantityColumnHeader");
            Grid.SetColumn(quantityColumnHeader, 4);
            quantityColumnHeader.FontAttributes = FontAttributes.Bold;
            quantityColumnHeader.VerticalOptions = LayoutOptions.End;
            quantityColumnHeader.HorizontalOptions = LayoutOptions.End;
            quantityColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("QuantityColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(quantityColumnHeader);

            var unitColumnHeader = new Label();
            unitColumnHeader.SetBinding(Label.TextProperty, "UnitColumnHeader");
            Grid.SetColumn(unitColumnHeader, 5);
            unitColumnHeader.FontAttributes = FontAttributes.Bold;
            unitColumnHeader.VerticalOptions = LayoutOptions.End;
            unitColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("UnitColumnWidth", converter: gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(unitColumnHeader);

            GridMain.Children.Add(columnHeaderGrid);

            var topLine = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = Color.FromRgb(189, 189, 189)
            };
            Grid.SetRow(topLine, 6);
            Grid.SetColumnSpan(topLine, 4);
            GridMain.Children.Add(topLine);

            // Counted lines
            StockCountCollectionView = new CollectionView();
            Grid.SetRow(StockCountCollectionView, 7);
            Grid.SetColumnSpan(StockCountCollectionView, 4);
            StockCountCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            StockCountCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedItem", BindingMode.TwoWay));
            StockCountCollectionView.SelectionMode = SelectionMode.Single;
            var lineTemplate = new DataTemplate();
            var lineTemplateLoader = new StockCountLineTemplateLoader();
            lineTemplateLoader.parentValues = new object[] { lineTemplate, StockCountCollectionView, GridMain, this };
            lineTemplateLoader.root = this;
            ((Xamarin.Forms.Internals.IDataTemplate)lineTemplate).LoadTemplate = lineTemplateLoader.LoadDataTemplate;
            StockCountCollectionView.ItemTemplate = lineTemplate;
            GridMain.Children.Add(StockCountCollectionView);
            // The line template finds the list by this name, to bind its tap, long press and widths to the view model.
            var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("StockCountCollectionView", StockCountCollectionView);

            var bottomLine = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = Color.FromRgb(189, 189, 189)
            };
            Grid.SetRow(bottomLine, 8);
            Grid.SetColumnSpan(bottomLine, 4);
            GridMain.Children.Add(bottomLine);

            // Footer actions
            var footerActions = new AbsoluteLayout { HeightRequest = 59d };
            Grid.SetRow(footerActions, 9);
            Grid.SetColumnSpan(footerActions, 4);

            var btnBack = new BxToolbarItem();
            btnBack.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            btnBack.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            btnBack.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(btnBack, new Rectangle(0d, 0d, 0.2d, 1d));
            AbsoluteLayout.SetLayoutFlags(btnBack, AbsoluteLayoutFlags.All);
            btnBack.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
            footerActions.Children.Add(btnBack);

            var buttons = new BxFlexLayout();
            buttons.JustifyContent = FlexJustify.SpaceEvenly;
            AbsoluteLayout.SetLayoutBounds(buttons, new Rectangle(0.5d, 0d, 0.67d, 1d));
            AbsoluteLayout.SetLayoutFlags(buttons, AbsoluteLayoutFlags.All);
            buttons.Padding = new Thickness(0d);

            var btnDeleteLine = new BxToolbarItem();
            btnDeleteLine.SetBinding(BxToolbarItem.TextProperty, "DeleteLineButtonText");
            btnDeleteLine.SetValue(BxToolbarItem.IconProperty, "far-trash-alt");
            btnDeleteLine.SetBinding(BxToolbarItem.CommandProperty, "DeleteLineCommand");
            btnDeleteLine.WidthRequest = 59d;
            btnDeleteLine.SetBinding(VisualElement.IsVisibleProperty, "ShowDeleteLineButton");
            btnDeleteLine.SetBinding(BxToolbarItem.IconColorProperty, "DeleteLineButtonColor");
            btnDeleteLine.SetBinding(BxToolbarItem.TextColorProperty, "DeleteLineButtonColor");
            buttons.Children.Add(btnDeleteLine);

            var btnMore = new BxToolbarItem();
            btnMore.SetBinding(BxToolbarItem.TextProperty, "MoreButtonText");
            btnMore.SetValue(BxToolbarItem.IconProperty, "fas-bars");
            btnMore.SetBinding(BxToolbarItem.CommandProperty, "MoreCommand");
            btnMore.WidthRequest = 59d;
            btnMore.SetBinding(VisualElement.IsVisibleProperty, "ShowMoreButton");
            buttons.Children.Add(btnMore);

            var btnPrint = new BxToolbarItem();
            btnPrint.SetBinding(BxToolbarItem.TextProperty, "PrintLineButtonText");
            btnPrint.SetValue(BxToolbarItem.IconProperty, "fas-print");
            btnPrint.SetBinding(BxToolbarItem.CommandProperty, "PrintLineCommand");
            btnPrint.WidthRequest = 59d;
            btnPrint.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
            btnPrint.SetBinding(BxToolbarItem.IconColorProperty, "PrintLineButtonColor");
            btnPrint.SetBinding(BxToolbarItem.TextColorProperty, "PrintLineButtonColor");
            buttons.Children.Add(btnPrint);

            var btnBatch = new BxToolbarItem();
            btnBatch.SetBinding(BxToolbarItem.TextProperty, "BatchButtonText");
            btnBatch.SetValue(BxToolbarItem.IconProperty, "fas-hashtag");
            btnBatch.SetBinding(BxToolbarItem.CommandProperty, "BatchCommand");
            btnBatch.WidthRequest = 59d;
            btnBatch.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchButton");
            buttons.Children.Add(btnBatch);

            footerActions.Children.Add(buttons);

            var btnSend = new BxToolbarItem();
            btnSend.SetBinding(BxToolbarItem.TextProperty, "SendButtonText");
            btnSend.SetValue(BxToolbarItem.IconProperty, "far-paper-plane");
            btnSend.SetBinding(BxToolbarItem.CommandProperty, "SendCommand");
            AbsoluteLayout.SetLayoutBounds(btnSend, new Rectangle(1d, 0d, 0.2d, 1d));
            AbsoluteLayout.SetLayoutFlags(btnSend, AbsoluteLayoutFlags.All);
            btnSend.SetBinding(VisualElement.IsVisibleProperty, "ShowSendButton");
            btnSend.SetBinding(BxToolbarItem.TextColorProperty, "SendButtonColor");
            btnSend.SetBinding(BxToolbarItem.IconColorProperty, "SendButtonColor");
            footerActions.Children.Add(btnSend);

            GridMain.Children.Add(footerActions);

            // Loading overlay
            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromRgb(17, 17, 17),
                Opacity = 0.5d,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 10);
            Grid.SetColumnSpan(loadingOverlay, 4);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            GridMain.Children.Add(loadingOverlay);

            var spinner = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(spinner, 10);
            Grid.SetColumnSpan(spinner, 4);
            spinner.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            spinner.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(spinner);

            Content = GridMain;
        }
    }
}
