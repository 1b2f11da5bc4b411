/*
 * Builds the page's ten-row grid in code, binding its controls to view-model properties by name.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	public partial class OrderBatchPage : BxContentPage
	{
		private void InitializeComponent()
		{
			var doubleToStringConverter = new DoubleToStringConverter();
			var gridLengthToBoolConverter = new GridLengthToBoolConverter();
			Resources = new ResourceDictionary();
			Resources.Add("DoubleToStringConverter", doubleToStringConverter);
			Resources.Add("GridLengthToBoolConverter", gridLengthToBoolConverter);

			ViewModelLocator.SetAutowireViewModel(this, true);
			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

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

			var firstHeaderColumn = new ColumnDefinition();
			firstHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchOverviewHeaderWidth");
			GridMain.ColumnDefinitions.Add(firstHeaderColumn);
			GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			var secondHeaderColumn = new ColumnDefinition();
			secondHeaderColumn.SetBinding(ColumnDefinition.WidthProperty, "BatchOverviewHeaderWidth");
			GridMain.ColumnDefinitions.Add(secondHeaderColumn);
			GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			// Product information
			var productnoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
			productnoLabel.SetBinding(Label.TextProperty, "Productno");
			productnoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductno");
			Grid.SetRow(productnoLabel, 0);
			Grid.SetColumnSpan(productnoLabel, 4);
			GridMain.Children.Add(productnoLabel);

			var productnameLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
			productnameLabel.SetBinding(Label.TextProperty, "Productname");
			productnameLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductname");
			Grid.SetRow(productnameLabel, 0);
			Grid.SetColumnSpan(productnameLabel, 4);
			GridMain.Children.Add(productnameLabel);

			var productInfoLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
			productInfoLabel.SetBinding(Label.TextProperty, "ProductInfo");
			productInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProductInfo");
			Grid.SetRow(productInfoLabel, 0);
			Grid.SetColumnSpan(productInfoLabel, 4);
			GridMain.Children.Add(productInfoLabel);

			// Total quantity and search
			var searchGrid = new BxGrid
			{
				Padding = new Thickness(5d, 0d, 5d, 0d),
				ColumnSpacing = 0d
			};
			Grid.SetRow(searchGrid, 1);
			Grid.SetColumnSpan(searchGrid, 4);
			searchGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			TotalQuantityHeader = new Label();
			TotalQuantityHeader.SetBinding(Label.TextProperty, "TotalQuantityHeader");
			TotalQuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalQuantity");
			Grid.SetColumn(TotalQuantityHeader, 0);
			TotalQuantityHeader.SetBinding(VisualElement.WidthRequestProperty, "BatchOverviewHeaderWidth");
			searchGrid.Children.Add(TotalQuantityHeader);

			TotalQuantity = new Label();
			TotalQuantity.SetBinding(Label.TextProperty, "TotalQuantity");
			TotalQuantity.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalQuantity");
			Grid.SetColumn(TotalQuantity, 1);
			searchGrid.Children.Add(TotalQuantity);

			var searchBar = new BxSearchBar
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0d),
				FontSize = 15d
			};
			searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
			Grid.SetColumn(searchBar, 2);
			searchBar.SetBinding(SearchBar.SearchCommandProperty, "AddBatchCommand");
			searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
			searchBar.SetBinding(BxSearchBar.SetFocusProperty, new Binding("SearchFocused", BindingMode.TwoWay));
			searchGrid.Children.Add(searchBar);
			GridMain.Children.Add(searchGrid);

			// Batch details
			QuantityHeader = new Label { Margin = new Thickness(5d, 0d, 0d, 0d) };
			QuantityHeader.SetBinding(Label.TextProperty, "QuantityHeader");
			QuantityHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchQuantity");
			Grid.SetRow(QuantityHeader, 2);
			Grid.SetColumn(QuantityHeader, 0);
			GridMain.Children.Add(QuantityHeader);

			Quantity = new BxEntry
			{
				Margin = new Thickness(0d, 0d, 5d, 0d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Keyboard = Keyboard.Numeric
			};
			Quantity.SetBinding(Entry.TextProperty, "Quantity");
			Quantity.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchQuantity");
			Grid.SetRow(Quantity, 2);
			Grid.SetColumn(Quantity, 1);
			Quantity.SetBinding(BxEntry.SetFocusProperty, new Binding("QuantityFocused", BindingMode.TwoWay));
			Quantity.SetBinding(BxEntry.UnfocusedCommandProperty, "QuantityUnfocusedCommand");
			Quantity.SetBinding(Entry.PlaceholderProperty, "QuantityPlaceholder");
			Quantity.SetBinding(VisualElement.IsEnabledProperty, "QuantityEnabled");
			GridMain.Children.Add(Quantity);

			BatchLocationHeader = new Label
			{
				Margin = new Thickness(5d, 0d, 0d, 0d),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			BatchLocationHeader.SetBinding(Label.TextProperty, "BatchLocationHeader");
			Grid.SetRow(BatchLocationHeader, 3);
			Grid.SetColumn(BatchLocationHeader, 0);
			BatchLocationHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchLocation");
			GridMain.Children.Add(BatchLocationHeader);

			BatchLocation = new Label
			{
				Margin = new Thickness(0d, 0d, 5d, 0d),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			BatchLocation.SetBinding(Label.TextProperty, "BatchLocation");
			Grid.SetRow(BatchLocation, 3);
			Grid.SetColumn(BatchLocation, 1);
			Grid.SetColumnSpan(BatchLocation, 3);
			BatchLocation.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchLocation");
			GridMain.Children.Add(BatchLocation);

			BatchExpiryDateHeader = new Label
			{
				Margin = new Thickness(5d, 0d, 0d, 0d),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			BatchExpiryDateHeader.SetBinding(Label.TextProperty, "BatchExpiryDateHeader");
			Grid.SetRow(BatchExpiryDateHeader, 4);
			Grid.SetColumn(BatchExpiryDateHeader, 0);
			BatchExpiryDateHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchExpiryDate");
			GridMain.Children.Add(BatchExpiryDateHeader);

			BatchExpiryDate = new Label
			{
				Margin = new Thickness(0d, 0d, 5d, 0d),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			BatchExpiryDate.SetBinding(Label.TextProperty, "BatchExpiryDate");
			Grid.SetRow(BatchExpiryDate, 4);
			Grid.SetColumn(BatchExpiryDate, 1);
			Grid.SetColumnSpan(BatchExpiryDate, 3);
			BatchExpiryDate.SetBinding(VisualElement.IsVisibleProperty, "ShowBatchExpiryDate");
			GridMain.Children.Add(BatchExpiryDate);

			// Column headers of the batch list
			var columnHeaderGrid = new BxGrid { Padding = new Thickness(5d, 0d, 5d, 0d) };
			Grid.SetRow(columnHeaderGrid, 5);
			Grid.SetColumnSpan(columnHeaderGrid, 4);
			columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
			columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var batchnoColumn = new ColumnDefinition();
			batchnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("BatchnoColumnWidth", BindingMode.TwoWay));
			columnHeaderGrid.ColumnDefinitions.Add(batchnoColumn);
			var locationColumn = new ColumnDefinition();
			locationColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("LocationColumnWidth", BindingMode.TwoWay));
			columnHeaderGrid.ColumnDefinitions.Add(locationColumn);
			var quantityColumn = new ColumnDefinition();
			quantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("QuantityColumnWidth", BindingMode.TwoWay));
			columnHeaderGrid.ColumnDefinitions.Add(quantityColumn);

			var batchnoColumnHeader = new Label
			{
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.End
			};
			batchnoColumnHeader.SetBinding(Label.TextProperty, "BatchnoColumnHeader");
			Grid.SetColumn(batchnoColumnHeader, 0);
			batchnoColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("BatchnoColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(batchnoColumnHeader);

			var locationColumnHeader = new Label
			{
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.End
			};
			locationColumnHeader.SetBinding(Label.TextProperty, "LocationColumnHeader");
			Grid.SetColumn(locationColumnHeader, 1);
			locationColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("LocationColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(locationColumnHeader);

			var quantityColumnHeader = new Label
			{
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.End
			};
			quantityColumnHeader.SetBinding(Label.TextProperty, "QuantityColumnHeader");
			Grid.SetColumn(quantityColumnHeader, 2);
			quantityColumnHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("QuantityColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(quantityColumnHeader);
			GridMain.Children.Add(columnHeaderGrid);

			var topSeparator = new BoxView
			{
				HeightRequest = 1d,
				BackgroundColor = Color.FromHex("#BDBDBD")
			};
			Grid.SetRow(topSeparator, 6);
			Grid.SetColumnSpan(topSeparator, 4);
			GridMain.Children.Add(topSeparator);

			// Batch list
			OrderBatchCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
			Grid.SetRow(OrderBatchCollectionView, 7);
			Grid.SetColumnSpan(OrderBatchCollectionView, 4);
			OrderBatchCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
			OrderBatchCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedItem", BindingMode.TwoWay));
			var itemTemplateLoader = new ItemTemplateLoader();
			var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
			itemTemplateLoader.parentValues = new object[] { itemTemplate, OrderBatchCollectionView, GridMain, this };
			itemTemplateLoader.root = this;
			OrderBatchCollectionView.ItemTemplate = itemTemplate;
			GridMain.Children.Add(OrderBatchCollectionView);

			var bottomSeparator = new BoxView
			{
				HeightRequest = 1d,
				BackgroundColor = Color.FromHex("#BDBDBD")
			};
			Grid.SetRow(bottomSeparator, 8);
			Grid.SetColumnSpan(bottomSeparator, 4);
			GridMain.Children.Add(bottomSeparator);

			// Button bar
			var buttonBar = new AbsoluteLayout { HeightRequest = 59d };
			Grid.SetRow(buttonBar, 9);
			Grid.SetColumnSpan(buttonBar, 4);

			var backButton = new BxToolbarItem();
			backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
			backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
			backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
			AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0d, 0d, 0.25, 1d));
			AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
			backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
			buttonBar.Children.Add(backButton);

			var deleteLineButton = new BxToolbarItem();
			deleteLineButton.SetBinding(BxToolbarItem.TextProperty, "DeleteLineButtonText");
			deleteLineButton.SetValue(BxToolbarItem.IconProperty, "far-trash-alt");
			deleteLineButton.SetBinding(BxToolbarItem.CommandProperty, "DeleteLineCommand");
			AbsoluteLayout.SetLayoutBounds(deleteLineButton, new Rectangle(0.33, 0d, 0.25, 1d));
			AbsoluteLayout.SetLayoutFlags(deleteLineButton, AbsoluteLayoutFlags.All);
			deleteLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowDeleteLineButton");
			deleteLineButton.SetBinding(BxToolbarItem.TextColorProperty, "DeleteLineButtonColor");
			deleteLineButton.SetBinding(BxToolbarItem.IconColorProperty, "DeleteLineButtonColor");
			buttonBar.Children.Add(deleteLineButton);

			var printLineButton = new BxToolbarItem();
			printLineButton.SetBinding(BxToolbarItem.TextProperty, "PrintLineButtonText");
			printLineButton.SetValue(BxToolbarItem.IconProperty, "fas-print");
			printLineButton.SetBinding(BxToolbarItem.CommandProperty, "PrintLineCommand");
			AbsoluteLayout.SetLayoutBounds(printLineButton, new Rectangle(0.67, 0d, 0.25, 1d));
			AbsoluteLayout.SetLayoutFlags(printLineButton, AbsoluteLayoutFlags.All);
			printLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
			printLineButton.SetBinding(BxToolbarItem.IconColorProperty, "DeleteLineButtonColor");
			printLineButton.SetBinding(BxToolbarItem.TextColorProperty, "DeleteLineButtonColor");
			buttonBar.Children.Add(printLineButton);

			var confirmButton = new BxToolbarItem();
			confirmButton.SetBinding(BxToolbarItem.TextProperty, "ConfirmButtonText");
			confirmButton.SetValue(BxToolbarItem.IconProperty, "fas-check");
			confirmButton.SetBinding(BxToolbarItem.CommandProperty, "ConfirmCommand");
			AbsoluteLayout.SetLayoutBounds(confirmButton, new Rectangle(1d, 0d, 0.25, 1d));
			AbsoluteLayout.SetLayoutFlags(confirmButton, AbsoluteLayoutFlags.All);
			buttonBar.Children.Add(confirmButton);
			GridMain.Children.Add(buttonBar);

			// Loading overlay
			var loadingOverlay = new ContentView
			{
				BackgroundColor = Color.FromHex("#111111"),
				Opacity = 0.5,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRowSpan(loadingOverlay, 10);
			Grid.SetColumnSpan(loadingOverlay, 4);
			loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			GridMain.Children.Add(loadingOverlay);

			var loadingIndicator = new ActivityIndicator
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRowSpan(loadingIndicator, 10);
			Grid.SetColumnSpan(loadingIndicator, 4);
			loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
			GridMain.Children.Add(loadingIndicator);

			Content = GridMain;
		}
	}
}
