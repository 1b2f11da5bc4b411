/*
 * Builds, in code, the view for one order line row of the page's collection view: a grid with five
 * data columns above a one-unit separator row. Each column's width and each label's visibility
 * follow a width property of the page view model, while label text and color come from the row
 * item itself. Because a row's own BindingContext is the item, every page-level binding is routed
 * through OrderLinesCollectionView's BindingContext instead. Column definitions and the
 * Grid.Column indexes of the labels must stay in the same order.
 */
using System;
using PelleRix.Controls;
using PelleRix.Model;
using PelleRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	public partial class OrderLineHistoryPage : BxContentPage
	{
		/// <summary>
		/// Each call returns a new grid with its own bindings, so rows share no view instances. All
		/// converters are looked up in this page's Resources by key, so those keys must resolve
		/// when this runs.
		/// </summary>
		object LoadDataTemplate()
		{
			var orderLineGrid = new BxGrid();
			orderLineGrid.SetValue(Grid.ColumnSpacingProperty, 0.0);
			// A row spacing of 5 is the gap between the content row and the separator row.
			orderLineGrid.SetValue(Grid.RowSpacingProperty, 5.0);
			// The 2.5 left and right padding is undone for the separator by its negative margin,
			// and the 5 top padding spaces rows apart; bottom is 0, so the separator sits at the
			// row's lower edge.
			orderLineGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(2.5, 5, 2.5, 0));
			orderLineGrid.SetValue(BackgroundColorProperty, Color.Transparent);
			// This path is resolved against the collection view, not the row item, so the grid
			// gets the view model's ExtraColumns.
			orderLineGrid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.ExtraColumns), source: OrderLinesCollectionView));
			
			// Row 0 sizes to its labels; row 1 is exactly 1 unit, matching the separator's 1.0
			// HeightRequest.
			orderLineGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			orderLineGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			
			//DateTime
					
			var dateTimeColumnDefinition = new ColumnDefinition();
			// TwoWay lets a width change made on the column definition flow back into the view
			// model's DateColumnWidth, which every row's date column reads.
			dateTimeColumnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(OrderLineHistoryPageViewModel.DateColumnWidth), mode: BindingMode.TwoWay)); 
			// Without this, the column definition would resolve the Width path against the row
			// item, not the page view model. The same pair of bindings repeats for columns 1 to 4.
			dateTimeColumnDefinition.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: OrderLinesCollectionView));
			orderLineGrid.ColumnDefinitions.Add(dateTimeColumnDefinition);
			
			//ProductNo
			
			var productnoColumnDefinition = new ColumnDefinition();
			productnoColumnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(OrderLineHistoryPageViewModel.ProductnoColumnWidth), mode: BindingMode.TwoWay)); 
			productnoColumnDefinition.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: OrderLinesCollectionView));
			orderLineGrid.ColumnDefinitions.Add(productnoColumnDefinition);
			
			//ProductName
			
			var productnameColumnDefinition = new ColumnDefinition();
			productnameColumnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(OrderLineHistoryPageViewModel.ProductnameColumnWidth), mode: BindingMode.TwoWay)); 
			productnameColumnDefinition.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: OrderLinesCollectionView));
			orderLineGrid.ColumnDefinitions.Add(productnameColumnDefinition);
			
			//Quantity
			
			var quantityColumnDefinition = new ColumnDefinition();
			quantityColumnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(OrderLineHistoryPageViewModel.QuantityColumnWidth), mode: BindingMode.TwoWay)); 
			quantityColumnDefinition.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: OrderLinesCollectionView));
			orderLineGrid.ColumnDefinitions.Add(quantityColumnDefinition);
			
			//Unitname
			
			var unitColumnDefinition = new ColumnDefinition();
			unitColumnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(OrderLineHistoryPageViewModel.UnitColumnWidth), mode: BindingMode.TwoWay)); 
			unitColumnDefinition.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: OrderLinesCollectionView));
			orderLineGrid.ColumnDefinitions.Add(unitColumnDefinition);
			
			//DateTime label
			
			var dateTimeLabel = new BxListLabel();
			// The bracketed path calls the item's indexer with the key "date", so the item must
			// expose a string-keyed indexer; nameof only supplies the key text.
			dateTimeLabel.SetBinding(Label.TextProperty, new Binding($"[{nameof(OrderLine.date)}]", converter: (IValueConverter)Resources["DateTimeToStringConverter"]));
			// Column indexes follow the order in which the column definitions were added: 0 date,
			// 1 product number, 2 product name, 3 quantity, 4 unit.
			dateTimeLabel.SetValue(Grid.ColumnProperty, 0);
			dateTimeLabel.SetValue(View.MarginProperty, new Thickness(2.5, 0, 2.5, 0));
			// Each row's text color comes from that item's colorcode, so all five labels in a row
			// share one color.
			dateTimeLabel.SetBinding(Label.TextColorProperty, $"[{nameof(OrderLine.colorcode)}]", converter: (IValueConverter)Resources["StringToColorConverter"]);
			// The label's visibility comes from the same DateColumnWidth that sizes column 0, run
			// through GridLengthToBoolConverter, so the column's width decides whether its label
			// shows.
			dateTimeLabel.SetBinding(View.IsVisibleProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.DateColumnWidth), source: OrderLinesCollectionView, converter: (IValueConverter)Resources["GridLengthToBoolConverter"]));
			orderLineGrid.Children.Add(dateTimeLabel);
			
			//ProductNo label
			
			var productnoLabel = new BxListLabel();
			productnoLabel.SetBinding(Label.TextProperty, $"[{nameof(OrderLine.productno)}]");
			productnoLabel.SetValue(Grid.ColumnProperty, 1);
			productnoLabel.SetValue(View.MarginProperty, new Thickness(2.5, 0, 2.5, 0));
			productnoLabel.SetBinding(Label.TextColorProperty, $"[{nameof(OrderLine.colorcode)}]", converter: (IValueConverter)Resources["StringToColorConverter"]);
			productnoLabel.SetBinding(View.IsVisibleProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.ProductnoColumnWidth), source: OrderLinesCollectionView, converter: (IValueConverter)Resources["GridLengthToBoolConverter"]));
			orderLineGrid.Children.Add(productnoLabel);
		
			//ProductName label
			
			var productnameLabel = new BxListLabel();
			productnameLabel.SetBinding(Label.TextProperty, $"[{nameof(OrderLine.productname)}]");
			productnameLabel.SetValue(Grid.ColumnProperty, 2);
			productnameLabel.SetValue(View.MarginProperty, new Thickness(2.5, 0, 2.5, 0));
			productnameLabel.SetBinding(Label.TextColorProperty, $"[{nameof(OrderLine.colorcode)}]", converter: (IValueConverter)Resources["StringToColorConverter"]);
			productnameLabel.SetBinding(View.IsVisibleProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.ProductnameColumnWidth), source: OrderLinesCollectionView, converter: (IValueConverter)Resources["GridLengthToBoolConverter"]));
			orderLineGrid.Children.Add(productnameLabel);
			
			//Quantity label
			
			var quantityLabel = new BxListLabel();
			// Quantity is run through DoubleToStringConverter, while product number, product name
			// and unit are bound as they are.
			quantityLabel.SetBinding(Label.TextProperty, $"[{nameof(OrderLine.quantity)}]", converter: (IValueConverter)Resources["DoubleToStringConverter"]);
			quantityLabel.SetValue(Grid.ColumnProperty, 3);
			quantityLabel.SetValue(View.MarginProperty, new Thickness(2.5, 0, 2.5, 0));
			quantityLabel.SetBinding(Label.TextColorProperty, $"[{nameof(OrderLine.colorcode)}]", converter: (IValueConverter)Resources["StringToColorConverter"]);
			// Only the quantity label is aligned to the end of its column.
			quantityLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
			quantityLabel.SetBinding(View.IsVisibleProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.QuantityColumnWidth), source: OrderLinesCollectionView, converter: (IValueConverter)Resources["GridLengthToBoolConverter"]));
			orderLineGrid.Children.Add(quantityLabel);
			
			//Unitname label
			
			var unitLabel = new BxListLabel();
			unitLabel.SetBinding(Label.TextProperty, $"[{nameof(OrderLine.unitname)}]");
			unitLabel.SetValue(Grid.ColumnProperty, 4);
			unitLabel.SetValue(View.MarginProperty, new Thickness(2.5, 0, 2.5, 0));
			unitLabel.SetBinding(Label.TextColorProperty, $"[{nameof(OrderLine.colorcode)}]", converter: (IValueConverter)Resources["StringToColorConverter"]);
			unitLabel.SetBinding(View.IsVisibleProperty, new Binding(nameof(BindingContext) + "." + nameof(OrderLineHistoryPageViewModel.UnitColumnWidth), source: OrderLinesCollectionView, converter: (IValueConverter)Resources["GridLengthToBoolConverter"]));
			orderLineGrid.Children.Add(unitLabel);
			
			//Line
			
			var line = new BoxView();
			// The separator must be drawn into row 1, whose height is 1; its color is fixed with
			// alpha 1.0, so it is opaque and does not follow colorcode.
			line.SetValue(View.HeightRequestProperty, 1.0);
			line.SetValue(BackgroundColorProperty, new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1.0));
			line.SetValue(Grid.RowProperty, 1);
			// A span of 5 covers every data column; adding a column means raising this span too.
			line.SetValue(Grid.ColumnSpanProperty, 5);
			// The -2.5 horizontal margin cancels the grid's 2.5 left and right padding, so the
			// line runs the full row width.
			line.SetValue(View.MarginProperty, new Thickness(-2.5, 0, -2.5, 0));
			line.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);
			orderLineGrid.Children.Add(line);

			// The grid goes back untyped as object.
			return orderLineGrid;
		}
	}
}
