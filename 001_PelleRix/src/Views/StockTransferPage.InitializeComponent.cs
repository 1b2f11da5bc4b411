/*
 * Builds the page layout in code, binding controls to view-model properties by name.
 */
using System;
using System.Linq;
using PelleRix.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class StockTransferPage : BxContentPage
    {

        /// <summary>
        /// Dialogs and the loading overlay span all ten rows and are added last, so they draw above
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            var doubleToStringConverter = new DoubleToStringConverter();
            var gridLengthToBoolConverter = new GridLengthToBoolConverter();
            Resources = new ResourceDictionary
            {
                { "DoubleToStringConverter", doubleToStringConverter },
                { "GridLengthToBoolConverter", gridLengthToBoolConverter }
            };
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            GridMain = new BxGrid { RowSpacing = 0 };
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

            var firstHeaderColumn = new ColumnDefinition();
            firstHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("HeaderWidth"));
            GridMain.ColumnDefinitions.Add(firstHeaderColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var secondHeaderColumn = new ColumnDefinition();
            secondHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("HeaderWidth"));
            GridMain.ColumnDefinitions.Add(secondHeaderColumn);
            GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Product information
            var productnoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnoLabel.SetBinding(Label.TextProperty, new Binding("Productno"));
            productnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowProductno"));
            Grid.SetRow(productnoLabel, 0);
            Grid.SetColumnSpan(productnoLabel, 4);
            GridMain.Children.Add(productnoLabel);

            var productnameLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productnameLabel.SetBinding(Label.TextProperty, new Binding("Productname"));
            productnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowProductname"));
            Grid.SetRow(productnameLabel, 0);
            Grid.SetColumnSpan(productnameLabel, 4);
            GridMain.Children.Add(productnameLabel);

            var productInfoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            productInfoLabel.SetBinding(Label.TextProperty, new Binding("ProductInfo"));
            productInfoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowProductInfo"));
            Grid.SetRow(productInfoLabel, 0);
            Grid.SetColumnSpan(productInfoLabel, 4);
            GridMain.Children.Add(productInfoLabel);

            // Search
            var searchBar = new BxSearchBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                FontSize = 15
            };
            searchBar.SetBinding(SearchBar.TextProperty, new Binding("SearchText"));
            searchBar.SetBinding(SearchBar.SearchCommandProperty, new Binding("SearchCommand"));
            searchBar.SetBinding(SearchBar.PlaceholderProperty, new Binding("SearchBarPlaceholder"));
            searchBar.SetBinding(BxSearchBar.SetFocusProperty, new Binding("SearchFocused", BindingMode.TwoWay));
            Grid.SetRow(searchBar, 1);
            Grid.SetColumnSpan(searchBar, 4);
            GridMain.Children.Add(searchBar);

            // Stock quantity
            StockQuantityHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            StockQuantityHeader.SetBinding(Label.TextProperty, new Binding("StockQuantityHeader"));
            StockQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowStockQuantity"));
            Grid.SetRow(StockQuantityHeader, 2);
            Grid.SetColumn(StockQuantityHeader, 2);
            GridMain.Children.Add(StockQuantityHeader);

            StockQuantity = new Label { Margin = new Thickness(0, 0, 5, 0) };
            StockQuantity.SetBinding(Label.TextProperty, new Binding("StockQuantity"));
            StockQuantity.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowStockQuantity"));
            Grid.SetRow(StockQuantity, 2);
            Grid.SetColumn(StockQuantity, 3);
            GridMain.Children.Add(StockQuantity);

            // Quantity
            QuantityHeader = new Label { Margin = new Thickness(5, 0, 0, 0) };
            QuantityHeader.SetBinding(Label.TextProperty, new Binding("QuantityHeader"));
            QuantityHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowQuantity"));
            Grid.SetRow(QuantityHeader, 3);
            Grid.SetColumn(QuantityHeader, 0);
            GridMain.Children.Add(QuantityHeader);

            Quantity = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric
            };
            Quantity.SetBinding(Entry.TextProperty, new Binding("Quantity"));
            Quantity.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowQuantity"));
            Quantity.SetBinding(BxEntry.SetFocusProperty, new Binding("QuantityFocused", BindingMode.TwoWay));
            Quantity.SetBinding(BxEntry.UnfocusedCommandProperty, new Binding("QuantityUnfocusedCommand"));
            Quantity.SetBinding(VisualElement.IsEnabledProperty, new Binding("QuantityEnabled"));
            Grid.SetRow(Quantity, 3);
            Grid.SetColumn(Quantity, 1);
            GridMain.Children.Add(Quantity);

            // Unit
            UnitHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            UnitHeader.SetBinding(Label.TextProperty, new Binding("UnitHeader"));
            UnitHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUnit"));
            Grid.SetRow(UnitHeader, 3);
            Grid.SetColumn(UnitHeader, 2);
            GridMain.Children.Add(UnitHeader);

            Unit = new BxIconLabel
            {
                Padding = new Thickness(0, 0, 5, 0),
                Icon = "far-ellipsis-v"
            };
            Unit.SetBinding(BxIconLabel.TextProperty, new Binding("Unitname"));
            Unit.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUnit"));
            Unit.SetBinding(BxIconLabel.IconColorProperty, new Binding("UnitIconColor"));
            Unit.SetBinding(BxIconLabel.CommandProperty, new Binding("SelectUnitCommand"));
            Unit.SetBinding(BxIconLabel.ShowIconProperty, new Binding("ShowUnitIcon"));
            Grid.SetRow(Unit, 3);
            Grid.SetColumn(Unit, 3);
            GridMain.Children.Add(Unit);

            // From location
            FromLocationHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            FromLocationHeader.SetBinding(Label.TextProperty, new Binding("FromLocationHeader"));
            FromLocationHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFromLocationHeader"));
            Grid.SetRow(FromLocationHeader, 4);
            Grid.SetColumn(FromLocationHeader, 0);
            GridMain.Children.Add(FromLocationHeader);

            FromLocation = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            FromLocation.SetBinding(Entry.TextProperty, new Binding("FromLocation"));
            FromLocation.SetBinding(BxEntry.SetFocusProperty, new Binding("FromLocationFocused", BindingMode.TwoWay));
            FromLocation.SetBinding(BxEntry.UnfocusedCommandProperty, new Binding("FromLocationUnfocusedCommand"));
            FromLocation.SetBinding(VisualElement.IsEnabledProperty, new Binding("FromLocationEnabled"));
            FromLocation.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFromLocation"));
            Grid.SetRow(FromLocation, 4);
            Grid.SetColumn(FromLocation, 1);
            GridMain.Children.Add(FromLocation);

            var fromLocationSelection = new BxIconLabel
            {
                Padding = new Thickness(0, 0, 5, 0),
                Icon = "far-ellipsis-v"
            };
            fromLocationSelection.SetBinding(BxIconLabel.TextProperty, new Binding("FromLocation"));
            fromLocationSelection.SetBinding(BxIconLabel.CommandProperty, new Binding("SelectFromLocationCommand"));
            fromLocationSelection.SetBinding(BxIconLabel.IconColorProperty, new Binding("FromLocationSelectionIconColor"));
            fromLocationSelection.SetValue(BxIconLabel.ShowIconProperty, true);
            fromLocationSelection.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFromLocationSelection"));
            Grid.SetRow(fromLocationSelection, 4);
            Grid.SetColumn(fromLocationSelection, 1);
            GridMain.Children.Add(fromLocationSelection);

            // New location
            NewLocationHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
            NewLocationHeader.SetBinding(Label.TextProperty, new Binding("NewLocationHeader"));
            NewLocationHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowNewLocationHeader"));
            Grid.SetRow(NewLocationHeader, 4);
            Grid.SetColumn(NewLocationHeader, 2);
            GridMain.Children.Add(NewLocationHeader);

            NewLocation = new BxEntry
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            NewLocation.SetBinding(Entry.TextProperty, new Binding("NewLocation"));
            NewLocation.SetBinding(BxEntry.SetFocusProperty, new Binding("NewLocationFocused", BindingMode.TwoWay));
            NewLocation.SetBinding(BxEntry.UnfocusedCommandProperty, new Binding("NewLocationUnfocusedCommand"));
            NewLocation.SetBinding(VisualElement.IsEnabledProperty, new Binding("NewLocationEnabled"));
            NewLocation.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowNewLocation"));
            Grid.SetRow(NewLocation, 4);
            Grid.SetColumn(NewLocation, 3);
            GridMain.Children.Add(NewLocation);

            var newLocationSelection = new BxIconLabel
            {
                Padding = new Thickness(0, 0, 5, 0),
                Icon = "far-ellipsis-v"
            };
            newLocationSelection.SetBinding(BxIconLabel.TextProperty, new Binding("NewLocation"));
            newLocationSelection.SetBinding(BxIconLabel.CommandProperty, new Binding("SelectNewLocationCommand"));
            newLocationSelection.SetBinding(BxIconLabel.IconColorProperty, new Binding("NewLocationSelectionIconColor"));
            newLocationSelection.SetValue(BxIconLabel.ShowIconProperty, true);
            newLocationSelection.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowNewLocationSelection"));
            Grid.SetRow(newLocationSelection, 4);
            Grid.SetColumn(newLocationSelection, 3);
            GridMain.Children.Add(newLocationSelection);

            // Column headers of the line list
            var headerRow = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
            Grid.SetRow(headerRow, 5);
            Grid.SetColumnSpan(headerRow, 4);
            headerRow.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("ExtraColumnHeaders"));
            headerRow.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var columnHeaders = new[]
            {
                (Header: "LocationColumnHeader", Width: "LocationColumnWidth"),
                (Header: "NewLocationColumnHeader", Width: "NewLocationColumnWidth"),
                (Header: "ProductnoColumnHeader", Width: "ProductnoColumnWidth"),
                (Header: "ProductnameColumnHeader", Width: "ProductnameColumnWidth"),
                (Header: "BatchnoColumnHeader", Width: "BatchnoColumnWidth"),
                (Header: "QuantityColumnHeader", Width: "QuantityColumnWidth"),
                (Header: "UnitColumnHeader", Width: "UnitColumnWidth")
            };

            foreach (var columnHeader in columnHeaders)
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(columnHeader.Width, BindingMode.TwoWay));
                headerRow.ColumnDefinitions.Add(column);
            }

            for (int columnIndex = 0; columnIndex < columnHeaders.Length; columnIndex++)
            {
                var headerLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                if (columnHeaders[columnIndex].Header == "QuantityColumnHeader")
                    headerLabel.HorizontalOptions = LayoutOptions.End;
                headerLabel.SetBinding(Label.TextProperty, new Binding(columnHeaders[columnIndex].Header));
                headerLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(columnHeaders[columnIndex].Width, converter: gridLengthToBoolConverter));
                Grid.SetColumn(headerLabel, columnIndex);
                headerRow.Children.Add(headerLabel);
            }
            GridMain.Children.Add(headerRow);

            var topSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            Grid.SetRow(topSeparator, 6);
            Grid.SetColumnSpan(topSeparator, 4);
            GridMain.Children.Add(topSeparator);

            // Transfer lines
            StockTransferCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
            Grid.SetRow(StockTransferCollectionView, 7);
            Grid.SetColumnSpan(StockTransferCollectionView, 4);
            StockTransferCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Lines"));
            StockTransferCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedLine", BindingMode.TwoWay));
            StockTransferCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            GridMain.Children.Add(StockTransferCollectionView);

            var bottomSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#BDBDBD")
            };
            Grid.SetRow(bottomSeparator, 8);
            Grid.SetColumnSpan(bottomSeparator, 4);
            GridMain.Children.Add(bottomSeparator);

            // Toolbar
            var toolbar = new AbsoluteLayout { HeightRequest = 59 };
            Grid.SetRow(toolbar, 9);
            Grid.SetColumnSpan(toolbar, 4);

            var backButton = new BxToolbarItem();
            backButton.SetBinding(BxToolbarItem.TextProperty, new Binding("BackButtonText"));
            backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
            backButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("GoBackCommand"));
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            backButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowBackButton"));
            toolbar.Children.Add(backButton);

            var deleteButton = new BxToolbarItem();
            deleteButton.SetBinding(BxToolbarItem.TextProperty, new Binding("DeleteLineButtonText"));
            deleteButton.SetValue(BxToolbarItem.IconProperty, "far-trash-alt");
            deleteButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("DeleteLineCommand"));
            AbsoluteLayout.SetLayoutBounds(deleteButton, new Rectangle(0.33, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(deleteButton, AbsoluteLayoutFlags.All);
            deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDeleteLineButton"));
            deleteButton.SetBinding(BxToolbarItem.TextColorProperty, new Binding("DeleteLineButtonColor"));
            deleteButton.SetBinding(BxToolbarItem.IconColorProperty, new Binding("DeleteLineButtonColor"));
            toolbar.Children.Add(deleteButton);

            var batchButton = new BxToolbarItem();
            batchButton.SetBinding(BxToolbarItem.TextProperty, new Binding("BatchButtonText"));
            batchButton.SetValue(BxToolbarItem.IconProperty, "fas-hashtag");
            batchButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("BatchCommand"));
            AbsoluteLayout.SetLayoutBounds(batchButton, new Rectangle(0.67, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(batchButton, AbsoluteLayoutFlags.All);
            batchButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowBatchButton"));
            toolbar.Children.Add(batchButton);

            var continueButton = new BxToolbarItem();
            continueButton.SetBinding(BxToolbarItem.TextProperty, new Binding("ContinueButtonText"));
            continueButton.SetValue(BxToolbarItem.IconProperty, "fas-check");
            continueButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("ContinueCommand"));
            AbsoluteLayout.SetLayoutBounds(continueButton, new Rectangle(1, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(continueButton, AbsoluteLayoutFlags.All);
            continueButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowContinueButton"));
            continueButton.SetBinding(BxToolbarItem.TextColorProperty, new Binding("ContinueButtonColor"));
            continueButton.SetBinding(BxToolbarItem.IconColorProperty, new Binding("ContinueButtonColor"));
            toolbar.Children.Add(continueButton);

            var sendButton = new BxToolbarItem();
            sendButton.SetBinding(BxToolbarItem.TextProperty, new Binding("SendButtonText"));
            sendButton.SetValue(BxToolbarItem.IconProperty, "far-paper-plane");
            sendButton.SetBinding(BxToolbarItem.CommandProperty, new Binding("SendCommand"));
            AbsoluteLayout.SetLayoutBounds(sendButton, new Rectangle(1, 0, 0.25, 1));
            AbsoluteLayout.SetLayoutFlags(sendButton, AbsoluteLayoutFlags.All);
            sendButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowSendButton"));
            sendButton.SetBinding(BxToolbarItem.TextColorProperty, new Binding("SendButtonColor"));
            sendButton.SetBinding(BxToolbarItem.IconColorProperty, new Binding("SendButtonColor"));
            toolbar.Children.Add(sendButton);
            GridMain.Children.Add(toolbar);

            // Input dialog
            var quantityDialog = new AbsoluteLayout
            {
                BackgroundColor = Color.FromHex("#C0808080"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            quantityDialog.SetBinding(VisualElement.IsVisibleProperty, new Binding("DialogVisible"));
            Grid.SetRowSpan(quantityDialog, 10);
            Grid.SetColumnSpan(quantityDialog, 4);

            var quantityDialogLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = new Thickness(0, 0, 0, 10)
            };
            AbsoluteLayout.SetLayoutBounds(quantityDialogLayout, new Rectangle(0.5, 0.15, 0.9, -1));
            AbsoluteLayout.SetLayoutFlags(quantityDialogLayout, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

            var dialogNameLabel = new Label
            {
                BackgroundColor = Color.FromHex("#2196F3"),
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Padding = new Thickness(5)
            };
            dialogNameLabel.SetBinding(Label.TextProperty, new Binding("DialogName"));
            quantityDialogLayout.Children.Add(dialogNameLabel);

            var quantityInputPanel = new AbsoluteLayout();
            var dialogEntry = new BxEntry();
            dialogEntry.SetBinding(Entry.TextProperty, new Binding("DialogInput"));
            AbsoluteLayout.SetLayoutBounds(dialogEntry, new Rectangle(0.5, 0.5, 0.5, 1));
            AbsoluteLayout.SetLayoutFlags(dialogEntry, AbsoluteLayoutFlags.All);
            dialogEntry.SetBinding(BxEntry.SetUnfocusedProperty, new Binding("UnfocusDialogEntry", BindingMode.TwoWay));
            dialogEntry.SetBinding(BxEntry.SetFocusProperty, new Binding("DialogEntryFocus", BindingMode.TwoWay));
            dialogEntry.SetBinding(InputView.KeyboardProperty, new Binding("DialogKeyboard"));
            quantityInputPanel.Children.Add(dialogEntry);
            quantityDialogLayout.Children.Add(quantityInputPanel);

            var dialogButtonPanel = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            var dialogCancelButton = new Button
            {
                BackgroundColor = Color.Gray,
                Margin = new Thickness(0, 10, 5, 0)
            };
            dialogCancelButton.SetBinding(Button.TextProperty, new Binding("DialogCancelButtonText"));
            dialogCancelButton.SetBinding(Button.CommandProperty, new Binding("DialogCancelCommand"));
            dialogButtonPanel.Children.Add(dialogCancelButton);

            var dialogOkButton = new Button { Margin = new Thickness(5, 10, 0, 0) };
            dialogOkButton.SetBinding(Button.TextProperty, new Binding("DialogOkButtonText"));
            dialogOkButton.SetBinding(Button.CommandProperty, new Binding("DialogOkCommand"));
            dialogButtonPanel.Children.Add(dialogOkButton);
            quantityDialogLayout.Children.Add(dialogButtonPanel);

            quantityDialog.Children.Add(quantityDialogLayout);
            GridMain.Children.Add(quantityDialog);

            // Comment dialog
            var commentDialog = new AbsoluteLayout
            {
                BackgroundColor = Color.FromHex("#C0808080"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            commentDialog.SetBinding(VisualElement.IsVisibleProperty, new Binding("CommentDialogVisible"));
            Grid.SetRowSpan(commentDialog, 10);
            Grid.SetColumnSpan(commentDialog, 4);

            var commentDialogLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = new Thickness(0, 0, 0, 10)
            };
            AbsoluteLayout.SetLayoutBounds(commentDialogLayout, new Rectangle(0.5, 0.15, 0.9, -1));
            AbsoluteLayout.SetLayoutFlags(commentDialogLayout, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

            var commentDialogNameLabel = new Label
            {
                BackgroundColor = Color.FromHex("#2196F3"),
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Padding = new Thickness(5)
            };
            commentDialogNameLabel.SetBinding(Label.TextProperty, new Binding("CommentDialogName"));
            commentDialogLayout.Children.Add(commentDialogNameLabel);

            var commentInputPanel = new AbsoluteLayout();
            var commentDialogEntry = new BxEntry();
            commentDialogEntry.SetBinding(Entry.TextProperty, new Binding("CommentDialogInput"));
            AbsoluteLayout.SetLayoutBounds(commentDialogEntry, new Rectangle(0.5, 0.5, 0.5, 1));
            AbsoluteLayout.SetLayoutFlags(commentDialogEntry, AbsoluteLayoutFlags.All);
            commentDialogEntry.SetBinding(BxEntry.SetUnfocusedProperty, new Binding("UnfocusCommentDialogEntry", BindingMode.TwoWay));
            commentDialogEntry.SetBinding(BxEntry.SetFocusProperty, new Binding("CommentDialogEntryFocus", BindingMode.TwoWay));
            commentInputPanel.Children.Add(commentDialogEntry);
            commentDialogLayout.Children.Add(commentInputPanel);

            var commentButtonPanel = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            var commentDialogOkButton = new Button { Margin = new Thickness(5, 10, 0, 0) };
            commentDialogOkButton.SetBinding(Button.TextProperty, new Binding("CommentDialogOkButtonText"));
            commentDialogOkButton.SetBinding(Button.CommandProperty, new Binding("CommentDialogOkCommand"));
            commentButtonPanel.Children.Add(commentDialogOkButton);
            commentDialogLayout.Children.Add(commentButtonPanel);

            commentDialog.Children.Add(commentDialogLayout);
            GridMain.Children.Add(commentDialog);

            // Loading overlay
            var dimView = new ContentView
            {
                BackgroundColor = Color.FromHex("#111111"),
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRowSpan(dimView, 10);
            Grid.SetColumnSpan(dimView, 4);
            dimView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            GridMain.Children.Add(dimView);

            var activityIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRowSpan(activityIndicator, 10);
            Grid.SetColumnSpan(activityIndicator, 4);
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsLoading"));
            GridMain.Children.Add(activityIndicator);

            Content = GridMain;
        }
    }
}
