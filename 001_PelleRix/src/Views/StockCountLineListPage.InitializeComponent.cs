/*
 * Builds the stock count line page in code as a seven-row grid: product labels, a search bar, a
 * column header row, the line list, a two-button toolbar and a loading overlay. Text, visibility,
 * commands and selection bind to the view model, which Prism auto-wires. The header column widths
 * bind two-way to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Mvvm;
using PelleRix.Controls;

namespace PelleRix.Views {

	public partial class StockCountLineListPage : BxContentPage {

		/// <summary>
		/// The overlay and spinner are added last and span all seven rows, so they draw above
		/// everything while IsLoading is true.
		/// </summary>
		private void InitializeComponent() {
			var gridLengthToBoolConverter = new GridLengthToBoolConverter();
			Resources = new ResourceDictionary {
				{ "DoubleToStringConverter", new DoubleToStringConverter() },
				{ "StringToColorConverter", new StringToColorConverter() },
				{ "GridLengthToBoolConverter", gridLengthToBoolConverter },
			};
			SetValue(ViewModelLocator.AutowireViewModelProperty, true);
			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

			GridMain = new BxGrid { StyleId = "GridMain", RowSpacing = 0 };
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			GridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(59) });
			GridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			AddProductLabel("Productno", "ShowProductno");
			AddProductLabel("Productname", "ShowProductname");
			AddProductLabel("ProductInfo", "ShowProductInfo");

			var searchBar = new BxSearchBar {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0),
				FontSize = 15
			};
			searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
			searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchCommand");
			searchBar.SetBinding(SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
			searchBar.SetBinding(BxSearchBar.SetFocusProperty, "SearchFocused", BindingMode.TwoWay);
			Grid.SetRow(searchBar, 1);
			Grid.SetColumn(searchBar, 0);
			GridMain.Children.Add(searchBar);

			var headerGrid = new BxGrid { Padding = new Thickness(5, 0, 5, 0) };
			Grid.SetRow(headerGrid, 2);
			Grid.SetColumn(headerGrid, 0);
			headerGrid.SetBinding(BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
			headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			AddHeaderColumn(headerGrid, "LocationColumnWidth");
			AddHeaderColumn(headerGrid, "ProductnoColumnWidth");
			AddHeaderColumn(headerGrid, "ProductnameColumnWidth");
			AddHeaderColumn(headerGrid, "BatchnoColumnWidth");
			AddHeaderColumn(headerGrid, "UnitColumnWidth");
			AddHeaderLabel(headerGrid, 0, "LocationColumnHeader", "LocationColumnWidth", gridLengthToBoolConverter);
			AddHeaderLabel(headerGrid, 1, "ProductnoColumnHeader", "ProductnoColumnWidth", gridLengthToBoolConverter);
			AddHeaderLabel(headerGrid, 2, "ProductnameColumnHeader", "ProductnameColumnWidth", gridLengthToBoolConverter);
			AddHeaderLabel(headerGrid, 3, "BatchnoColumnHeader", "BatchnoColumnWidth", gridLengthToBoolConverter);
			AddHeaderLabel(headerGrid, 4, "UnitColumnHeader", "UnitColumnWidth", gridLengthToBoolConverter);
			GridMain.Children.Add(headerGrid);

			AddSeparator(3);

			StockCountLineCollectionView = new CollectionView {
				StyleId = "StockCountLineCollectionView",
				SelectionMode = SelectionMode.Single
			};
			Grid.SetRow(StockCountLineCollectionView, 4);
			Grid.SetColumn(StockCountLineCollectionView, 0);
			StockCountLineCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "Items");
			StockCountLineCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
			StockCountLineCollectionView.ItemTemplate = new DataTemplate(CreateStockCountLineListTemplate);
			GridMain.Children.Add(StockCountLineCollectionView);

			AddSeparator(5);

			var toolbar = new AbsoluteLayout { HeightRequest = 59 };
			Grid.SetRow(toolbar, 6);
			Grid.SetColumn(toolbar, 0);

			var backButton = new BxToolbarItem();
			backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
			backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
			backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
			AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.25, 1));
			AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
			backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
			toolbar.Children.Add(backButton);

			var refreshButton = new BxToolbarItem();
			refreshButton.SetBinding(BxToolbarItem.TextProperty, "RefreshButtonText");
			refreshButton.SetValue(BxToolbarItem.IconProperty, "fas-sync-alt");
			refreshButton.SetBinding(BxToolbarItem.CommandProperty, "RefreshCommand");
			AbsoluteLayout.SetLayoutBounds(refreshButton, new Rectangle(0.5, 0, 0.25, 1));
			AbsoluteLayout.SetLayoutFlags(refreshButton, AbsoluteLayoutFlags.All);
			refreshButton.SetBinding(VisualElement.IsVisibleProperty, "ShowRefreshButton");
			toolbar.Children.Add(refreshButton);

			GridMain.Children.Add(toolbar);

			var loadingOverlay = new ContentView {
				BackgroundColor = Color.FromRgb(17, 17, 17),
				Opacity = 0.5,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRowSpan(loadingOverlay, 7);
			Grid.SetColumn(loadingOverlay, 0);
			loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			GridMain.Children.Add(loadingOverlay);

			var activityIndicator = new ActivityIndicator {
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRowSpan(activityIndicator, 7);
			Grid.SetColumn(activityIndicator, 0);
			activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
			GridMain.Children.Add(activityIndicator);

			Content = GridMain;
		}

		/// <summary>
		/// All product labels share row 0, so their visibility bindings decide which ones show.
		/// </summary>
		private void AddProductLabel(string textPath, string visiblePath) {
			var label = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
			label.SetBinding(Label.TextProperty, textPath);
			label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
			Grid.SetRow(label, 0);
			GridMain.Children.Add(label);
		}

		private static void AddHeaderColumn(Grid headerGrid, string widthPath) {
			var column = new ColumnDefinition();
			column.SetBinding(ColumnDefinition.WidthProperty, widthPath, BindingMode.TwoWay);
			headerGrid.ColumnDefinitions.Add(column);
		}

		private static void AddHeaderLabel(Grid headerGrid, int column, string headerPath, string widthPath, IValueConverter converter) {
			var label = new Label {
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.End
			};
			label.SetBinding(Label.TextProperty, headerPath);
			Grid.SetColumn(label, column);
			// The converter maps the column width to a bool, so a header hides whenever its column
			// width says it should.
			label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: converter));
			headerGrid.Children.Add(label);
		}

		private void AddSeparator(int row) {
			var separator = new BoxView {
				HeightRequest = 1,
				BackgroundColor = Color.FromRgb(189, 189, 189)
			};
			Grid.SetRow(separator, row);
			Grid.SetColumn(separator, 0);
			GridMain.Children.Add(separator);
		}
	}
}
