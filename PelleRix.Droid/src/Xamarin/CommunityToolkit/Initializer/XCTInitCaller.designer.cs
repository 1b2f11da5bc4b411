#pragma warning disable 1591

namespace Xamarin.CommunityToolkit.Initializer
{
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "11.5.6.4")]
    internal sealed class XCTInitCaller {
        public void CallInit() {
            global::Xamarin.CommunityToolkit.Helpers.XCT.Init();
        }
    }
}
#pragma warning restore 1591
