// Stand-in for Xam.Plugin.Iconize: no icon font is loaded, so Iconize.With only chains, and
// IconImage holds its bindable properties and draws nothing.
using Xamarin.Forms;

namespace Plugin.Iconize
{
    public interface IIconModule { }

    public static class Iconize
    {
        public static IconInitializer With(IIconModule module) => new IconInitializer().With(module);

        /// <summary>Android: the toolbar and tab layout ids whose icons Iconize would draw.</summary>
        public static void Init(int toolbarResourceId, int tabLayoutResourceId) { }

        public class IconInitializer
        {
            public IconInitializer With(IIconModule module) => this;
        }
    }

    public class IconImage : Image
    {
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconImage));
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconImage), Color.Default);
        public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(float), typeof(IconImage), 0f);

        public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
        public float IconSize { get => (float)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    }
}

namespace Plugin.Iconize.Fonts
{
    public class FontAwesomeProRegularModule : IIconModule { }
    public class FontAwesomeProBrandsModule : IIconModule { }
    public class FontAwesomeProSolidModule : IIconModule { }
    public class FontAwesomeProLightModule : IIconModule { }
    public class IoniconsModule : IIconModule { }
}
