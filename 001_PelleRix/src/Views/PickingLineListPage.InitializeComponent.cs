/*
 * Builds the picking-line page in code as a five-row grid: a header row, separators, a selectable
 * list and a toolbar, with a loading overlay spanning all rows. The header's columns and labels
 * share the same width paths, so each column's width also drives its label's visibility.
 */
namespace PelleRix.Views {
    using System.Reflection;
    using Xamarin.Forms;
    using Prism.Mvvm;
    using Xamarin.Forms.Internals;
    using PelleRix.Controls;
    using APage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;
    
    
    public partial class PickingLineListPage : BxContentPage {
        private BxGrid GridMain;
        private CollectionView PickingLineCollectionView;

        private void InitializeComponent()
        {
            var doubleToStringConverter = new DoubleToStringConverter();
            var stringToColorConverter = new StringToColorConverter();
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            var resources = new ResourceDictionary();
            var gridMain = new BxGrid();
            var pickingLineCollectionView = new CollectionView();

            var ns = NameScope.GetNameScope(this);
            if ((ns == null))
            {
                ns = new global::Xamarin.Forms.Internals.NameScope();
            }
            NameScope.SetNameScope(this, ns);
            ns.RegisterName("GridMain", gridMain);
            if ((gridMain.StyleId == null))
            {
                gridMain.StyleId = "GridMain";
            }
            ns.RegisterName("PickingLineCollectionView", pickingLineCollectionView);
            if ((pickingLineCollectionView.StyleId == null))
            {
                pickingLineCollectionView.StyleId = "PickingLineCollectionView";
            }
            GridMain = gridMain;
            PickingLineCollectionView = pickingLineCollectionView;

            this.Resources = resources;
            resources.Add("DoubleToStringConverter", doubleToStringConverter);
            resources.Add("StringToColorConverter", stringToColorConverter);
            resources.Add("GridLengthToBoolConverter", gridLengthToBoolConverter);
            this.SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            this.SetValue(APage.UseSafeAreaProperty, true);

            GridMain.SetValue(Grid.RowSpacingProperty, 0d);
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var headerGrid = new BxGrid();
            headerGrid.SetValue(Grid.RowProperty, 0);
            headerGrid.SetValue(Grid.ColumnProperty, 0);
            headerGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5d, 0d, 5d, 0d));
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("ExtraColumnHeaders"));
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            AddWidthColumns(headerGrid);
            headerGrid.Children.Add(CreateHeaderLabel("LocationColumnHeader", "LocationColumnWidth", 0, gridLengthToBoolConverter));
            headerGrid.Children.Add(CreateHeaderLabel("ProductnoColumnHeader", "ProductnoColumnWidth", 1, gridLengthToBoolConverter));
            headerGrid.Children.Add(CreateHeaderLabel("ProductnameColumnHeader", "ProductnameColumnWidth", 2, gridLengthToBoolConverter));
            headerGrid.Children.Add(CreateHeaderLabel("BatchnoColumnHeader", "BatchnoColumnWidth", 3, gridLengthToBoolConverter));
            var quantityHeader = CreateHeaderLabel("QuantityColumnHeader", "QuantityColumnWidth", 4, gridLengthToBoolConverter);
            quantityHeader.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            headerGrid.Children.Add(quantityHeader);
            headerGrid.Children.Add(CreateHeaderLabel("UnitColumnHeader", "UnitColumnWidth", 5, gridLengthToBoolConverter));
            headerGrid.Children.Add(CreateHeaderLabel("UnitfactorColumnHeader", "UnitfactorColumnWidth", 6, gridLengthToBoolConverter));
            GridMain.Children.Add(headerGrid);

            var topSeparator = new BoxView();
            topSeparator.SetValue(VisualElement.HeightRequestProperty, 1d);
            topSeparator.SetValue(VisualElement.BackgroundColorProperty, Color.FromRgba(189, 189, 189, 255));
            topSeparator.SetValue(Grid.RowProperty, 1);
            topSeparator.SetValue(Grid.ColumnProperty, 0);
            GridMain.Children.Add(topSeparator);

            PickingLineCollectionView.SetValue(Grid.RowProperty, 2);
            PickingLineCollectionView.SetValue(Grid.ColumnProperty, 0);
            PickingLineCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));
            PickingLineCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedItem", BindingMode.TwoWay));
            PickingLineCollectionView.SetValue(SelectableItemsView.SelectionModeProperty, SelectionMode.Single);
            PickingLineCollectionView.ItemTemplate = CreatePickingLineTemplate();
            GridMain.Children.Add(PickingLineCollectionView);

            var bottomSeparator = new BoxView();
            bottomSeparator.SetValue(VisualElement.HeightRequestProperty, 1d);
            bottomSeparator.SetValue(VisualElement.BackgroundColorProperty, Color.FromRgba(189, 189, 189, 255));
            bottomSeparator.SetValue(Grid.RowProperty, 3);
            bottomSeparator.SetValue(Grid.ColumnProperty, 0);
            GridMain.Children.Add(bottomSeparator);

            var toolbarLayout = new AbsoluteLayout();
            toolbarLayout.SetValue(VisualElement.HeightRequestProperty, 59d);
            toolbarLayout.SetValue(Grid.RowProperty, 4);
            toolbarLayout.SetValue(Grid.ColumnProperty, 0);
            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, new Binding("BackButtonText"));
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("GoBackCommand"));
            backButton.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(0d, 0d, 0.25, 1d));
            backButton.SetValue(AbsoluteLayout.LayoutFlagsProperty, AbsoluteLayoutFlags.All);
            backButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowBackButton"));
            toolbarLayout.Children.Add(backButton);
            GridMain.Children.Add(toolbarLayout);

            var loadingOverlay = new ContentView();
            loadingOverlay.SetValue(VisualElement.BackgroundColorProperty, Color.FromRgba(17, 17, 17, 255));
            loadingOverlay.SetValue(VisualElement.OpacityProperty, 0.5);
            loadingOverlay.SetValue(Grid.RowSpanProperty, 5);
            loadingOverlay.SetValue(Grid.ColumnProperty, 0);
            loadingOverlay.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            loadingOverlay.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            GridMain.Children.Add(loadingOverlay);

            var activityIndicator = new ActivityIndicator();
            activityIndicator.SetValue(Grid.RowSpanProperty, 5);
            activityIndicator.SetValue(Grid.ColumnProperty, 0);
            activityIndicator.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
            activityIndicator.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsLoading"));
            GridMain.Children.Add(activityIndicator);

            this.SetValue(ContentPage.ContentProperty, GridMain);
        }

        private static void AddWidthColumns(BxGrid grid)
        {
            // Array order must match the column indices 0–6 passed to CreateHeaderLabel, or labels
            // land under the wrong widths.
            foreach (var widthPath in new[] { "LocationColumnWidth", "ProductnoColumnWidth", "ProductnameColumnWidth", "BatchnoColumnWidth", "QuantityColumnWidth", "UnitColumnWidth", "UnitfactorColumnWidth" })
            {
                var column = new ColumnDefinition();
                // TwoWay lets width changes made on the grid flow back to the view model.
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
                grid.ColumnDefinitions.Add(column);
            }
        }

        private static Label CreateHeaderLabel(string headerPath, string widthPath, int column, IValueConverter visibilityConverter)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(headerPath));
            label.SetValue(Grid.ColumnProperty, column);
            label.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
            label.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);
            // Visibility comes from the column's width value passed through the supplied
            // converter.
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: visibilityConverter));
            return label;
        }
    }
}
