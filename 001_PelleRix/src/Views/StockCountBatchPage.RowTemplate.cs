/*
 * Builds in code the row template for a stock count batch list. Each row is a grid with six bound
 * labels over a one-unit separator row. Column widths, label visibility, extra columns and the tap
 * command bind to the binding context of the page's named collection view, while label text and
 * colour bind to indexer keys on the row item. parentValues must be set before LoadDataTemplate
 * runs, because it supplies both the page and the resources.
 */
using System.Linq;
using PelleRix.Controls;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace PelleRix.Views
{
	public partial class StockCountBatchPage : BxContentPage
	{
		private sealed partial class StockCountBatchTemplateLoader
		{
			private const string CollectionViewName = "StockCountBatchCollectionView";
			/// <summary>
			/// Searched in order, both for the page and for resources. If it is null, the LINQ
			/// OfType calls throw.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				StockCountBatchPage page = parentValues.OfType<StockCountBatchPage>().FirstOrDefault();
				// If no page is among parentValues, the null-conditional leaves collectionView
				// null instead of throwing.
				object collectionView = page?.FindByName<object>(CollectionViewName);

				BxGrid grid = new BxGrid
				{
					ColumnSpacing = 5.0,
					Padding = new Thickness(5.0, 5.0, 5.0, 0.0),
					BackgroundColor = Color.Transparent
				};
				grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

				TapGestureRecognizer tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
				// The path "." passes the row item itself as the tap command's parameter.
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				grid.GestureRecognizers.Add(tap);

				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				// The fixed one-unit second row holds only the separator.
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0) });

				grid.ColumnDefinitions.Add(CreateColumn("ProductnoColumnWidth", collectionView));
				grid.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth", collectionView));
				grid.ColumnDefinitions.Add(CreateColumn("BatchnoColumnWidth", collectionView));
				grid.ColumnDefinitions.Add(CreateColumn("BatchidColumnWidth", collectionView));
				grid.ColumnDefinitions.Add(CreateColumn("ExpiryDateColumnWidth", collectionView));
				grid.ColumnDefinitions.Add(CreateColumn("ExpectedQuantityColumnWidth", collectionView));

				grid.Children.Add(CreateLabel("[productno]", null, 0, "ProductnoColumnWidth", collectionView, false));
				grid.Children.Add(CreateLabel("[location]", null, 1, "LocationColumnWidth", collectionView, false));
				grid.Children.Add(CreateLabel("[batchno]", null, 2, "BatchnoColumnWidth", collectionView, false));
				grid.Children.Add(CreateLabel("[batchid]", null, 3, "BatchidColumnWidth", collectionView, false));
				grid.Children.Add(CreateLabel("[expirydate]", (IValueConverter)FindResource("DateTimeToStringConverter"), 4, "ExpiryDateColumnWidth", collectionView, false));
				grid.Children.Add(CreateLabel("[expectedquantity]", (IValueConverter)FindResource("DoubleToStringConverter"), 5, "ExpectedQuantityColumnWidth", collectionView, true));

				BoxView separator = new BoxView
				{
					HeightRequest = 1.0,
					BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1.0),
					Margin = new Thickness(-5.0, 0.0, -5.0, 0.0),
					VerticalOptions = LayoutOptions.End
				};
				Grid.SetRow(separator, 1);
				// Spans all six columns, so it runs under every label.
				Grid.SetColumnSpan(separator, 6);
				grid.Children.Add(separator);
				return grid;
			}

			private ColumnDefinition CreateColumn(string widthPath, object collectionView)
			{
				ColumnDefinition column = new ColumnDefinition();
				// This path resolves against the binding context set on the next line, not against
				// the row item.
				column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
				// Gives the column the collection view's binding context, so each row's widths
				// follow one shared setting.
				column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
				return column;
			}

			private BxListLabel CreateLabel(string textPath, IValueConverter textConverter, int column, string widthPath, object collectionView, bool alignEnd)
			{
				BxListLabel label = new BxListLabel();
				label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
				Grid.SetColumn(label, column);
				if (alignEnd)
				{
					label.HorizontalOptions = LayoutOptions.End;
				}
				label.FontSize = 17.0;
				label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: (IValueConverter)FindResource("StringToColorConverter")));
				// Binds visibility to the same width property as the label's column, through the
				// converter, so the label's visibility follows its column width.
				label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: (IValueConverter)FindResource("GridLengthToBoolConverter"), source: collectionView));
				return label;
			}

			private object FindResource(string key)
			{
				// The first parent holding the key wins, so the order of parentValues decides
				// between duplicates; the application resources are only a fallback.
				foreach (VisualElement element in parentValues.OfType<VisualElement>())
				{
					if (element.Resources != null && element.Resources.TryGetValue(key, out object value))
					{
						return value;
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
				{
					return appValue;
				}
				// When nothing is found, the caller's cast yields a null converter and the binding
				// uses the raw value.
				return null;
			}
		}
	}
}
