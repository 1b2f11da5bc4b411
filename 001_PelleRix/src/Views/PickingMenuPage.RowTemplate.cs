/*
 * Builds the row template for the picking menu list: a grid with four text columns above a 1-unit
 * grey separator row. Column widths and label visibility bind to the collection view's binding
 * context, so all rows share one width value per column. Labels read text and colour from indexer
 * keys on each row's item. Converters are looked up by resource key, first on the page and then on
 * the application.
 */
using PelleRix.Controls;
using Xamarin.Forms;

namespace PelleRix.Views
{
	public partial class PickingMenuPage : BxContentPage
	{
		private object LoadPickingMenuItemTemplate()
		{
			var itemGrid = new BxGrid
			{
				ColumnSpacing = 5d,
				Padding = new Thickness(5d, 5d, 5d, 0d),
				BackgroundColor = Color.Transparent
			};
			// ExtraColumns comes from the collection view's context, because each row's own
			// BindingContext is its item.
			itemGrid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: PickingMenuCollectionView));

			itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			// The second row is fixed at 1 unit so it holds only the separator.
			itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });

			itemGrid.ColumnDefinitions.Add(CreateItemColumn("OrderIdColumnWidth"));
			itemGrid.ColumnDefinitions.Add(CreateItemColumn("OrdernoColumnWidth"));
			itemGrid.ColumnDefinitions.Add(CreateItemColumn("CustomernameColumnWidth"));
			itemGrid.ColumnDefinitions.Add(CreateItemColumn("ReferenceColumnWidth"));

			itemGrid.Children.Add(CreateItemLabel("[orderid]", 0, "BindingContext.OrderIdColumnWidth"));
			itemGrid.Children.Add(CreateItemLabel("[pickinglist]", 1, "BindingContext.OrdernoColumnWidth"));
			itemGrid.Children.Add(CreateItemLabel("[customername]", 2, "BindingContext.CustomernameColumnWidth"));
			itemGrid.Children.Add(CreateItemLabel("[reference]", 3, "BindingContext.ReferenceColumnWidth"));

			var separator = new BoxView
			{
				HeightRequest = 1d,
				BackgroundColor = Color.FromRgb(189, 189, 189)
			};
			Grid.SetRow(separator, 1);
			Grid.SetColumnSpan(separator, 4);
			// The negative side margins cancel the grid's 5-unit side padding, so the line runs
			// edge to edge.
			separator.Margin = new Thickness(-5d, 0d, -5d, 0d);
			separator.VerticalOptions = LayoutOptions.End;
			itemGrid.Children.Add(separator);

			return itemGrid;
		}

		private ColumnDefinition CreateItemColumn(string widthPath)
		{
			var column = new ColumnDefinition();
			// TwoWay pushes width changes back to the shared context property. The next line
			// rebinds the column's context so the path resolves there and not on the row item.
			column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
			column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: PickingMenuCollectionView));
			return column;
		}

		private BxListLabel CreateItemLabel(string textPath, int column, string visibilityPath)
		{
			var label = new BxListLabel();
			// An indexer path such as "[orderid]" reads item["orderid"] from the row's item.
			label.SetBinding(Label.TextProperty, new Binding(textPath));
			label.VerticalTextAlignment = TextAlignment.Center;
			Grid.SetColumn(label, column);
			label.FontSize = 17d;
			label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: FindItemConverter("StringToColorConverter")));
			// The source is the collection view, so visibilityPath must start with
			// "BindingContext.", as every caller passes.
			label.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath, converter: FindItemConverter("GridLengthToBoolConverter"), source: PickingMenuCollectionView));
			return label;
		}

		private IValueConverter FindItemConverter(string key)
		{
			// Page resources win over application resources. A missing key, or a value that is not
			// a converter, gives null, and the binding then passes values through unconverted.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value as IValueConverter;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value as IValueConverter;
			return null;
		}
	}
}
