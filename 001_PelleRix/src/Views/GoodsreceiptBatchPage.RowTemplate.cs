/*
 * Builds the row template for the goods-receipt batch list: each row is a grid with four text
 * columns (batch number, expiry date, location, quantity) and a one-unit separator row underneath.
 * Column widths, label visibility, extra columns and the tap command all bind to the page's view
 * model, reached through GoodsreceiptBatchCollectionView's BindingContext. Label text binds to the
 * row item through indexer paths such as "[batchno]". Converters are resolved by key through
 * FindConverter, which checks page resources before application resources.
 */
using System;
using PelleRix.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class GoodsreceiptBatchPage : BxContentPage
    {
        private DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs once per realized row, so every row gets its own grid,
            // labels and bindings.
            return new DataTemplate(() => {
            var bxGrid = new Controls.BxGrid
            {
                ColumnSpacing = 5,
                Padding = new Thickness(5, 5, 5, 0),
                BackgroundColor = Color.Transparent
            };

            // The Source makes this path resolve against the list's view model rather than the row
            // item, which is the implicit binding source inside the template.
            bxGrid.SetBinding(Controls.BxGrid.ExtraColumnsProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.ExtraColumns" });
            // The command bindings reach this recognizer as GestureRecognizers[0], so it must stay
            // the first one added; the tapped row item itself is passed as the command parameter.
            bxGrid.GestureRecognizers.Add(new TapGestureRecognizer());
            ((TapGestureRecognizer)bxGrid.GestureRecognizers[0]).SetBinding(TapGestureRecognizer.CommandProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.ItemTappedCommand" });
            ((TapGestureRecognizer)bxGrid.GestureRecognizers[0]).SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding { Path = "." });
            // Row 0 sizes to the labels, and row 1 is one unit high for the separator.
            bxGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            bxGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1) });
            // Spalten
            var columnDefinition1 = new ColumnDefinition();
            columnDefinition1.SetBinding(ColumnDefinition.WidthProperty, new Binding { Mode = BindingMode.OneWay, Path = "BatchnoColumnWidth" });
            // Setting BindingContext to the view model makes the "BatchnoColumnWidth" path above
            // resolve there, not on the row item; the other three column definitions repeat this
            // pattern.
            columnDefinition1.SetBinding(BindableObject.BindingContextProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext" });
            bxGrid.ColumnDefinitions.Add(columnDefinition1);
            var columnDefinition2 = new ColumnDefinition();
            columnDefinition2.SetBinding(ColumnDefinition.WidthProperty, new Binding { Mode = BindingMode.OneWay, Path = "ExpiryDateColumnWidth" });
            columnDefinition2.SetBinding(BindableObject.BindingContextProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext" });
            bxGrid.ColumnDefinitions.Add(columnDefinition2);
            var columnDefinition3 = new ColumnDefinition();
            columnDefinition3.SetBinding(ColumnDefinition.WidthProperty, new Binding { Mode = BindingMode.OneWay, Path = "LocationColumnWidth" });
            columnDefinition3.SetBinding(BindableObject.BindingContextProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext" });
            bxGrid.ColumnDefinitions.Add(columnDefinition3);
            var columnDefinition4 = new ColumnDefinition();
            columnDefinition4.SetBinding(ColumnDefinition.WidthProperty, new Binding { Mode = BindingMode.OneWay, Path = "QuantityColumnWidth" });
            columnDefinition4.SetBinding(BindableObject.BindingContextProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext" });
            bxGrid.ColumnDefinitions.Add(columnDefinition4);
            // Spalte Batchno
            var Batchno = new Label { FontSize = 17 };
            Grid.SetColumn(Batchno, 0);
            // The label's visibility and its column width come from the same view-model property,
            // here converted to a bool, so changing that one property controls both.
            Batchno.SetBinding(VisualElement.IsVisibleProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.BatchnoColumnWidth", Converter = FindConverter("GridLengthToBoolConverter") });
            Batchno.SetBinding(Label.TextProperty, new Binding { Path = "[batchno]" });
            bxGrid.Children.Add(Batchno);
            // Spalte Expiry
            var Expiry = new Label { FontSize = 17 };
            Grid.SetColumn(Expiry, 1);
            Expiry.SetBinding(VisualElement.IsVisibleProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.ExpiryDateColumnWidth", Converter = FindConverter("GridLengthToBoolConverter") });
            // If the converter key is not found, FindConverter returns null and the binding runs
            // without a converter.
            Expiry.SetBinding(Label.TextProperty, new Binding { Path = "[expirydate]", Converter = FindConverter("DateTimeToStringConverter") });
            bxGrid.Children.Add(Expiry);
            // Spalte Lagerort
            var Location = new Label { FontSize = 17 };
            Grid.SetColumn(Location, 2);
            Location.SetBinding(VisualElement.IsVisibleProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.LocationColumnWidth", Converter = FindConverter("GridLengthToBoolConverter") });
            Location.SetBinding(Label.TextProperty, new Binding { Path = "[location]" });
            bxGrid.Children.Add(Location);
            // Spalte Menge
            var Quantity = new Label { FontSize = 17, HorizontalOptions = LayoutOptions.End };
            Grid.SetColumn(Quantity, 3);
            Quantity.SetBinding(VisualElement.IsVisibleProperty, new Binding { Source = GoodsreceiptBatchCollectionView, Path = "BindingContext.QuantityColumnWidth", Converter = FindConverter("GridLengthToBoolConverter") });
            // The quantity is converted to text and right-aligned within its column.
            Quantity.SetBinding(Label.TextProperty, new Binding { Path = "[quantity]" , Converter = FindConverter("DoubleToStringConverter")});
            bxGrid.Children.Add(Quantity);
            // Trennlinie
            var separator = new BoxView { HeightRequest = 1, BackgroundColor = new Color(0.7411764860153198, 0.7411764860153198, 0.7411764860153198, 1.0), Margin = new Thickness(-5, 0, -5, 0), VerticalOptions = LayoutOptions.End };
            Grid.SetRow(separator, 1);
            // Spanning all four columns keeps the line continuous even when some columns are
            // hidden.
            Grid.SetColumnSpan(separator, 4);
            bxGrid.Children.Add(separator);
            return bxGrid;
            });
        }

        /// <summary>
        /// Looks up a converter by key, first in the page's resources and then in the application's
        /// resources, so a page entry overrides an application entry with the same key.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            // If the key exists but its value is not an IValueConverter, the 'as' cast yields null
            // and the application resources are not checked.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            // Null is returned when neither resource dictionary has the key, so bindings using it
            // apply no conversion.
            return null;
        }
    }
}
