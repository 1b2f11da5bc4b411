/*
 * Builds the delivery order page in code as a seven-row grid with a bound header, order list, lock
 * notice, back button and loading overlay.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views {

    /// <summary>
    /// DeliveryOrderListPage
    /// </summary>
    public partial class DeliveryOrderListPage : BxContentPage {
        private BxGrid GridMain;
        private CollectionView DeliveryOrderCollectionView;

        /// <summary>
        /// The overlay and spinner are added last, so they draw over all seven rows while IsLoading
        /// is true.
        /// </summary>
        private void InitializeComponent() {
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            var resources = new ResourceDictionary();
            this.Resources = resources;
            resources.Add("StringToColorConverter", new StringToColorConverter());
            resources.Add("DoubleToStringConverter", new DoubleToStringConverter());
            resources.Add("GridLengthToBoolConverter", gridLengthToBoolConverter);

            this.SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            this.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            this.GridMain = new BxGrid { StyleId = "GridMain" };
            this.GridMain.SetValue(Grid.RowSpacingProperty, 0d);
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            this.GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            this.GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Header row with the optional extra columns
            var extraColumnGrid = new BxGrid();
            Grid.SetRow(extraColumnGrid, 0);
            Grid.SetColumn(extraColumnGrid, 0);
            extraColumnGrid.Padding = new Thickness(5, 0, 5, 0);
            extraColumnGrid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("ExtraColumnHeaders"));
            extraColumnGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            void AddExtraColumn(string widthPath) {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
                extraColumnGrid.ColumnDefinitions.Add(column);
            }

            AddExtraColumn("OrdernoColumnWidth");
            AddExtraColumn("CustomernoColumnWidth");
            AddExtraColumn("CustomernameColumnWidth");
            AddExtraColumn("OrderlinesColumnWidth");
            AddExtraColumn("PackagesColumnWidth");
            AddExtraColumn("WeightColumnWidth");

            Label AddHeaderLabel(string headerPath, string widthPath, int column) {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(headerPath));
                Grid.SetColumn(label, column);
                label.FontAttributes = FontAttributes.Bold;
                label.VerticalOptions = LayoutOptions.End;
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: gridLengthToBoolConverter));
                extraColumnGrid.Children.Add(label);
                return label;
            }

            AddHeaderLabel("OrdernoColumnHeader", "OrdernoColumnWidth", 0);
            AddHeaderLabel("CustomernoColumnHeader", "CustomernoColumnWidth", 1);
            AddHeaderLabel("CustomernameColumnHeader", "CustomernameColumnWidth", 2);
            AddHeaderLabel("OrderlinesColumnHeader", "OrderlinesColumnWidth", 3);
            var packagesLabel = AddHeaderLabel("PackagesColumnHeader", "PackagesColumnWidth", 4);
            packagesLabel.HorizontalOptions = LayoutOptions.End;
            AddHeaderLabel("WeightColumnHeader", "WeightColumnWidth", 5);

            this.GridMain.Children.Add(extraColumnGrid);

            var headerSeparator = new BoxView {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
            };
            Grid.SetRow(headerSeparator, 1);
            Grid.SetColumn(headerSeparator, 0);
            this.GridMain.Children.Add(headerSeparator);

            // Order list
            var orderTemplate = new DataTemplate();
            this.DeliveryOrderCollectionView = new CollectionView { StyleId = "DeliveryOrderCollectionView" };
            Grid.SetRow(this.DeliveryOrderCollectionView, 2);
            Grid.SetColumn(this.DeliveryOrderCollectionView, 0);
            this.DeliveryOrderCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Orders"));
            this.DeliveryOrderCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedOrder", BindingMode.TwoWay));
            this.DeliveryOrderCollectionView.SelectionMode = SelectionMode.Single;
            var templateLoader = new DeliveryOrderTemplateLoader {
                parentValues = new object[] { orderTemplate, this.DeliveryOrderCollectionView, this.GridMain, this },
                root = this,
            };
            ((Xamarin.Forms.Internals.IDataTemplate)orderTemplate).LoadTemplate = templateLoader.LoadDataTemplate;
            this.DeliveryOrderCollectionView.ItemTemplate = orderTemplate;
            this.GridMain.Children.Add(this.DeliveryOrderCollectionView);

            var lockedBySeparator = new BoxView {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
            };
            lockedBySeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLockedBy"));
            Grid.SetRow(lockedBySeparator, 3);
            Grid.SetColumn(lockedBySeparator, 0);
            lockedBySeparator.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.GridMain.Children.Add(lockedBySeparator);

            var lockedByLabel = new Label();
            lockedByLabel.SetBinding(Label.TextProperty, new Binding("LockedBy"));
            lockedByLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLockedBy"));
            Grid.SetRow(lockedByLabel, 4);
            Grid.SetColumn(lockedByLabel, 0);
            lockedByLabel.TextColor = Color.Red;
            lockedByLabel.Margin = new Thickness(5, 0, 5, 0);
            this.GridMain.Children.Add(lockedByLabel);

            var buttonsSeparator = new BoxView {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
            };
            Grid.SetRow(buttonsSeparator, 5);
            Grid.SetColumn(buttonsSeparator, 0);
            this.GridMain.Children.Add(buttonsSeparator);

            // Button bar
            var gridButtons = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(gridButtons, 6);
            Grid.SetColumn(gridButtons, 0);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, new Binding("BackButtonText"));
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("GoBackCommand"));
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            backButton.IsVisible = true;
            gridButtons.Children.Add(backButton);
            this.GridMain.Children.Add(gridButtons);

            // Loading overlay
            var frame = new ContentView {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRowSpan(frame, 7);
            Grid.SetColumn(frame, 0);
            frame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            this.GridMain.Children.Add(frame);

            var spinner = new ActivityIndicator {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRowSpan(spinner, 7);
            Grid.SetColumn(spinner, 0);
            spinner.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            spinner.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsLoading"));
            this.GridMain.Children.Add(spinner);

            // The row template finds the list by its name.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("GridMain", this.GridMain);
            nameScope.RegisterName("DeliveryOrderCollectionView", this.DeliveryOrderCollectionView);

            this.Content = this.GridMain;
        }
    }
}
