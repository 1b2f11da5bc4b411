/*
 * Builds the page's grid in code, with search, headers, order list, toolbar and loading overlay
 * bound to the autowired view model.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views
{
    public partial class OrderSelectPage : BxContentPage
    {
        /// <summary>
        /// Assigned in InitializeComponent, which also registers the list under this name.
        /// </summary>
        private CollectionView OrderSelectCollectionView;

        void InitializeComponent()
        {
            var separatorColor = Color.FromHex("#BDBDBD");

            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "StringToColorConverter", new StringToColorConverter() },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            var root = new BxGrid { RowSpacing = 0d };
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Search field
            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0d),
                FontSize = 15d
            };
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            Grid.SetRow(searchBar, 0);
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
            searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
            root.Children.Add(searchBar);

            // Column headers
            var headerGrid = new BxGrid { Padding = new Thickness(5d, 0d, 5d, 0d) };
            Grid.SetRow(headerGrid, 1);
            headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            ColumnDefinition CreateHeaderColumn(string widthPath)
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, widthPath, BindingMode.TwoWay);
                return column;
            }

            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("OrdernoColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("CustomernameColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("ProjectColumnWidth"));
            headerGrid.ColumnDefinitions.Add(CreateHeaderColumn("ProjectnameColumnWidth"));

            Label CreateHeaderLabel(string textPath, string widthPath, int column)
            {
                var label = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                label.SetBinding(Label.TextProperty, textPath);
                Grid.SetColumn(label, column);
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: gridLengthToBoolConverter));
                return label;
            }

            headerGrid.Children.Add(CreateHeaderLabel("OrdernoColumnHeader", "OrdernoColumnWidth", 0));
            headerGrid.Children.Add(CreateHeaderLabel("CustomernameColumnHeader", "CustomernameColumnWidth", 1));
            headerGrid.Children.Add(CreateHeaderLabel("ProjectColumnHeader", "ProjectColumnWidth", 2));
            headerGrid.Children.Add(CreateHeaderLabel("ProjectnameColumnHeader", "ProjectnameColumnWidth", 3));
            root.Children.Add(headerGrid);

            var headerSeparator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = separatorColor
            };
            Grid.SetRow(headerSeparator, 2);
            root.Children.Add(headerSeparator);

            // Order list
            var collectionView = new CollectionView();
            Grid.SetRow(collectionView, 3);
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            collectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            collectionView.SelectionMode = SelectionMode.Single;
            collectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            nameScope.RegisterName("OrderSelectCollectionView", collectionView);
            if (collectionView.StyleId == null)
                collectionView.StyleId = "OrderSelectCollectionView";
            OrderSelectCollectionView = collectionView;
            root.Children.Add(collectionView);

            // Locked-by note
            var lockedBySeparator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = separatorColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            lockedBySeparator.SetBinding(VisualElement.IsVisibleProperty, "ShowLockedBy");
            Grid.SetRow(lockedBySeparator, 4);
            root.Children.Add(lockedBySeparator);

            var lockedByLabel = new Label
            {
                TextColor = Color.Red,
                Margin = new Thickness(5d, 0d, 5d, 0d)
            };
            lockedByLabel.SetBinding(Label.TextProperty, "LockedBy");
            lockedByLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowLockedBy");
            Grid.SetRow(lockedByLabel, 5);
            root.Children.Add(lockedByLabel);

            var toolbarSeparator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = separatorColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(toolbarSeparator, 6);
            root.Children.Add(toolbarSeparator);

            // Toolbar
            var toolbar = new AbsoluteLayout { HeightRequest = 59d };
            Grid.SetRow(toolbar, 7);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0d, 0d, 0.2d, 1d));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
            toolbar.Children.Add(backButton);

            var middleButtons = new BxFlexLayout
            {
                JustifyContent = FlexJustify.SpaceEvenly,
                Padding = new Thickness(0d)
            };
            AbsoluteLayout.SetLayoutBounds(middleButtons, new Rectangle(0.5d, 0d, 0.6d, 1d));
            AbsoluteLayout.SetLayoutFlags(middleButtons, AbsoluteLayoutFlags.All);

            var refreshButton = new BxToolbarItem
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 59d
            };
            refreshButton.SetBinding(BxToolbarItem.TextProperty, "RefreshButtonText");
            refreshButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
            refreshButton.SetBinding(BxToolbarItem.CommandProperty, "RefreshCommand");
            refreshButton.SetBinding(VisualElement.IsVisibleProperty, "ShowRefreshButton");
            middleButtons.Children.Add(refreshButton);

            var viewOrderButton = new BxToolbarItem
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 59d
            };
            viewOrderButton.SetBinding(BxToolbarItem.TextProperty, "ViewOrderButtonText");
            viewOrderButton.SetValue(BxToolbarItem.IconProperty, "far-list-alt");
            viewOrderButton.SetBinding(BxToolbarItem.CommandProperty, "ViewOrderCommand");
            viewOrderButton.SetBinding(VisualElement.IsVisibleProperty, "ShowViewOrderButton");
            middleButtons.Children.Add(viewOrderButton);

            toolbar.Children.Add(middleButtons);

            var selectOrderButton = new BxToolbarItem();
            selectOrderButton.SetBinding(BxToolbarItem.TextProperty, "SelectOrderButtonText");
            selectOrderButton.SetValue(BxToolbarItem.IconProperty, "fas-arrow-right");
            selectOrderButton.SetBinding(BxToolbarItem.CommandProperty, "SelectOrderCommand");
            AbsoluteLayout.SetLayoutBounds(selectOrderButton, new Rectangle(1d, 0d, 0.2d, 1d));
            AbsoluteLayout.SetLayoutFlags(selectOrderButton, AbsoluteLayoutFlags.All);
            selectOrderButton.SetBinding(VisualElement.IsVisibleProperty, "ShowSelectOrderButton");
            selectOrderButton.SetBinding(BxToolbarItem.IconColorProperty, "SelectOrderButtonColor");
            selectOrderButton.SetBinding(BxToolbarItem.TextColorProperty, "SelectOrderButtonColor");
            toolbar.Children.Add(selectOrderButton);

            root.Children.Add(toolbar);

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
            root.Children.Add(loadingOverlay);

            var activityIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(activityIndicator, 8);
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            root.Children.Add(activityIndicator);

            Content = root;
        }
    }
}
