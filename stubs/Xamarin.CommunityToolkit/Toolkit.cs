// Stand-in for Xamarin.CommunityToolkit: TouchEffect's long-press attached properties are held
// (nothing presses them on the stand-in device); the other namespaces are only imported by 001.
using System.Windows.Input;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Effects")]

namespace Xamarin.CommunityToolkit.Effects
{
    public static class TouchEffect
    {
        public static readonly BindableProperty LongPressCommandProperty =
            BindableProperty.CreateAttached("LongPressCommand", typeof(ICommand), typeof(TouchEffect), null);

        public static readonly BindableProperty LongPressCommandParameterProperty =
            BindableProperty.CreateAttached("LongPressCommandParameter", typeof(object), typeof(TouchEffect), null);

        public static ICommand GetLongPressCommand(BindableObject bindable) => (ICommand)bindable.GetValue(LongPressCommandProperty);

        public static void SetLongPressCommand(BindableObject bindable, ICommand value) => bindable.SetValue(LongPressCommandProperty, value);

        public static object GetLongPressCommandParameter(BindableObject bindable) => bindable.GetValue(LongPressCommandParameterProperty);

        public static void SetLongPressCommandParameter(BindableObject bindable, object value) => bindable.SetValue(LongPressCommandParameterProperty, value);
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Keeps the toolkit's assembly linked in; nothing to set up here.</summary>
        public static void Init() { }
    }
}

namespace Xamarin.CommunityToolkit.Extensions { internal static class Placeholder { } }
namespace Xamarin.CommunityToolkit.Markup { internal static class Placeholder { } }
namespace Xamarin.CommunityToolkit.ObjectModel { internal static class Placeholder { } }
namespace Xamarin.CommunityToolkit.UI.Views { internal static class Placeholder { } }
namespace Xamarin.CommunityToolkit.UI.Views.Options { internal static class Placeholder { } }
