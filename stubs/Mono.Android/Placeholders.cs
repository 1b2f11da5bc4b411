// Stands in for the Android platform (Mono.Android): peer types that the bindings only pass on
// (no behaviour), and namespaces that the code imports but takes nothing from.
namespace Android.Graphics { public class Rect : Java.Lang.Object { } }
namespace Android.Net.Wifi { public class WifiConfiguration : Java.Lang.Object { } }
namespace Android.Util { class Placeholder { } }
namespace Android.Drm { class Placeholder { } }
namespace Android.Widget { class Placeholder { } }
namespace Android.Content.Res { class Placeholder { } }
