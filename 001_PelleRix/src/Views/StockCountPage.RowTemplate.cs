/*
 * Builds in code the visual tree for one row of the stock count list: a grid with an auto-height
 * content row, a one-unit separator row and six data columns. Item fields are bound through
 * indexer keys on the row item, while column widths, label visibility, extra columns and the tap
 * and long-press commands bind to the BindingContext of a collection view found by name. Named
 * elements and converter resources are looked up through parentValues, which must be set before
 * LoadDataTemplate runs.
 */
namespace PelleRix.Views
{
	using System.Collections.Generic;
	using PelleRix.Controls;
	using Xamarin.CommunityToolkit.Effects;
	using Xamarin.Forms;
	using Xamarin.Forms.Internals;

	public partial class StockCountPage : BxContentPage
	{
		private sealed partial class StockCountLineTemplateLoader
		{
			/// <summary>
			/// Ancestors searched in order, and the earliest entry holding a match wins.
			/// </summary>
			internal object[] parentValues;
			internal StockCountPage root;
			private const string CollectionViewName = "StockCountCollectionView";

			#region private methods
			internal object LoadDataTemplate()
			{
				// Resolved once and shared by every page-level binding below, so all columns and
				// commands follow the same view model.
				var collectionView = FindReference(CollectionViewName);

				var grid = new BxGrid();
				// A fresh name scope per row keeps names created inside the row apart from the
				// page's scope.
				NameScope.SetNameScope(grid, new NameScope());
				grid.ColumnSpacing = 5;
				grid.Padding = new Thickness(5, 5, 5, 0);
				grid.BackgroundColor = Color.Transparent;
				grid.SetBinding(TouchEffect.LongPressCommandProperty, new Binding("BindingContext.ItemLongPressedCommand", source: collectionView));
				// The path "." passes the whole row item as the command parameter.
				grid.SetBinding(TouchEffect.LongPressCommandParameterProperty, new Binding("."));
				grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				grid.GestureRecognizers.Add(tapGesture);

				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

				// Columns are added in the order of the indexes 0 to 5 used by the labels below,
				// so reordering here means changing those indexes too.
				AddColumn(grid, "LocationColumnWidth", collectionView);
				AddColumn(grid, "ProductnoColumnWidth", collectionView);
				AddColumn(grid, "ProductnameColumnWidth", collectionView);
				AddColumn(grid, "BatchnoColumnWidth", collectionView);
				AddColumn(grid, "QuantityColumnWidth", collectionView);
				AddColumn(grid, "UnitColumnWidth", collectionView);

				grid.Children.Add(CreateLabel(new Binding("[location]"), 0, "BindingContext.LocationColumnWidth", collectionView));
				grid.Children.Add(CreateLabel(new Binding("[productno]"), 1, "BindingContext.ProductnoColumnWidth", collectionView));
				grid.Children.Add(CreateLabel(new Binding("[productname]"), 2, "BindingContext.ProductnameColumnWidth", collectionView));
				grid.Children.Add(CreateLabel(new Binding("[batchno]"), 3, "BindingContext.BatchnoColumnWidth", collectionView));

				var quantityLabel = CreateLabel(
					new Binding("[quantity]", converter: (IValueConverter)FindResource("DoubleToStringConverter")),
					4,
					"BindingContext.QuantityColumnWidth",
					collectionView);
				quantityLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
				grid.Children.Add(quantityLabel);

				grid.Children.Add(CreateLabel(new Binding("[unitname]"), 5, "BindingContext.UnitColumnWidth", collectionView));

				// The horizontal margin of -5 cancels the grid's left and right padding of 5, so
				// the line runs the full row width.
				var separator = new BoxView
				{
					HeightRequest = 1,
					BackgroundColor = Color.FromHex("#BDBDBD"),
					Margin = new Thickness(-5, 0, -5, 0),
					VerticalOptions = LayoutOptions.End
				};
				Grid.SetRow(separator, 1);
				Grid.SetColumnSpan(separator, 6);
				grid.Children.Add(separator);

				return grid;
			}

			private static void AddColumn(BxGrid grid, string widthPath, object collectionView)
			{
				var column = new ColumnDefinition();
				// The relative path resolves against the column's own BindingContext, set on the
				// next line to the collection view's BindingContext rather than the row item.
				column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
				column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
				grid.ColumnDefinitions.Add(column);
			}

			/// <summary>
			/// Unlike AddColumn, widthPath here starts with "BindingContext." because the
			/// collection view itself is the source. Visibility follows the column width through
			/// GridLengthToBoolConverter, so a label can be hidden together with its column.
			/// </summary>
			private BxListLabel CreateLabel(Binding textBinding, int column, string widthPath, object collectionView)
			{
				var label = new BxListLabel();
				label.SetBinding(Label.TextProperty, textBinding);
				Grid.SetColumn(label, column);
				label.SetValue(Label.FontSizeProperty, 17d);
				label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: (IValueConverter)FindResource("StringToColorConverter")));
				label.SetBinding(VisualElement.IsVisibleProperty, new Binding(widthPath, converter: (IValueConverter)FindResource("GridLengthToBoolConverter"), source: collectionView));
				return label;
			}

			/// <summary>
			/// Entries that are not BindableObject or have no name scope are skipped. Returns null
			/// when nothing matches.
			/// </summary>
			private object FindReference(string name)
			{
				foreach (var parent in parentValues)
				{
					if (parent is BindableObject bindable)
					{
						var value = NameScope.GetNameScope(bindable)?.FindByName(name);
						if (value != null)
							return value;
					}
				}
				return null;
			}

			/// <summary>
			/// Parents' Resources are checked before application resources. Unlike FindReference, a
			/// miss throws KeyNotFoundException, so a missing converter stops template creation.
			/// </summary>
			private object FindResource(string key)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
						return value;
				}
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
					return appValue;
				throw new KeyNotFoundException($"Static resource '{key}' was not found.");
			}
			#endregion
		}
	}
}
