#pragma warning disable 1591

namespace PelleRix.Droid {
    public partial class Resource {
        // The ids that aapt gives Resources/ (aapt package -m -M AndroidManifest.xml -S Resources).
        public partial class Drawable {
            public const int bxsoftwareicon = 0x7f020000;
            public const int warning = 0x7f020001;
        }
        public partial class Id {
            public const int sliding_tabs = 0x7f050000;
            public const int toolbar = 0x7f050001;
        }
        public partial class Layout {
            public const int Tabbar = 0x7f030000;
            public const int Toolbar = 0x7f030001;
        }
        public partial class Style {
            public const int SplashScreen = 0x7f040001;
            public const int Theme_Bx = 0x7f040000;
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
