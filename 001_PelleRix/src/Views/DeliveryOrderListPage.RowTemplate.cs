using Xamarin.Forms;
using Xamarin.Forms.Internals;
using PelleRix.Controls;

namespace PelleRix.Views {
    public partial class DeliveryOrderListPage : BxContentPage {
        private sealed partial class DeliveryOrderTemplateLoader {
            /// <summary>
            /// Objects searched in order for names and resources. The first match wins, and null
            /// means nothing is found.
            /// </summary>
            internal object[] parentValues;
            internal DeliveryOrderListPage root;

            internal object LoadDataTemplate() {
                // Null when no name scope among parentValues holds this name.
                object collectionView = FindByName("DeliveryOrderCollectionView");
                // Each converter is looked up once and shared by all six labels. "as" yields null
                // for a missing or non-converter resource, and a null converter leaves the bound
                // value unconverted.
                IValueConverter stringToColorConverter = FindResource("StringToColorConverter") as IValueConverter;
                IValueConverter gridLengthToBoolConverter = FindResource("GridLengthToBoolConverter") as IValueConverter;
                IValueConverter doubleToStringConverter = FindResource("DoubleToStringConverter") as IValueConverter;

                BxGrid grid = new BxGrid();
                // Each row gets its own name scope, so names inside a row do not collide with the
                // page's names or with other rows.
                NameScope.SetNameScope(grid, new NameScope());
                grid.ColumnSpacing = 5d;
                grid.Padding = new Thickness(5, 10, 5, 0);
                grid.BackgroundColor = Color.Transparent;
                grid.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The separator's top margin of 5 plus its height of 1 fills this 6-unit row.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(6) });

                // Column order must match the indices 0 to 5 given to the labels and the
                // separator's span of 6.
                grid.ColumnDefinitions.Add(CreateColumn("OrdernoColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("CustomernoColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("CustomernameColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("OrderlinesColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("PackagesColumnWidth", collectionView));
                grid.ColumnDefinitions.Add(CreateColumn("WeightColumnWidth", collectionView));

                grid.Children.Add(CreateLabel("[orderno]", null, 0, "OrdernoColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));
                grid.Children.Add(CreateLabel("[customerno]", null, 1, "CustomernoColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));
                grid.Children.Add(CreateLabel("[customername]", null, 2, "CustomernameColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));
                grid.Children.Add(CreateLabel("[orderlines]", null, 3, "OrderlinesColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));
                grid.Children.Add(CreateLabel("[packages]", null, 4, "PackagesColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));
                grid.Children.Add(CreateLabel("[weight]", doubleToStringConverter, 5, "WeightColumnWidth", collectionView, stringToColorConverter, gridLengthToBoolConverter));

                BoxView separator = new BoxView();
                separator.HeightRequest = 1d;
                // Each channel is 189/255 ≈ 0.7412, the same grey as #BDBDBD.
                separator.BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1);
                Grid.SetRow(separator, 1);
                Grid.SetColumnSpan(separator, 6);
                // The -5 side margins cancel the grid's side padding of 5, so the line runs edge
                // to edge.
                separator.Margin = new Thickness(-5, 5, -5, 0);
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                return grid;
            }

            private static ColumnDefinition CreateColumn(string widthPath, object collectionView) {
                ColumnDefinition column = new ColumnDefinition();
                // OneWay means widths flow only from the view model to the column.
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
                // Widths resolve against the page's view model, so every row gets the same width
                // per column.
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
                return column;
            }

            private static BxListLabel CreateLabel(string textPath, IValueConverter textConverter, int column, string widthPath, object collectionView, IValueConverter stringToColorConverter, IValueConverter gridLengthToBoolConverter) {
                BxListLabel label = new BxListLabel();
                label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
                Grid.SetColumn(label, column);
                label.FontSize = 17d;
                label.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                label.VerticalTextAlignment = TextAlignment.Center;
                // The source is the collection view itself, so this path needs the BindingContext
                // prefix that CreateColumn's path lacks.
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: gridLengthToBoolConverter, source: collectionView));
                return label;
            }

            private object FindByName(string name) {
                if (parentValues == null)
                    return null;
                foreach (object value in parentValues) {
                    if (value is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
                        object found = scope.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            /// <summary>
            /// Parent element resources are searched before application resources. A missing key
            /// gives null rather than an exception.
            /// </summary>
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object value in parentValues) {
                        if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object resource))
                            return resource;
                    }
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object applicationResource))
                    return applicationResource;
                return null;
            }
        }
    }
}
