/*
 * Builds the page in code: header labels hidden per bound column width, a templated product list,
 * a two-button toolbar and a loading overlay.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using System.Linq;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class ProductListPage : BxContentPage
    {
        private BxGrid GridMain;
        private CollectionView ProductCollectionView;

        private void InitializeComponent()
        {
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            var singleSelectionTemplate = new DataTemplate(LoadSingleSelectionTemplate);
            var multiSelectionTemplate = new DataTemplate(LoadMultiSelectionTemplate);
            var templateSelector = new SingleOrMultiSelectionTemplateSelector
            {
                SingleSelectionTemplate = singleSelectionTemplate,
                MultiSelectionTemplate = multiSelectionTemplate
            };

            Resources = new ResourceDictionary
            {
                { "GridLengthToBoolConverter", gridLengthToBoolConverter },
                { "SingleSelectionTemplate", singleSelectionTemplate },
                { "MultiSelectionTemplate", multiSelectionTemplate },
                { "TemplateSelector", templateSelector }
            };

            ViewModelLocator.SetAutowireViewModel(this, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            GridMain = new BxGrid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = new GridLength(59) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var headerGrid = new BxGrid
            {
                Padding = new Thickness(5, 0, 5, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            Grid.SetRow(headerGrid, 0);
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");

            var productnoColumn = new ColumnDefinition();
            productnoColumn.SetBinding(ColumnDefinition.WidthProperty, "ProductnoColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(productnoColumn);

            var productnameColumn = new ColumnDefinition();
            productnameColumn.SetBinding(ColumnDefinition.WidthProperty, "ProductnameColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(productnameColumn);

            var locationColumn = new ColumnDefinition();
            locationColumn.SetBinding(ColumnDefinition.WidthProperty, "LocationColumnWidth", BindingMode.TwoWay);
            headerGrid.ColumnDefinitions.Add(locationColumn);

            Label CreateHeaderLabel(string headerPath, string widthPath, int column)
            {
                var label = new Label
                {
                    Margin = new Thickness(2.5, 0, 2.5, 0),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                label.SetBinding(Label.TextProperty, headerPath);
                Grid.SetColumn(label, column);
                label.SetBinding(IsVisibleProperty, widthPath, converter: gridLengthToBoolConverter);
                return label;
            }

            headerGrid.Children.Add(CreateHeaderLabel("ProductnoColumnHeader", "ProductnoColumnWidth", 0));
            headerGrid.Children.Add(CreateHeaderLabel("ProductnameColumnHeader", "ProductnameColumnWidth", 1));
            headerGrid.Children.Add(CreateHeaderLabel("LocationColumnHeader", "LocationColumnWidth", 2));
            GridMain.Children.Add(headerGrid);

            var topSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(topSeparator, 1);
            GridMain.Children.Add(topSeparator);

            ProductCollectionView = new CollectionView
            {
                ItemTemplate = templateSelector
            };
            Grid.SetRow(ProductCollectionView, 2);
            ProductCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            ProductCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            ProductCollectionView.SetBinding(SelectableItemsView.SelectedItemsProperty, "SelectedItems");
            ProductCollectionView.SetBinding(SelectableItemsView.SelectionModeProperty, "SelectionMode");
            GridMain.Children.Add(ProductCollectionView);

            var bottomSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(bottomSeparator, 3);
            GridMain.Children.Add(bottomSeparator);

            var toolbar = new AbsoluteLayout
            {
                HeightRequest = 59
            };
            Grid.SetRow(toolbar, 4);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(backButton);

            var selectItemsButton = new BxToolbarItem();
            selectItemsButton.SetBinding(BxToolbarItem.TextProperty, "SelectItemsButtonText");
            selectItemsButton.SetValue(BxToolbarItem.IconProperty, "fas-arrow-right");
            selectItemsButton.SetBinding(BxToolbarItem.CommandProperty, "SelectItemsCommand");
            AbsoluteLayout.SetLayoutBounds(selectItemsButton, new Rectangle(1, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(selectItemsButton, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(selectItemsButton);

            GridMain.Children.Add(toolbar);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(loadingOverlay, 5);
            loadingOverlay.SetBinding(IsVisibleProperty, "IsLoading");
            GridMain.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(loadingIndicator, 5);
            loadingIndicator.SetBinding(IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            GridMain.Children.Add(loadingIndicator);

            Content = GridMain;
        }
    }
}
