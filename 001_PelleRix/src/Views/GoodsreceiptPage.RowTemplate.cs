/*
 * Builds, in code, the row template for the goods-receipt list: a two-row grid with six label
 * columns and a separator line under them. LoadDataTemplate first locates the view named
 * "GoodsreceiptCollectionView" and two converters by searching parentValues. It then binds the row
 * gestures, column widths and label visibility to that view's binding context, while label text
 * and colour bind to the row item through indexer paths. AddColumn and CreateLabel take the same
 * width-path names, so each column's width and its label's visibility follow one property.
 * parentValues must be assigned before LoadDataTemplate runs, since both lookups iterate it.
 */
using PelleRix.Controls;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;

namespace PelleRix.Views {
    public partial class GoodsreceiptPage : BxContentPage {
        private sealed partial class GoodsreceiptLineTemplateLoader {
            internal GoodsreceiptPage root;
            /// <summary>
            /// Ancestor objects searched in order by FindCollectionView and FindResource, where the
            /// first match wins.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // Null when no ancestor element holds a view by that name.
                object collectionView = FindCollectionView();
                // A key found nowhere yields null, and casting null succeeds, so the converter
                // passed on would be null.
                var stringToColorConverter = (IValueConverter)FindResource("StringToColorConverter");
                var gridLengthToBoolConverter = (IValueConverter)FindResource("GridLengthToBoolConverter");

                var grid = new BxGrid
                {
                    ColumnSpacing = 5.0,
                    Padding = new Thickness(5.0, 5.0, 5.0, 0.0),
                    BackgroundColor = Color.Transparent
                };
                // The commands come from the collection view's binding context, while the
                // parameter "." passes the row item itself.
                grid.SetBinding(TouchEffect.LongPressCommandProperty, new Binding("BindingContext.ItemLongPressedCommand", source: collectionView));
                grid.SetBinding(TouchEffect.LongPressCommandParameterProperty, new Binding("."));
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                // Row 0 holds the labels, and row 1 is a fixed one-unit row that holds only the
                // separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0) });

                // The order of these columns must match the column indices 0 to 5 given to
                // CreateLabel below, and the separator spans all six.
                AddColumn(grid, "LocationColumnWidth", collectionView);
                AddColumn(grid, "ProductnoColumnWidth", collectionView);
                AddColumn(grid, "ProductnameColumnWidth", collectionView);
                AddColumn(grid, "BatchnoColumnWidth", collectionView);
                AddColumn(grid, "QuantityColumnWidth", collectionView);
                AddColumn(grid, "UnitColumnWidth", collectionView);

                var locationLabel = CreateLabel(0, "LocationColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                locationLabel.SetBinding(Label.TextProperty, new Binding("[location]"));
                grid.Children.Add(locationLabel);

                var productnoLabel = CreateLabel(1, "ProductnoColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                productnoLabel.SetBinding(Label.TextProperty, new Binding("[productno]"));
                productnoLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(productnoLabel);

                var productnameLabel = CreateLabel(2, "ProductnameColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                productnameLabel.SetBinding(Label.TextProperty, new Binding("[productname]"));
                productnameLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(productnameLabel);

                var batchnoLabel = CreateLabel(3, "BatchnoColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                batchnoLabel.SetBinding(Label.TextProperty, new Binding("[batchno]"));
                grid.Children.Add(batchnoLabel);

                var quantityLabel = CreateLabel(4, "QuantityColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                quantityLabel.VerticalTextAlignment = TextAlignment.Center;
                quantityLabel.HorizontalOptions = LayoutOptions.End;
                // For quantity 3 and receivingquantity 10 the label shows "3/10".
                var quantityBinding = new MultiBinding { StringFormat = "{0}/{1}" };
                quantityBinding.Bindings.Add(new Binding("[quantity]"));
                quantityBinding.Bindings.Add(new Binding("[receivingquantity]"));
                quantityLabel.SetBinding(Label.TextProperty, quantityBinding);
                grid.Children.Add(quantityLabel);

                var unitLabel = CreateLabel(5, "UnitColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter);
                unitLabel.SetBinding(Label.TextProperty, new Binding("[unitname]"));
                unitLabel.VerticalTextAlignment = TextAlignment.Center;
                grid.Children.Add(unitLabel);

                var separator = new BoxView
                {
                    HeightRequest = 1.0,
                    BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1.0),
                    Margin = new Thickness(-5.0, 0.0, -5.0, 0.0),
                    VerticalOptions = LayoutOptions.End
                };
                // Places the line in the one-unit bottom row and spans it across all six columns.
                Grid.SetRow(separator, 1);
                Grid.SetColumnSpan(separator, 6);
                grid.Children.Add(separator);

                return grid;
            }

            /// <summary>
            /// The column's BindingContext is bound to the collection view's BindingContext, so
            /// widthPath resolves against that object rather than the row item, e.g.
            /// "QuantityColumnWidth" is read from the same context that supplies the commands.
            /// </summary>
            private static void AddColumn(Grid grid, string widthPath, object collectionView)
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
                grid.ColumnDefinitions.Add(column);
            }

            /// <summary>
            /// Places a label in the given column, takes its colour from the row's colorcode
            /// through the colour converter, and binds its visibility to the same width property
            /// its column uses, converted to a bool, so a column and its label are driven together.
            /// </summary>
            private static BxListLabel CreateLabel(int column, string widthPath, object collectionView, IValueConverter stringToColorConverter, IValueConverter gridLengthToBoolConverter)
            {
                var label = new BxListLabel { FontSize = 17.0 };
                Grid.SetColumn(label, column);
                label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: gridLengthToBoolConverter, source: collectionView));
                return label;
            }

            /// <summary>
            /// Skips values that are not Elements and returns the first match from a name lookup,
            /// or null when none is found.
            /// </summary>
            private object FindCollectionView()
            {
                foreach (var value in parentValues)
                {
                    if (value is Element element)
                    {
                        var view = element.FindByName<object>("GoodsreceiptCollectionView");
                        if (view != null)
                            return view;
                    }
                }
                return null;
            }

            /// <summary>
            /// Checks each ancestor's own Resources in order, then the application's resources,
            /// returning null when the key is in neither.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationResource))
                    return applicationResource;
                return null;
            }
        }
    }
}
