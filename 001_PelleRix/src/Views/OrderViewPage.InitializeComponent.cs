/*
 * Builds the order page in code: header fields, product lines, totals, toolbar and a loading
 * overlay, all bound by name to an autowired view model.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Mvvm;
using PelleRix.Controls;

namespace PelleRix.Views
{
	public partial class OrderViewPage : BxContentPage
	{
		private BxGrid GridMain;
		private BxHeaderLabel OrdernoHeader;
		private Label Orderno;
		private BxHeaderLabel CustomernameHeader;
		private Label Customername;
		private BxHeaderLabel CustomernoHeader;
		private Label Customerno;
		private CollectionView OrderViewCollectionView;

		/// <summary>
		/// Row indices set below must match the nine row definitions; the loading overlay spans all
		/// nine rows so it covers the whole page.
		/// </summary>
		private void InitializeComponent()
		{
			var doubleToStringConverter = new DoubleToStringConverter();
			var gridLengthToBoolConverter = new GridLengthToBoolConverter();
			var resources = new ResourceDictionary();
			resources.Add("DoubleToStringConverter", doubleToStringConverter);
			resources.Add("GridLengthToBoolConverter", gridLengthToBoolConverter);
			Resources = resources;

			SetValue(ViewModelLocator.AutowireViewModelProperty, (bool?)true);
			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

			GridMain = new BxGrid { RowSpacing = 0 };
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });

			var headerColumn = new ColumnDefinition();
			headerColumn.SetBinding(ColumnDefinition.WidthProperty, "HeaderWidth");
			GridMain.ColumnDefinitions.Add(headerColumn);
			GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			OrdernoHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
			OrdernoHeader.SetBinding(Label.TextProperty, "OrdernoHeader");
			OrdernoHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowOrderno");
			Grid.SetRow(OrdernoHeader, 0);
			Grid.SetColumn(OrdernoHeader, 0);
			GridMain.Children.Add(OrdernoHeader);

			Orderno = new Label { Margin = new Thickness(0, 0, 5, 0) };
			Orderno.SetBinding(Label.TextProperty, "Orderno");
			Orderno.SetBinding(VisualElement.IsVisibleProperty, "ShowOrderno");
			Grid.SetRow(Orderno, 0);
			Grid.SetColumn(Orderno, 1);
			GridMain.Children.Add(Orderno);

			CustomernameHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
			CustomernameHeader.SetBinding(Label.TextProperty, "CustomernameHeader");
			CustomernameHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowCustomername");
			Grid.SetRow(CustomernameHeader, 1);
			Grid.SetColumn(CustomernameHeader, 0);
			GridMain.Children.Add(CustomernameHeader);

			Customername = new Label { Margin = new Thickness(0, 0, 5, 0) };
			Customername.SetBinding(Label.TextProperty, "Customername");
			Customername.SetBinding(VisualElement.IsVisibleProperty, "ShowCustomername");
			Grid.SetRow(Customername, 1);
			Grid.SetColumn(Customername, 1);
			GridMain.Children.Add(Customername);

			CustomernoHeader = new BxHeaderLabel { Margin = new Thickness(5, 0, 0, 0) };
			CustomernoHeader.SetBinding(Label.TextProperty, "CustomernoHeader");
			CustomernoHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowCustomerno");
			Grid.SetRow(CustomernoHeader, 2);
			Grid.SetColumn(CustomernoHeader, 0);
			GridMain.Children.Add(CustomernoHeader);

			Customerno = new Label { Margin = new Thickness(0, 0, 5, 0) };
			Customerno.SetBinding(Label.TextProperty, "Customerno");
			Customerno.SetBinding(VisualElement.IsVisibleProperty, "ShowCustomerno");
			Grid.SetRow(Customerno, 2);
			Grid.SetColumn(Customerno, 1);
			GridMain.Children.Add(Customerno);

			var columnHeaderGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
			Grid.SetRow(columnHeaderGrid, 3);
			Grid.SetColumnSpan(columnHeaderGrid, 2);
			columnHeaderGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
			columnHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var productnoColumn = new ColumnDefinition();
			productnoColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnoColumnWidth", BindingMode.OneWay));
			columnHeaderGrid.ColumnDefinitions.Add(productnoColumn);
			var productnameColumn = new ColumnDefinition();
			productnameColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ProductnameColumnWidth", BindingMode.OneWay));
			columnHeaderGrid.ColumnDefinitions.Add(productnameColumn);
			var quantityColumn = new ColumnDefinition();
			quantityColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("QuantityColumnWidth", BindingMode.OneWay));
			columnHeaderGrid.ColumnDefinitions.Add(quantityColumn);
			var unitColumn = new ColumnDefinition();
			unitColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("UnitColumnWidth", BindingMode.OneWay));
			columnHeaderGrid.ColumnDefinitions.Add(unitColumn);

			var productnoHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
			productnoHeader.SetBinding(Label.TextProperty, "ProductnoColumnHeader");
			Grid.SetColumn(productnoHeader, 0);
			productnoHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductnoColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(productnoHeader);

			var productnameHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
			productnameHeader.SetBinding(Label.TextProperty, "ProductnameColumnHeader");
			Grid.SetColumn(productnameHeader, 1);
			productnameHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductnameColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(productnameHeader);

			var quantityHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End };
			quantityHeader.SetBinding(Label.TextProperty, "QuantityColumnHeader");
			Grid.SetColumn(quantityHeader, 2);
			quantityHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("QuantityColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(quantityHeader);

			var unitHeader = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.End };
			unitHeader.SetBinding(Label.TextProperty, "UnitColumnHeader");
			Grid.SetColumn(unitHeader, 3);
			unitHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("UnitColumnWidth", converter: gridLengthToBoolConverter));
			columnHeaderGrid.Children.Add(unitHeader);

			GridMain.Children.Add(columnHeaderGrid);

			var topSeparator = new BoxView { HeightRequest = 1, BackgroundColor = Color.FromHex("#BDBDBD") };
			Grid.SetRow(topSeparator, 4);
			Grid.SetColumnSpan(topSeparator, 2);
			GridMain.Children.Add(topSeparator);

			OrderViewCollectionView = new CollectionView { SelectionMode = SelectionMode.Single };
			Grid.SetRow(OrderViewCollectionView, 5);
			Grid.SetColumnSpan(OrderViewCollectionView, 2);
			OrderViewCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Lines");
			OrderViewCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedLine", BindingMode.TwoWay));
			OrderViewCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
			GridMain.Children.Add(OrderViewCollectionView);

			var totalsLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.EndAndExpand,
				Padding = new Thickness(5, 1, 0, 1)
			};
			totalsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalLabel");
			Grid.SetRow(totalsLayout, 6);
			Grid.SetColumnSpan(totalsLayout, 2);

			var totalQuantity = new Label { Margin = new Thickness(0, 0, 5, 0) };
			totalQuantity.SetBinding(Label.TextProperty, "TotalQuantity");
			totalQuantity.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalQuantity");
			totalsLayout.Children.Add(totalQuantity);

			var totalPrice = new Label { Margin = new Thickness(0, 0, 5, 0) };
			totalPrice.SetBinding(Label.TextProperty, "TotalPrice");
			totalPrice.SetBinding(VisualElement.IsVisibleProperty, "ShowTotalPrice");
			totalsLayout.Children.Add(totalPrice);

			GridMain.Children.Add(totalsLayout);

			var bottomSeparator = new BoxView { HeightRequest = 1, BackgroundColor = Color.FromHex("#BDBDBD") };
			Grid.SetRow(bottomSeparator, 7);
			Grid.SetColumnSpan(bottomSeparator, 2);
			GridMain.Children.Add(bottomSeparator);

			var toolbar = new AbsoluteLayout { HeightRequest = 59 };
			Grid.SetRow(toolbar, 8);
			Grid.SetColumnSpan(toolbar, 2);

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
			AbsoluteLayout.SetLayoutBounds(printLineButton, new Rectangle(0.33, 0, 0.25, 1));
			AbsoluteLayout.SetLayoutFlags(printLineButton, AbsoluteLayoutFlags.All);
			printLineButton.SetBinding(VisualElement.IsVisibleProperty, "ShowPrintLineButton");
			printLineButton.SetBinding(BxToolbarItem.IconColorProperty, "PrintLineButtonColor");
			printLineButton.SetBinding(BxToolbarItem.TextColorProperty, "PrintLineButtonColor");
			toolbar.Children.Add(printLineButton);

			var moreButton = new BxToolbarItem();
			moreButton.SetBinding(BxToolbarItem.TextProperty, "MoreButtonText");
			moreButton.SetValue(BxToolbarItem.IconProperty, "fas-bars");
			moreButton.SetBinding(BxToolbarItem.CommandProperty, "MoreCommand");
			AbsoluteLayout.SetLayoutBounds(moreButton, new Rectangle(0.67, 0, 0.25, 1));
			AbsoluteLayout.SetLayoutFlags(moreButton, AbsoluteLayoutFlags.All);
			moreButton.SetBinding(VisualElement.IsVisibleProperty, "ShowMoreButton");
			toolbar.Children.Add(moreButton);

			var copyOrderButton = new BxToolbarItem();
			copyOrderButton.SetBinding(BxToolbarItem.TextProperty, "CopyOrderButtonText");
			copyOrderButton.SetValue(BxToolbarItem.IconProperty, "far-copy");
			copyOrderButton.SetBinding(BxToolbarItem.CommandProperty, "CopyOrderCommand");
			AbsoluteLayout.SetLayoutBounds(copyOrderButton, new Rectangle(1, 0, 0.25, 1));
			AbsoluteLayout.SetLayoutFlags(copyOrderButton, AbsoluteLayoutFlags.All);
			copyOrderButton.SetBinding(VisualElement.IsVisibleProperty, "ShowCopyOrderButton");
			copyOrderButton.SetBinding(BxToolbarItem.IconColorProperty, "CopyOrderButtonColor");
			copyOrderButton.SetBinding(BxToolbarItem.TextColorProperty, "CopyOrderButtonColor");
			toolbar.Children.Add(copyOrderButton);

			GridMain.Children.Add(toolbar);

			var loadingOverlay = new ContentView
			{
				BackgroundColor = Color.FromHex("#111111"),
				Opacity = 0.5,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRowSpan(loadingOverlay, 9);
			Grid.SetColumnSpan(loadingOverlay, 2);
			loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			GridMain.Children.Add(loadingOverlay);

			var loadingIndicator = new ActivityIndicator
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRowSpan(loadingIndicator, 9);
			Grid.SetColumnSpan(loadingIndicator, 2);
			loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
			GridMain.Children.Add(loadingIndicator);

			Content = GridMain;
		}
	}
}
