/*
 * Builds the order list page in code. It registers converters as page resources, autowires a Prism
 * view model, and stacks a header grid, a single-selection order list and an optional total line
 * inside an AbsoluteLayout. Over that it adds a floating create-order button, a bottom toolbar and
 * a loading overlay, each bound by property path to the view model. Children added later draw on
 * top, so the overlay added last covers the page while IsLoading is true.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Prism.Mvvm;
using Plugin.Iconize;
using PelleRix.Controls;

namespace PelleRix.Views
{
    public partial class OrderMenuPage : BxContentPage
    {
        /// <summary>
        /// Assigned only inside InitializeComponent, so it is null until that method has run.
        /// </summary>
        private CollectionView OrderMenuCollectionView;

        private void InitializeComponent()
        {
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "DateTimeToStringConverter", new DateTimeToStringConverter() },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter },
                { "StringToColorConverter", new StringToColorConverter() }
            };

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            On<iOS>().SetUseSafeArea(true);

            var rootLayout = new AbsoluteLayout();

            var mainStack = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 60),
                Spacing = 0
            };
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);

            var headerGrid = new BxGrid { Padding = new Thickness(5, 5, 5, 0) };
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            AddHeaderColumn(headerGrid, 0, "OrdernoColumnWidth", "OrdernoColumnHeader", gridLengthToBoolConverter);
            AddHeaderColumn(headerGrid, 1, "CustomernameColumnWidth", "CustomernameColumnHeader", gridLengthToBoolConverter);
            AddHeaderColumn(headerGrid, 2, "TotalPriceColumnWidth", "TotalPriceColumnHeader", gridLengthToBoolConverter);
            AddHeaderColumn(headerGrid, 3, "DateColumnWidth", "DateColumnHeader", gridLengthToBoolConverter);
            AddHeaderColumn(headerGrid, 4, "YourRefColumnWidth", "YourRefColumnHeader", gridLengthToBoolConverter);
            mainStack.Children.Add(headerGrid);

            mainStack.Children.Add(new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = SeparatorColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            OrderMenuCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
            OrderMenuCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Orders");
            OrderMenuCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedOrder", BindingMode.TwoWay));
            OrderMenuCollectionView.ItemTemplate = new DataTemplate(LoadOrderMenuItemTemplate);
            mainStack.Children.Add(OrderMenuCollectionView);

            var totalPriceStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.End
            };
            totalPriceStack.SetBinding(IsVisibleProperty, "ShowTotalPrice");
            var totalPriceHeaderLabel = new Label();
            totalPriceHeaderLabel.SetBinding(Label.TextProperty, "TotalPriceHeader");
            totalPriceStack.Children.Add(totalPriceHeaderLabel);
            var totalPriceLabel = new Label();
            totalPriceLabel.SetBinding(Label.TextProperty, "TotalPrice");
            totalPriceStack.Children.Add(totalPriceLabel);
            mainStack.Children.Add(totalPriceStack);

            rootLayout.Children.Add(mainStack);

            rootLayout.Children.Add(CreateOrderButton("fas-circle", Color.FromHex("#FAFAFA"), 58, false));
            rootLayout.Children.Add(CreateOrderButton("fas-plus-circle", Color.FromHex("#1A237E"), 60, true));

            var toolbarBackground = new BoxView
            {
                HeightRequest = 60,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            AbsoluteLayout.SetLayoutBounds(toolbarBackground, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbarBackground, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            rootLayout.Children.Add(toolbarBackground);

            var toolbar = new AbsoluteLayout
            {
                HeightRequest = 59,
                BackgroundColor = Color.FromHex("#FAFAFA")
            };
            AbsoluteLayout.SetLayoutBounds(toolbar, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(toolbar, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            var backItem = CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", "ShowBackButton", null);
            AbsoluteLayout.SetLayoutBounds(backItem, new Rectangle(0, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(backItem, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(backItem);

            var middleStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutBounds(middleStack, new Rectangle(0.5, 0, 0.6, 1));
            AbsoluteLayout.SetLayoutFlags(middleStack, AbsoluteLayoutFlags.All);

            var deleteItem = CreateToolbarItem("DeleteOrderButtonText", "far-trash-alt", "DeleteOrderCommand", "ShowDeleteOrderButton", "DeleteOrderButtonColor");
            deleteItem.HorizontalOptions = LayoutOptions.CenterAndExpand;
            deleteItem.WidthRequest = 59;
            middleStack.Children.Add(deleteItem);

            var sendAllItem = CreateToolbarItem("SendAllButtonText", "far-paper-plane", "SendAllCommand", "ShowSendAllButton", "SendAllButtonColor");
            sendAllItem.HorizontalOptions = LayoutOptions.CenterAndExpand;
            sendAllItem.WidthRequest = 59;
            middleStack.Children.Add(sendAllItem);

            var findItem = CreateToolbarItem("FindOrderButtonText", "far-search", "FindOrderCommand", "ShowFindOrderButton", null);
            findItem.HorizontalOptions = LayoutOptions.CenterAndExpand;
            findItem.WidthRequest = 59;
            middleStack.Children.Add(findItem);

            toolbar.Children.Add(middleStack);

            var selectItem = CreateToolbarItem("SelectOrderButtonText", "fas-arrow-right", "SelectOrderCommand", "ShowSelectOrderButton", "SelectOrderButtonColor");
            AbsoluteLayout.SetLayoutBounds(selectItem, new Rectangle(1, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(selectItem, AbsoluteLayoutFlags.All);
            toolbar.Children.Add(selectItem);

            rootLayout.Children.Add(toolbar);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5
            };
            AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0, 0, 1, 1));
            loadingOverlay.SetBinding(IsVisibleProperty, "IsLoading");
            rootLayout.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator();
            AbsoluteLayout.SetLayoutFlags(loadingIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(loadingIndicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            loadingIndicator.SetBinding(IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            rootLayout.Children.Add(loadingIndicator);

            Content = rootLayout;
        }

        private static void AddHeaderColumn(BxGrid grid, int column, string widthPath, string headerPath, IValueConverter gridLengthToBoolConverter)
        {
            var columnDefinition = new ColumnDefinition();
            // The same widthPath also drives the header's visibility below, so the width value
            // controls both the column size and whether its header shows.
            columnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
            grid.ColumnDefinitions.Add(columnDefinition);

            var header = new Label
            {
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            header.SetBinding(Label.TextProperty, headerPath);
            // Column definitions are added in call order, so the column argument must match that
            // order (0 to 4) for the header to land in its own column.
            Grid.SetColumn(header, column);
            header.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Binding(widthPath, converter: gridLengthToBoolConverter));
            grid.Children.Add(header);
        }

        /// <summary>
        /// Called twice: a 58-high pale circle, then a 60-high plus-circle on top of it, with
        /// shared visibility and command bindings.
        /// </summary>
        private static StackLayout CreateOrderButton(string icon, Color iconColor, double height, bool transparentIcon)
        {
            var buttonStack = new StackLayout
            {
                Padding = new Thickness(0, 0, 15, 75),
                BackgroundColor = Color.Transparent
            };
            AbsoluteLayout.SetLayoutFlags(buttonStack, AbsoluteLayoutFlags.PositionProportional);
            // Anchored bottom-right; the 75 bottom padding lifts it above the 60-high toolbar.
            AbsoluteLayout.SetLayoutBounds(buttonStack, new Rectangle(1, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            buttonStack.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowCreateOrderButton");

            var iconImage = new IconImage
            {
                Icon = icon,
                IconColor = iconColor,
                HeightRequest = height,
                HorizontalOptions = LayoutOptions.Fill
            };
            if (transparentIcon)
            {
                iconImage.BackgroundColor = Color.Transparent;
            }
            iconImage.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowCreateOrderButton");
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "CreateOrderCommand");
            iconImage.GestureRecognizers.Add(tap);
            buttonStack.Children.Add(iconImage);

            return buttonStack;
        }

        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, string visiblePath, string colorPath)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            // The icon is a fixed value, not a binding.
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            item.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, visiblePath);
            // With a null colorPath, icon and text colors stay unbound.
            if (colorPath != null)
            {
                item.SetBinding(BxToolbarItem.IconColorProperty, colorPath);
                item.SetBinding(BxToolbarItem.TextColorProperty, colorPath);
            }
            return item;
        }
    }
}
