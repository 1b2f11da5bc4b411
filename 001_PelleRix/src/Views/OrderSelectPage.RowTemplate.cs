/*
 * Builds each result row of the order list in code as a two-row grid. The top row has four labels
 * filled from keyed values of the row item. The bottom row holds a one-pixel separator. The column
 * widths and the row's extra columns come from the collection view's binding context, so every row
 * shares them. Tapping a row passes its item to that context's ItemTappedCommand.
 */
using PelleRix.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;

namespace PelleRix.Views
{
	public partial class OrderSelectPage : BxContentPage
	{
		internal object LoadDataTemplate()
		{
			var grid = new BxGrid
			{
				ColumnSpacing = 5,
				Padding = new Thickness(5, 5, 5, 0),
				BackgroundColor = Color.Transparent
			};
			grid.SetBinding(BxGrid.ExtraColumnsProperty,
				new Binding("BindingContext.ExtraColumns", source: OrderSelectCollectionView));

			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("BindingContext.ItemTappedCommand", source: OrderSelectCollectionView));
			// The "." path passes the row item itself as the command parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			grid.GestureRecognizers.Add(tapGestureRecognizer);

			grid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			grid.RowDefinitions.Add(new RowDefinition {Height = 1});

			grid.ColumnDefinitions.Add(CreateColumn("OrdernoColumnWidth"));
			grid.ColumnDefinitions.Add(CreateColumn("CustomernameColumnWidth"));
			grid.ColumnDefinitions.Add(CreateColumn("ProjectColumnWidth"));
			grid.ColumnDefinitions.Add(CreateColumn("ProjectnameColumnWidth"));

			grid.Children.Add(CreateLabel("[orderno]", 0, "OrdernoColumnWidth"));
			grid.Children.Add(CreateLabel("[customername]", 1, "CustomernameColumnWidth"));
			grid.Children.Add(CreateLabel("[project]", 2, "ProjectColumnWidth"));
			grid.Children.Add(CreateLabel("[projectname]", 3, "ProjectnameColumnWidth"));

			var separator = new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = Color.FromHex("#BDBDBD"),
				Margin = new Thickness(-5, 0, -5, 0),
				VerticalOptions = LayoutOptions.End
			};
			Grid.SetRow(separator, 1);
			Grid.SetColumnSpan(separator, 4);
			grid.Children.Add(separator);

			return grid;
		}

		ColumnDefinition CreateColumn(string widthPath)
		{
			var column = new ColumnDefinition();
			column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.TwoWay));
			// Setting the column's context to the collection view's context makes widthPath
			// resolve there rather than on the row item, so one width value drives the column in
			// all rows.
			column.SetBinding(BindableObject.BindingContextProperty,
				new Binding("BindingContext", source: OrderSelectCollectionView));
			return column;
		}

		BxListLabel CreateLabel(string textPath, int column, string widthPath)
		{
			var label = new BxListLabel
			{
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 17
			};
			label.SetBinding(Label.TextProperty, new Binding(textPath));
			Grid.SetColumn(label, column);
			label.SetBinding(Label.TextColorProperty,
				new Binding("[colorcode]", converter: GetConverter("StringToColorConverter")));
			// Visibility follows the same shared column width, converted by
			// GridLengthToBoolConverter.
			label.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("BindingContext." + widthPath,
					converter: GetConverter("GridLengthToBoolConverter"), source: OrderSelectCollectionView));
			return label;
		}

		IValueConverter GetConverter(string key)
		{
			// Page resources are checked first, then the application's, and the cast fails if the
			// resource isn't a converter.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return (IValueConverter)value;
			return (IValueConverter)Application.Current.Resources[key];
		}
	}
}
