#pragma warning disable 1591

using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views
{
    public partial class LocationBatchListPage : BxContentPage
    {
        private sealed partial class LocationBatchTemplateLoader
        {
            internal object[] parentValues;

            /// <summary>
            /// Builds one row for a location batch item. The eight columns, indices 0-7, must be
            /// added in the same order as the AddCell calls, and the separator spans all 8.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Source of every page-level binding. If no parent's name scope holds this name,
                // null is used and those bindings do not resolve.
                object collectionView = FindByName("LocationBatchCollectionView");
                // "as" gives null both for a missing key and for a resource of another type.
                // Visibility then binds without a converter.
                IValueConverter gridLengthToBoolConverter = FindResource("GridLengthToBoolConverter") as IValueConverter;

                BxGrid __BxGrid1 = new BxGrid();
                // Each row gets its own name scope, so names inside one row cannot clash with
                // other rows or with the page.
                NameScope.SetNameScope(__BxGrid1, new NameScope());
                __BxGrid1.SetValue(Grid.ColumnSpacingProperty, 5d);
                __BxGrid1.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5d, 5d, 5d, 0d));
                __BxGrid1.SetValue(VisualElement.BackgroundColorProperty, Color.Transparent);
                __BxGrid1.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: collectionView));

                TapGestureRecognizer __TapGestureRecognizer1 = new TapGestureRecognizer();
                __TapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: collectionView));
                __TapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                __BxGrid1.GestureRecognizers.Add(__TapGestureRecognizer1);

                __BxGrid1.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                __BxGrid1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });

                AddColumn(__BxGrid1, collectionView, "WarehouseColumnWidth");
                AddColumn(__BxGrid1, collectionView, "LocationColumnWidth");
                AddColumn(__BxGrid1, collectionView, "ProductnoColumnWidth");
                AddColumn(__BxGrid1, collectionView, "ProductnameColumnWidth");
                AddColumn(__BxGrid1, collectionView, "BatchnoColumnWidth");
                AddColumn(__BxGrid1, collectionView, "BatchidColumnWidth");
                AddColumn(__BxGrid1, collectionView, "ExpiryDateColumnWidth");
                AddColumn(__BxGrid1, collectionView, "StockQuantityColumnWidth");

                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 0, "[warehouse]", "WarehouseColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 1, "[location]", "LocationColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 2, "[productno]", "ProductnoColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 3, "[productname]", "ProductnameColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 4, "[batchno]", "BatchnoColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 5, "[batchid]", "BatchidColumnWidth", null);
                AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 6, "[expirydate]", "ExpiryDateColumnWidth", FindResource("DateTimeToStringConverter") as IValueConverter);
                // Only this label is kept, so the quantity can be right-aligned. The expiry and
                // quantity converters are looked up the same way, and each is null if missing.
                Label __Label15 = AddCell(__BxGrid1, collectionView, gridLengthToBoolConverter, 7, "[stockquantity]", "StockQuantityColumnWidth", FindResource("DoubleToStringConverter") as IValueConverter);
                __Label15.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);

                BoxView __BoxView1 = new BoxView();
                __BoxView1.SetValue(VisualElement.HeightRequestProperty, 1d);
                __BoxView1.SetValue(VisualElement.BackgroundColorProperty, new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1.0));
                __BoxView1.SetValue(Grid.RowProperty, 1);
                // The span of 8 must match the eight columns. The -5 side margins cancel the
                // grid's 5-unit padding so the line reaches both edges.
                __BoxView1.SetValue(Grid.ColumnSpanProperty, 8);
                __BoxView1.SetValue(View.MarginProperty, new Thickness(-5d, 0d, -5d, 0d));
                __BoxView1.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);
                __BxGrid1.Children.Add(__BoxView1);
                return __BxGrid1;
            }

            private static void AddColumn(Grid grid, object collectionView, string widthPath)
            {
                ColumnDefinition column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
                // The column's BindingContext is the page view model, so widthPath resolves there
                // and every row shares one width.
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: collectionView));
                grid.ColumnDefinitions.Add(column);
            }

            /// <summary>
            /// textConverter may be null, and the raw value is then shown. Visibility follows the
            /// column's width path, so a hidden column also hides its label.
            /// </summary>
            private static Label AddCell(Grid grid, object collectionView, IValueConverter visibilityConverter, int column, string textPath, string widthPath, IValueConverter textConverter)
            {
                Label label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(textPath, converter: textConverter));
                label.SetValue(Grid.ColumnProperty, column);
                label.SetValue(Label.FontSizeProperty, 17d);
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext." + widthPath, converter: visibilityConverter, source: collectionView));
                grid.Children.Add(label);
                return label;
            }

            private object FindByName(string name)
            {
                foreach (object parent in parentValues)
                {
                    // Parents that are not bindable, or that have no name scope, are skipped. The
                    // first scope that holds the name wins.
                    BindableObject bindable = parent as BindableObject;
                    INameScope scope = bindable != null ? NameScope.GetNameScope(bindable) : null;
                    object element = scope?.FindByName(name);
                    if (element != null)
                        return element;
                }
                return null;
            }

            private object FindResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    VisualElement element = parent as VisualElement;
                    if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                // Application resources are checked only after every parent. Application.Current
                // may be null.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                return null;
            }
        }
    }
}
