using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// One row of a settings list: the header in a column of HeaderWidth and the text beside it.
    /// </summary>
    public class BxGridItem : Grid
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create("Header", typeof(string), typeof(BxGridItem), null);
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(BxGridItem), null);
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty HeaderWidthProperty =
            BindableProperty.Create("HeaderWidth", typeof(GridLength), typeof(BxGridItem), GridLength.Auto);
        public GridLength HeaderWidth
        {
            get { return (GridLength)GetValue(HeaderWidthProperty); }
            set { SetValue(HeaderWidthProperty, value); }
        }

        public BxGridItem()
        {
            var headerColumn = new ColumnDefinition();
            // Bound to this item, so HeaderWidth set later or by a style resizes the column. The
            // default Auto fits the header text.
            headerColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(HeaderWidth), source: this));
            ColumnDefinitions.Add(headerColumn);
            // The text takes whatever width the header leaves.
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var header = new BxHeaderLabel();
            // The source is this item rather than the BindingContext, so Header and Text show the
            // same value whatever the context is.
            header.SetBinding(Label.TextProperty, new Binding(nameof(Header), source: this));
            Children.Add(header, 0, 0);

            var text = new BxListLabel();
            text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            Children.Add(text, 1, 0);
        }
    }
}
