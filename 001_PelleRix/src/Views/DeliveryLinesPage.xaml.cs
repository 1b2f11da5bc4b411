/*
 * Builds the delivery lines page in code as a nine-row, four-column grid whose labels, column
 * header grid, list, toolbar and loading overlay all bind by property path to the view model that
 * Prism autowires. InitializeComponent calls the static helpers to create bound labels, columns
 * and separators, then places each result in the grid. AddTitleLabel and AddDetailLabel add to
 * GridMain, so they only work after GridMain has been created. At the end, named elements go into
 * the page's name scope and the grid becomes the page content.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views {
    public partial class DeliveryLinesPage : BxContentPage {
        private BxGrid GridMain;
        private Label QuantityHeader, Quantity, UnitHeader, Unit, LocationHeader, Location, BatchnoHeader, Batchno, ImageHeader;
        private BxIconLabel ImageButton;
        private CollectionView DeliveryLinesCollectionView;

        private void InitializeComponent() {
            var stringToColorConverter = new StringToColorConverter();
            var doubleToStringConverter = new DoubleToStringConverter();
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary {
                { "StringToColorConverter", stringToColorConverter },
                { "DoubleToStringConverter", doubleToStringConverter },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };
            ViewModelLocator.SetAutowireViewModel(this, true);
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);

            GridMain = new BxGrid { RowSpacing = 0 };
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

            var productnoLabel = CreateBoundLabel("Productno", "ShowProductno");
            AddTitleLabel(productnoLabel);
            var productnameLabel = CreateBoundLabel("Productname", "ShowProductname");
            AddTitleLabel(productnameLabel);
            var productInfoLabel = CreateBoundLabel("ProductInfo", "ShowProductInfo");
            AddTitleLabel(productInfoLabel);

            QuantityHeader = CreateBoundLabel("QuantityHeader", "ShowQuantity");
            AddDetailLabel(QuantityHeader, 1, 0, new Thickness(5, 0, 0, 0));
            Quantity = CreateBoundLabel("Quantity", "ShowQuantity");
            AddDetailLabel(Quantity, 1, 1, new Thickness(0, 0, 5, 0));
            UnitHeader = CreateBoundLabel("UnitHeader", "ShowUnit");
            AddDetailLabel(UnitHeader, 1, 2, new Thickness(5, 0, 0, 0));
            Unit = CreateBoundLabel("Unitname", "ShowUnit");
            AddDetailLabel(Unit, 1, 3, new Thickness(0, 0, 5, 0));

            LocationHeader = CreateBoundLabel("LocationHeader", "ShowLocation");
            AddDetailLabel(LocationHeader, 2, 0, new Thickness(5, 0, 0, 0));
            Location = CreateBoundLabel("Location", "ShowLocation");
            AddDetailLabel(Location, 2, 1, new Thickness(0, 0, 5, 0));
            BatchnoHeader = CreateBoundLabel("BatchnoHeader", "ShowBatchno");
            AddDetailLabel(BatchnoHeader, 2, 2, new Thickness(5, 0, 0, 0));
            Batchno = CreateBoundLabel("Batchno", "ShowBatchno");
            AddDetailLabel(Batchno, 2, 3, new Thickness(0, 0, 5, 0));

            ImageHeader = CreateBoundLabel("ImageHeader", "ShowImageButton");
            AddDetailLabel(ImageHeader, 3, 0, new Thickness(5, 2, 0, 2));

            ImageButton = new BxIconLabel();
            ImageButton.SetBinding(VisualElement.IsVisibleProperty, "ShowImageButton");
            Grid.SetRow(ImageButton, 3);
            Grid.SetColumn(ImageButton, 1);
            Grid.SetColumnSpan(ImageButton, 3);
            ImageButton.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 2, 5, 2));
            ImageButton.Icon = "far-ellipsis-v";
            ImageButton.SetBinding(BxIconLabel.CommandProperty, "ImageCommand");
            ImageButton.SetValue(BxIconLabel.ShowIconProperty, true);
            GridMain.Children.Add(ImageButton);

            var columnHeaderGrid = new BxGrid();
            Grid.SetRow(columnHeaderGrid, 4);
            Grid.SetColumnSpan(columnHeaderGrid, 4);
            columnHeaderGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5, 0, 5, 0));
            columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            AddBoundColumn(columnHeaderGrid, "LocationColumnWidth");
            AddBoundColumn(columnHeaderGrid, "ProductnoColumnWidth");
            AddBoundColumn(columnHeaderGrid, "ProductnameColumnWidth");
            AddBoundColumn(columnHeaderGrid, "BatchnoColumnWidth");
            AddBoundColumn(columnHeaderGrid, "QuantityColumnWidth");
            AddBoundColumn(columnHeaderGrid, "UnitColumnWidth");
            AddBoundColumn(columnHeaderGrid, "UnitfactorColumnWidth");

            columnHeaderGrid.Children.Add(CreateColumnHeader("LocationColumnHeader", "LocationColumnWidth", 0, gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(CreateColumnHeader("ProductnoColumnHeader", "ProductnoColumnWidth", 1, gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(CreateColumnHeader("ProductnameColumnHeader", "ProductnameColumnWidth", 2, gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(CreateColumnHeader("BatchnoColumnHeader", "BatchnoColumnWidth", 3, gridLengthToBoolConverter));
            var quantityColumnHeader = CreateColumnHeader("QuantityColumnHeader", "QuantityColumnWidth", 4, gridLengthToBoolConverter);
            quantityColumnHeader.HorizontalOptions = LayoutOptions.End;
            columnHeaderGrid.Children.Add(quantityColumnHeader);
            columnHeaderGrid.Children.Add(CreateColumnHeader("UnitColumnHeader", "UnitColumnWidth", 5, gridLengthToBoolConverter));
            columnHeaderGrid.Children.Add(CreateColumnHeader("UnitfactorColumnHeader", "UnitfactorColumnWidth", 6, gridLengthToBoolConverter));
            GridMain.Children.Add(columnHeaderGrid);

            GridMain.Children.Add(CreateSeparator(5));

            DeliveryLinesCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
            Grid.SetRow(DeliveryLinesCollectionView, 6);
            Grid.SetColumnSpan(DeliveryLinesCollectionView, 4);
            DeliveryLinesCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Lines");
            DeliveryLinesCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedLine", BindingMode.TwoWay));
            GridMain.Children.Add(DeliveryLinesCollectionView);

            GridMain.Children.Add(CreateSeparator(7));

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
            var printLineButton = new BxToolbarItem();
            printLineButton.SetBinding(BxToolbarItem.TextProperty, "PrintLineButtonText");
            printLineButton.SetValue(BxToolbarItem.IconProperty, "fas-print");
            printLineButton.SetBinding(BxToolbarItem.CommandProperty, "PrintLineCommand");
            AbsoluteLayout.SetLayoutBounds(printLineButton, new Rectangle(0.5, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(printLineButton, AbsoluteLayoutFlags.All);
            printLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
            toolbar.Children.Add(printLineButton);
            GridMain.Children.Add(toolbar);

            var loadingOverlay = new ContentView {
                BackgroundColor = Color.FromRgb(17, 17, 17),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 9);
            Grid.SetColumnSpan(loadingOverlay, 4);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            GridMain.Children.Add(loadingOverlay);

            var activityIndicator = new ActivityIndicator {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(activityIndicator, 9);
            Grid.SetColumnSpan(activityIndicator, 4);
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(activityIndicator);

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterName(nameScope, "GridMain", GridMain);
            RegisterName(nameScope, "QuantityHeader", QuantityHeader);
            RegisterName(nameScope, "Quantity", Quantity);
            RegisterName(nameScope, "UnitHeader", UnitHeader);
            RegisterName(nameScope, "Unit", Unit);
            RegisterName(nameScope, "LocationHeader", LocationHeader);
            RegisterName(nameScope, "Location", Location);
            RegisterName(nameScope, "BatchnoHeader", BatchnoHeader);
            RegisterName(nameScope, "Batchno", Batchno);
            RegisterName(nameScope, "ImageHeader", ImageHeader);
            RegisterName(nameScope, "ImageButton", ImageButton);
            RegisterName(nameScope, "DeliveryLinesCollectionView", DeliveryLinesCollectionView);

            Content = GridMain;
        }

        private static Label CreateBoundLabel(string textPath, string visiblePath) {
            var label = new Label();
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return label;
        }

        /// <summary>
        /// All three title labels go into row 0 and span all four columns, so they share one cell
        /// and their visibility bindings decide what appears there.
        /// </summary>
        private void AddTitleLabel(Label label) {
            label.HorizontalOptions = LayoutOptions.CenterAndExpand;
            Grid.SetRow(label, 0);
            Grid.SetColumnSpan(label, 4);
            GridMain.Children.Add(label);
        }

        private void AddDetailLabel(Label label, int row, int column, Thickness margin) {
            Grid.SetRow(label, row);
            Grid.SetColumn(label, column);
            label.Margin = margin;
            GridMain.Children.Add(label);
        }

        /// <summary>
        /// With the TwoWay binding, a width set on the column is written back to the view model
        /// path as well as read from it.
        /// </summary>
        private static void AddBoundColumn(Grid grid, string widthPath) {
            var column = new ColumnDefinition();
            column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            grid.ColumnDefinitions.Add(column);
        }

        /// <summary>
        /// The header's visibility comes from the same width path through the converter, so the
        /// header shows or hides along with its column.
        /// </summary>
        private static Label CreateColumnHeader(string textPath, string widthPath, int column, IValueConverter widthToVisibleConverter) {
            var label = new Label {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            label.SetBinding(Label.TextProperty, textPath);
            Grid.SetColumn(label, column);
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: widthToVisibleConverter));
            return label;
        }

        private static BoxView CreateSeparator(int row) {
            var separator = new BoxView {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(189, 189, 189)
            };
            Grid.SetRow(separator, row);
            Grid.SetColumnSpan(separator, 4);
            return separator;
        }

        /// <summary>
        /// A StyleId that is already set is kept. Only a null StyleId is filled with the registered
        /// name.
        /// </summary>
        private static void RegisterName(INameScope nameScope, string name, Element element) {
            nameScope.RegisterName(name, element);
            if (element.StyleId == null) {
                element.StyleId = name;
            }
        }
    }
}
