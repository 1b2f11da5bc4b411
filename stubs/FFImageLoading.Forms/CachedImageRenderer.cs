// Stand-in for FFImageLoading.Forms' Android renderer: CachedImage draws nothing, so Init has
// nothing to register.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer) { }
    }
}
