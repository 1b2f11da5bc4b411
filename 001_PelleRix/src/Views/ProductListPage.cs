/*
 * Builds the product rows for ProductCollectionView in code instead of XAML. The single-selection
 * row reuses the multi-selection grid and adds a tap recognizer. Each row has three columns whose
 * widths bind two-way to width properties on the collection view's binding context. Each label's
 * visibility follows its column's width through a converter, which is looked up in the page
 * resources and then the application resources.
 */
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
	public partial class ProductListPage : BxContentPage
	{
		/// <summary>
		/// Row of single selection: a tap picks the row (ItemTappedCommand).
		/// </summary>
		private object LoadSingleSelectionTemplate()
		{
			// The cast holds because the multi-selection builder returns a BxGrid, so both modes
			// share one layout.
			var grid = (BxGrid)LoadMultiSelectionTemplate();
			var tapGestureRecognizer = new TapGestureRecognizer();
			// The source is the collection view, so the command resolves on its binding context
			// rather than on the row's product item.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: ProductCollectionView));
			// The path "." passes the row's own binding context, the tapped item, as the command
			// parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			grid.GestureRecognizers.Add(tapGestureRecognizer);
			return grid;
		}

		/// <summary>
		/// Row of multiple selection: a tap toggles the row in the CollectionView's selection.
		/// </summary>
		private object LoadMultiSelectionTemplate()
		{
			var gridLengthToBoolConverter = GetGridLengthToBoolConverter();

			// The column's BindingContext is taken from the collection view so that the width path
			// resolves against that context rather than the item.
			ColumnDefinition CreateColumn(string widthPath)
			{
				var column = new ColumnDefinition();
				column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
				column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: ProductCollectionView));
				return column;
			}

			Label CreateLabel(string textPath, int column, string widthPath)
			{
				var label = new Label
				{
					FontSize = 17,
					VerticalTextAlignment = TextAlignment.Center
				};
				label.SetBinding(Label.TextProperty, textPath);
				Grid.SetColumn(label, column);
				// The label is hidden or shown from its column's width setting, so a column and
				// its text appear together.
				label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: gridLengthToBoolConverter, source: ProductCollectionView));
				return label;
			}

			var grid = new BxGrid
			{
				ColumnSpacing = 5,
				Padding = new Thickness(5, 10, 5, 0),
				BackgroundColor = Color.Transparent
			};
			grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: ProductCollectionView));

			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			// This fixed 6-unit second row holds only the separator line.
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(6) });

			grid.ColumnDefinitions.Add(CreateColumn("ProductnoColumnWidth"));
			grid.ColumnDefinitions.Add(CreateColumn("ProductnameColumnWidth"));
			grid.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth"));

			grid.Children.Add(CreateLabel("[productno]", 0, "ProductnoColumnWidth"));
			grid.Children.Add(CreateLabel("[productname]", 1, "ProductnameColumnWidth"));
			grid.Children.Add(CreateLabel("[location]", 2, "LocationColumnWidth"));

			var separator = new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1),
				Margin = new Thickness(-5, 5, -5, 0),
				VerticalOptions = LayoutOptions.End
			};
			Grid.SetRow(separator, 1);
			Grid.SetColumnSpan(separator, 3);
			grid.Children.Add(separator);

			return grid;
		}

		private IValueConverter GetGridLengthToBoolConverter()
		{
			// A converter defined on the page takes precedence over one of the same key in the
			// application resources.
			if (Resources.TryGetValue("GridLengthToBoolConverter", out var value))
				return (IValueConverter)value;
			return (IValueConverter)Application.Current.Resources["GridLengthToBoolConverter"];
		}
	}
}
