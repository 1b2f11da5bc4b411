/*
 * Builds the visual tree for one row of the picking list: a grid with seven value columns and a
 * thin separator row. The labels in each cell read their values through indexer keys on the row
 * item. Column widths, label visibility and the tap and long-press commands bind instead to the
 * BindingContext of the element found under the name "PickingCollectionView". LoadDataTemplate
 * creates the grid, gives it its own name scope, then resolves that reference and the converters
 * through ProvideValue, which uses parentValues as the lookup chain. CreateColumn supplies the
 * seven width-bound column definitions.
 */
namespace PelleRix.Views {
    using PelleRix.Controls;
    using Xamarin.CommunityToolkit.Effects;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Xaml.Internals;
    
    
    public partial class PickingOrderPage : global::PelleRix.BxContentPage {
        
        private sealed partial class PickingLineTemplateLoader {
            
            /// <summary>
            /// Enclosing objects placed after the target when ProvideValue builds its lookup chain;
            /// it must be set before LoadDataTemplate runs, because ProvideValue reads its Length.
            /// </summary>
            internal object[] parentValues;
            
            /// <summary>
            /// Each call builds a new grid with its own labels and bindings, so no view is shared
            /// between rows; the "[key]" paths below require the row item to expose an indexer
            /// taking those keys.
            /// </summary>
            internal object LoadDataTemplate() {
                BxGrid itemGridLayout = new BxGrid();
                // The name scope is attached before any ProvideValue call, because ProvideValue
                // hands NameScope.GetNameScope(target) to the value target provider.
                NameScope.SetNameScope(itemGridLayout, new NameScope());
                itemGridLayout.ColumnSpacing = 0d;
                itemGridLayout.RowSpacing = 5d;
                itemGridLayout.Padding = new Thickness(2.5, 5, 2.5, 0);
                itemGridLayout.BackgroundColor = Color.Transparent;
                
                // The grid is the lookup target, and the returned object becomes the Source of
                // later bindings, so commands and widths come from the list's context rather than
                // from the row item.
                object pickingCollectionView = ProvideValue(new ReferenceExtension { Name = "PickingCollectionView" }, itemGridLayout);
                // Each resource is looked up by key through the target and parent chain; a cast
                // throws if the resource under that key is not an IValueConverter.
                IValueConverter columnFontSizeConverter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "ColumnFontSizeConverter" }, itemGridLayout);
                IValueConverter columnMarginConverter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "ColumnMarginConverter" }, itemGridLayout);
                IValueConverter stringToColorConverter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "StringToColorConverter" }, itemGridLayout);
                IValueConverter gridLengthToBoolConverter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "GridLengthToBoolConverter" }, itemGridLayout);
                IValueConverter doubleToStringConverter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "DoubleToStringConverter" }, itemGridLayout);
                
                // Long press calls a command on the list's binding context, and the "." path on
                // the next line passes the row item itself as the parameter.
                itemGridLayout.SetBinding(TouchEffect.LongPressCommandProperty, new Binding("BindingContext.ItemLongPressedCommand", source: pickingCollectionView));
                itemGridLayout.SetBinding(TouchEffect.LongPressCommandParameterProperty, new Binding("."));
                // The grid's ExtraColumns property follows the list context's ExtraColumns value.
                itemGridLayout.SetBinding(BxGrid.ExtraColumnsProperty, new Binding("BindingContext.ExtraColumns", source: pickingCollectionView));
                
                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                // Tap mirrors long press: a command from the list's context, with the row item as
                // its parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemTappedCommand", source: pickingCollectionView));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemGridLayout.GestureRecognizers.Add(tapGestureRecognizer);
                
                // Row 0 sizes to the labels; row 1 is one unit tall and holds only the separator.
                itemGridLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGridLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                
                // The order of these seven columns fixes indices 0 to 6, which must match the
                // Grid.SetColumn values below and the separator's span of 7; adding or reordering
                // a column means updating all three.
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("LocationColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("ProductnoColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("ProductnameColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("BatchnoColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("QuantityColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("UnitColumnWidth", pickingCollectionView));
                itemGridLayout.ColumnDefinitions.Add(CreateColumn("UnitFactorColumnWidth", pickingCollectionView));
                
                BxListLabel locationLabel = new BxListLabel();
                locationLabel.SetBinding(Label.TextProperty, new Binding("[location]"));
                Grid.SetColumn(locationLabel, 0);
                // Every label takes its font size from the item's "cfg_fontsize" entry through the
                // same converter, so all cells of a row share one size.
                locationLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                // Location, product number and product name take their margins from per-item
                // entries; the other four labels use a fixed margin instead.
                locationLabel.SetBinding(View.MarginProperty, new Binding("[cfg_locationmargin]", converter: columnMarginConverter));
                locationLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                // Visibility is converted from the same list-context width that sizes this column,
                // so each label follows its own column's width.
                locationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.LocationColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(locationLabel);
                
                BxListLabel productnoLabel = new BxListLabel();
                // Product number and most later labels are centered vertically; location keeps the
                // label's default vertical text alignment.
                productnoLabel.SetBinding(Label.TextProperty, new Binding("[productno]"));
                Grid.SetColumn(productnoLabel, 1);
                productnoLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                productnoLabel.SetBinding(View.MarginProperty, new Binding("[cfg_productnomargin]", converter: columnMarginConverter));
                productnoLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                productnoLabel.VerticalTextAlignment = TextAlignment.Center;
                productnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnoColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(productnoLabel);
                
                BxListLabel productnameLabel = new BxListLabel();
                productnameLabel.SetBinding(Label.TextProperty, new Binding("[productname]"));
                Grid.SetColumn(productnameLabel, 2);
                productnameLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                productnameLabel.SetBinding(View.MarginProperty, new Binding("[cfg_productnamemargin]", converter: columnMarginConverter));
                productnameLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                productnameLabel.VerticalTextAlignment = TextAlignment.Center;
                productnameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ProductnameColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(productnameLabel);
                
                BxListLabel batchnoLabel = new BxListLabel();
                batchnoLabel.SetBinding(Label.TextProperty, new Binding("[batchno]"));
                Grid.SetColumn(batchnoLabel, 3);
                batchnoLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                // A fixed 2.5 on left and right, matching the grid's horizontal padding, rather
                // than an entry from the item.
                batchnoLabel.Margin = new Thickness(2.5, 0, 2.5, 0);
                batchnoLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                batchnoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.BatchnoColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(batchnoLabel);
                
                BxListLabel quantityLabel = new BxListLabel();
                // Quantity has no single-value Text binding; its text comes from the MultiBinding
                // set further down.
                Grid.SetColumn(quantityLabel, 4);
                quantityLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                quantityLabel.Margin = new Thickness(2.5, 0, 2.5, 0);
                quantityLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                quantityLabel.VerticalTextAlignment = TextAlignment.Center;
                // End alignment right-aligns the quantity text within its column, as is also done
                // for the unit factor.
                quantityLabel.HorizontalOptions = LayoutOptions.End;
                quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.QuantityColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                // The format fills {0} from the first binding added and {1} from the second, so
                // quantity 3 and pickingquantity 10 display as "3/10"; swapping the Add calls
                // swaps the numbers.
                MultiBinding quantityBinding = new MultiBinding { StringFormat = "{0}/{1}" };
                quantityBinding.Bindings.Add(new Binding("[quantity]"));
                quantityBinding.Bindings.Add(new Binding("[pickingquantity]"));
                quantityLabel.SetBinding(Label.TextProperty, quantityBinding);
                itemGridLayout.Children.Add(quantityLabel);
                
                BxListLabel unitLabel = new BxListLabel();
                unitLabel.SetBinding(Label.TextProperty, new Binding("[unitname]"));
                Grid.SetColumn(unitLabel, 5);
                unitLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                unitLabel.Margin = new Thickness(2.5, 0, 2.5, 0);
                unitLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                unitLabel.VerticalTextAlignment = TextAlignment.Center;
                unitLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(unitLabel);
                
                BxListLabel unitFactorLabel = new BxListLabel();
                // The unit factor is the only text value passed through a converter, turning the
                // entry into display text.
                unitFactorLabel.SetBinding(Label.TextProperty, new Binding("[unitfactor]", converter: doubleToStringConverter));
                Grid.SetColumn(unitFactorLabel, 6);
                unitFactorLabel.SetBinding(Label.FontSizeProperty, new Binding("[cfg_fontsize]", converter: columnFontSizeConverter));
                unitFactorLabel.Margin = new Thickness(2.5, 0, 2.5, 0);
                unitFactorLabel.SetBinding(Label.TextColorProperty, new Binding("[colorcode]", converter: stringToColorConverter));
                unitFactorLabel.VerticalTextAlignment = TextAlignment.Center;
                unitFactorLabel.HorizontalOptions = LayoutOptions.End;
                unitFactorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.UnitFactorColumnWidth", converter: gridLengthToBoolConverter, source: pickingCollectionView));
                itemGridLayout.Children.Add(unitFactorLabel);
                
                BoxView separator = new BoxView();
                // HeightRequest of 1 fills the one-unit second row defined above.
                separator.HeightRequest = 1d;
                separator.BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1);
                Grid.SetRow(separator, 1);
                // Spanning all 7 columns draws the line under the whole row; it must track the
                // column count.
                Grid.SetColumnSpan(separator, 7);
                // Negative 2.5 on each side cancels the grid's 2.5 left and right padding, so the
                // line reaches the row's full width.
                separator.Margin = new Thickness(-2.5, 0, -2.5, 0);
                // Pinned to the bottom of row 1, below the labels in row 0.
                separator.VerticalOptions = LayoutOptions.End;
                itemGridLayout.Children.Add(separator);
                
                return itemGridLayout;
            }
            
            /// <summary>
            /// Width is bound OneWay to the given path, evaluated against the column's own
            /// BindingContext. The next line binds that context to the list's BindingContext, so
            /// "LocationColumnWidth" and the others resolve on the list's context rather than on
            /// the row item.
            /// </summary>
            private static ColumnDefinition CreateColumn(string widthPath, object pickingCollectionView) {
                ColumnDefinition column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding(widthPath, BindingMode.OneWay));
                column.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: pickingCollectionView));
                return column;
            }
            
            private object ProvideValue(IMarkupExtension extension, BindableObject target) {
                // Builds the chain with the target first and the parents after it; with two parent
                // values the array holds three entries and the target sits at index 0.
                object[] objectAndParents = new object[parentValues.Length + 1];
                objectAndParents[0] = target;
                System.Array.Copy(parentValues, 0, objectAndParents, 1, parentValues.Length);
                // No target property is passed; the grid's own name scope lets ReferenceExtension
                // find the named element.
                SimpleValueTargetProvider valueTargetProvider = new SimpleValueTargetProvider(objectAndParents, null, NameScope.GetNameScope(target));
                XamlServiceProvider serviceProvider = new XamlServiceProvider();
                // One provider object is registered under both service types, so it serves both
                // the reference lookup and the resource lookup through the parent chain.
                serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
                serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);
                // The extension receives these services and returns the resolved object, which the
                // caller casts or uses as a binding source.
                return extension.ProvideValue(serviceProvider);
            }
        }
    }
}
