/*
 * Builds the whole stock count batch page in code and binds nearly every property by path to a
 * view model that Prism's locator attaches. A seven-row grid holds the product labels, the search
 * bar with an add-batch icon, the column headers, the batch list and a toolbar. A dialog overlay
 * and a loading overlay are added last and span every row. Each row of the list is built by
 * StockCountBatchTemplateLoader. That loader receives the page and finds the list through a name
 * registered on the page's name scope.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelleRix.ViewModels;
using Prism.Navigation;
using Plugin.Iconize;
using Prism.Commands;
using SignaturePad.Forms;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using PelleRix.Controls;
using Newtonsoft.Json;
using Prism.Common;
using Prism.Mvvm;

namespace PelleRix.Views
{
	public partial class StockCountBatchPage : BxContentPage
	{
		private void InitializeComponent ()
		{
			// Kept in a local as well as in Resources, because CreateColumnHeader passes this same
			// instance straight into its visibility bindings.
			var gridLengthToBoolConverter = new GridLengthToBoolConverter ();
			Resources = new ResourceDictionary ();
			Resources.Add ("DoubleToStringConverter", new DoubleToStringConverter ());
			Resources.Add ("DateTimeToStringConverter", new DateTimeToStringConverter ());
			Resources.Add ("StringToColorConverter", new StringToColorConverter ());
			Resources.Add ("GridLengthToBoolConverter", gridLengthToBoolConverter);

			// Prism creates the view model and sets it as BindingContext, so every string path
			// below resolves against it.
			ViewModelLocator.SetAutowireViewModel (this, true);
			SetValue (Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

			// Rows are: 0 product labels, 1 search bar and icon, 2 headers, 3 separator, 4 list
			// taking the remaining height, 5 separator, 6 fixed 59-unit toolbar. Column 1 is Auto,
			// so it is only as wide as the add icon.
			GridMain = new BxGrid { RowSpacing = 0 };
			GridMain.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1) });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = GridLength.Star });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1) });
			GridMain.RowDefinitions.Add (new RowDefinition { Height = new GridLength (59) });
			GridMain.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			GridMain.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			// Each label's visibility comes from its own Show path on the view model.
			Label CreateProductLabel (string textPath, string visiblePath)
			{
				var label = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
				label.SetBinding (Label.TextProperty, textPath);
				label.SetBinding (VisualElement.IsVisibleProperty, visiblePath);
				return label;
			}

			// Add(view, left, right, top, bottom) uses exclusive ends, so (0, 2, 0, 1) covers
			// columns 0–1 of row 0. All three labels share that cell, and if more than one flag is
			// true they draw over each other.
			GridMain.Children.Add (CreateProductLabel ("Productno", "ShowProductno"), 0, 2, 0, 1);
			GridMain.Children.Add (CreateProductLabel ("Productname", "ShowProductname"), 0, 2, 0, 1);
			GridMain.Children.Add (CreateProductLabel ("ProductInfo", "ShowProductInfo"), 0, 2, 0, 1);

			var searchBar = new BxSearchBar
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness (0),
				FontSize = 15
			};
			searchBar.SetBinding (SearchBar.TextProperty, "SearchText");
			searchBar.SetBinding (SearchBar.SearchCommandProperty, "SearchCommand");
			searchBar.SetBinding (SearchBar.PlaceholderProperty, "SearchBarPlaceholder");
			// OneWay, so the view model can push focus to the search bar but the control never
			// writes a value back.
			searchBar.SetBinding (BxSearchBar.SetFocusProperty, new Binding ("SearchFocused", BindingMode.OneWay));
			GridMain.Children.Add (searchBar, 0, 1);

			var addBatchIcon = new IconImage
			{
				Icon = "fas-plus-circle",
				IconColor = Color.FromHex ("#1A237E"),
				HeightRequest = 35,
				WidthRequest = 35,
				Margin = new Thickness (3),
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			addBatchIcon.SetBinding (VisualElement.IsVisibleProperty, "ShowAddBatchButton");
			var addBatchTap = new TapGestureRecognizer ();
			addBatchTap.SetBinding (TapGestureRecognizer.CommandProperty, "AddBatchCommand");
			addBatchIcon.GestureRecognizers.Add (addBatchTap);
			// With two arguments Add takes column then row, which puts the icon beside the search
			// bar in column 1.
			GridMain.Children.Add (addBatchIcon, 1, 1);

			var columnHeaders = new BxGrid { Padding = new Thickness (5, 0, 5, 0) };
			columnHeaders.SetBinding (BxGrid.ExtraColumnsProperty, "ExtraColumnHeaders");
			columnHeaders.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

			// Widths are bound OneWay, so the view model alone sizes each header column.
			ColumnDefinition CreateColumn (string widthPath)
			{
				var column = new ColumnDefinition ();
				column.SetBinding (ColumnDefinition.WidthProperty, new Binding (widthPath, BindingMode.OneWay));
				return column;
			}

			columnHeaders.ColumnDefinitions.Add (CreateColumn ("ProductnoColumnWidth"));
			columnHeaders.ColumnDefinitions.Add (CreateColumn ("LocationColumnWidth"));
			columnHeaders.ColumnDefinitions.Add (CreateColumn ("BatchnoColumnWidth"));
			columnHeaders.ColumnDefinitions.Add (CreateColumn ("BatchidColumnWidth"));
			columnHeaders.ColumnDefinitions.Add (CreateColumn ("ExpiryDateColumnWidth"));
			columnHeaders.ColumnDefinitions.Add (CreateColumn ("ExpectedQuantityColumnWidth"));

			// The header's visibility reuses its column's width path through
			// GridLengthToBoolConverter, so one width value drives both the column size and
			// whether its header shows.
			Label CreateColumnHeader (string headerPath, string widthPath)
			{
				var header = new Label
				{
					FontAttributes = FontAttributes.Bold,
					VerticalOptions = LayoutOptions.End
				};
				header.SetBinding (Label.TextProperty, headerPath);
				header.SetBinding (VisualElement.IsVisibleProperty, new Binding (widthPath, converter: gridLengthToBoolConverter));
				return header;
			}

			columnHeaders.Children.Add (CreateColumnHeader ("ProductnoColumnHeader", "ProductnoColumnWidth"), 0, 0);
			columnHeaders.Children.Add (CreateColumnHeader ("LocationColumnHeader", "LocationColumnWidth"), 1, 0);
			columnHeaders.Children.Add (CreateColumnHeader ("BatchnoColumnHeader", "BatchnoColumnWidth"), 2, 0);
			columnHeaders.Children.Add (CreateColumnHeader ("BatchidColumnHeader", "BatchidColumnWidth"), 3, 0);
			columnHeaders.Children.Add (CreateColumnHeader ("ExpiryDateColumnHeader", "ExpiryDateColumnWidth"), 4, 0);
			// The only header aligned to the end of its cell; the others keep the default
			// horizontal options.
			var expectedQuantityHeader = CreateColumnHeader ("ExpectedQuantityColumnHeader", "ExpectedQuantityColumnWidth");
			expectedQuantityHeader.HorizontalOptions = LayoutOptions.End;
			columnHeaders.Children.Add (expectedQuantityHeader, 5, 0);
			GridMain.Children.Add (columnHeaders, 0, 2, 2, 3);

			// One-unit separator in row 3, spanning both columns, to match that row's fixed
			// height.
			GridMain.Children.Add (new BoxView { HeightRequest = 1, BackgroundColor = Color.FromHex ("#BDBDBD") }, 0, 2, 3, 4);

			// LoadDataTemplate is passed as the template's factory. It receives this page through
			// parentValues.
			StockCountBatchCollectionView = new CollectionView
			{
				SelectionMode = SelectionMode.Single,
				ItemTemplate = new DataTemplate (new StockCountBatchTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate)
			};
			StockCountBatchCollectionView.SetBinding (ItemsView.ItemsSourceProperty, "Items");
			// OneWay: the view model's selection is shown in the list, but user selection does not
			// flow back through this binding.
			StockCountBatchCollectionView.SetBinding (SelectableItemsView.SelectedItemProperty, new Binding ("SelectedItem", BindingMode.OneWay));
			GridMain.Children.Add (StockCountBatchCollectionView, 0, 2, 4, 5);
			// The row template (StockCountBatchTemplateLoader) finds the list by this name, to bind its tap and widths to the view model.
			var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope (this) ?? new Xamarin.Forms.Internals.NameScope ();
			Xamarin.Forms.Internals.NameScope.SetNameScope (this, nameScope);
			nameScope.RegisterName ("StockCountBatchCollectionView", StockCountBatchCollectionView);

			GridMain.Children.Add (new BoxView { HeightRequest = 1, BackgroundColor = Color.FromHex ("#BDBDBD") }, 0, 2, 5, 6);

			// Children use fully proportional bounds: 25% wide, full height. Proportional X places
			// 0 at the left edge, 0.5 centred and 1 at the right edge. At 400 wide each item is
			// 100 wide, refresh sits at (400−100)×0.5 = 150 and select-batch at 300.
			var toolbar = new AbsoluteLayout { HeightRequest = 59 };

			var backButton = new BxToolbarItem ();
			backButton.SetBinding (BxToolbarItem.TextProperty, "BackButtonText");
			// The icon is a fixed value, not bound, unlike the text, command and visibility.
			backButton.SetValue (BxToolbarItem.IconProperty, "far-hand-point-left");
			backButton.SetBinding (BxToolbarItem.CommandProperty, "GoBackCommand");
			backButton.SetBinding (VisualElement.IsVisibleProperty, "ShowBackButton");
			toolbar.Children.Add (backButton, new Rectangle (0, 0, 0.25, 1), AbsoluteLayoutFlags.All);

			var refreshButton = new BxToolbarItem ();
			refreshButton.SetBinding (BxToolbarItem.TextProperty, "RefreshButtonText");
			refreshButton.SetValue (BxToolbarItem.IconProperty, "fas-sync-alt");
			refreshButton.SetBinding (BxToolbarItem.CommandProperty, "RefreshCommand");
			refreshButton.SetBinding (VisualElement.IsVisibleProperty, "ShowRefreshButton");
			// Text and icon colour share one path, so they always change together.
			refreshButton.SetBinding (BxToolbarItem.TextColorProperty, "RefreshButtonColor");
			refreshButton.SetBinding (BxToolbarItem.IconColorProperty, "RefreshButtonColor");
			toolbar.Children.Add (refreshButton, new Rectangle (0.5, 0, 0.25, 1), AbsoluteLayoutFlags.All);

			var selectBatchButton = new BxToolbarItem ();
			selectBatchButton.SetBinding (BxToolbarItem.TextProperty, "SelectBatchButtonText");
			selectBatchButton.SetValue (BxToolbarItem.IconProperty, "fas-arrow-right");
			selectBatchButton.SetBinding (BxToolbarItem.CommandProperty, "SelectBatchCommand");
			selectBatchButton.SetBinding (VisualElement.IsVisibleProperty, "ShowSelectBatchButton");
			toolbar.Children.Add (selectBatchButton, new Rectangle (1, 0, 0.25, 1), AbsoluteLayoutFlags.All);

			GridMain.Children.Add (toolbar, 0, 2, 6, 7);

			// #C0808080 is ARGB: mostly opaque gray. It dims the page behind the dialog while the
			// bound DialogVisible is true.
			var dialogOverlay = new AbsoluteLayout
			{
				BackgroundColor = Color.FromHex ("#C0808080"),
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			dialogOverlay.SetBinding (VisualElement.IsVisibleProperty, "DialogVisible");

			var dialog = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Padding = new Thickness (0, 0, 0, 10)
			};

			var dialogTitle = new Label
			{
				BackgroundColor = Color.FromHex ("#2196F3"),
				FontSize = 20,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Padding = new Thickness (5)
			};
			dialogTitle.SetBinding (Label.TextProperty, "DialogName");
			dialog.Children.Add (dialogTitle);

			var dialogEntryLayout = new AbsoluteLayout ();
			var dialogEntry = new BxEntry ();
			dialogEntry.SetBinding (Entry.TextProperty, "DialogInput");
			dialogEntry.SetBinding (Entry.PlaceholderProperty, "DialogPlaceholder");
			// Focus and unfocus are both OneWay triggers, so the view model decides when the entry
			// gains or loses focus.
			dialogEntry.SetBinding (BxEntry.SetUnfocusedProperty, new Binding ("UnfocusDialogEntry", BindingMode.OneWay));
			dialogEntry.SetBinding (BxEntry.SetFocusProperty, new Binding ("DialogEntryFocus", BindingMode.OneWay));
			// Fully proportional bounds: half the layout's width, its full height, centred.
			dialogEntryLayout.Children.Add (dialogEntry, new Rectangle (0.5, 0.5, 0.5, 1), AbsoluteLayoutFlags.All);
			dialog.Children.Add (dialogEntryLayout);

			var dialogButtons = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			var cancelButton = new Button
			{
				BackgroundColor = Color.Gray,
				Margin = new Thickness (0, 10, 5, 0)
			};
			cancelButton.SetBinding (Button.TextProperty, "DialogCancelButtonText");
			cancelButton.SetBinding (Button.CommandProperty, "DialogCancelCommand");
			dialogButtons.Children.Add (cancelButton);

			var okButton = new Button { Margin = new Thickness (5, 10, 0, 0) };
			okButton.SetBinding (Button.TextProperty, "DialogOkButtonText");
			okButton.SetBinding (Button.CommandProperty, "DialogOkCommand");
			dialogButtons.Children.Add (okButton);

			dialog.Children.Add (dialogButtons);
			// Width is 90% of the overlay, centred horizontally and 15% down. Height −1 without a
			// height-proportional flag lets the dialog size itself. On a 400×800 overlay the
			// dialog is 360 wide at x = 20, and y = (800 − height) × 0.15.
			dialogOverlay.Children.Add (dialog, new Rectangle (0.5, 0.15, 0.9, -1),
				AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
			// Added after the list and toolbar and spanning rows 0–6, so it draws above them.
			GridMain.Children.Add (dialogOverlay, 0, 2, 0, 7);

			var loadingOverlay = new ContentView
			{
				BackgroundColor = Color.FromHex ("#111111"),
				Opacity = 0.5,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			loadingOverlay.SetBinding (VisualElement.IsVisibleProperty, "IsLoading");
			// Added after the dialog overlay, so while loading it also covers an open dialog.
			GridMain.Children.Add (loadingOverlay, 0, 2, 0, 7);

			// A sibling added after the overlay rather than its content, so the overlay's 0.5
			// opacity does not dim it and it draws on top.
			var loadingIndicator = new ActivityIndicator
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			loadingIndicator.SetBinding (VisualElement.IsVisibleProperty, "IsLoading");
			// IsRunning follows the same path as visibility, so the spinner stops animating
			// whenever it is hidden.
			loadingIndicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsLoading");
			GridMain.Children.Add (loadingIndicator, 0, 2, 0, 7);

			// Content is assigned only once the whole tree is built.
			Content = GridMain;
		}
	}
}
