using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Search bar with a one-shot focus request. BxSearchBarRenderer_Android focuses the native
    /// field and resets SetFocus, and runs SearchCommand on Enter.
    /// </summary>
    public class BxSearchBar : SearchBar
    {
        public static readonly BindableProperty SetFocusProperty =
            BindableProperty.Create("SetFocus", typeof(bool), typeof(BxSearchBar), false, BindingMode.TwoWay);
        public bool SetFocus
        {
            get { return (bool)GetValue(SetFocusProperty); }
            set { SetValue(SetFocusProperty, value); }
        }

        public static readonly BindableProperty DefaultFocusProperty =
            BindableProperty.Create("DefaultFocus", typeof(bool), typeof(BxSearchBar), false);
        /// <summary>
        /// Set in XAML by two pages; neither the renderer nor the pages read it.
        /// </summary>
        public bool DefaultFocus
        {
            get { return (bool)GetValue(DefaultFocusProperty); }
            set { SetValue(DefaultFocusProperty, value); }
        }
    }
}
