// Stand-in for Xam.Plugin.Media: the stand-in device's camera takes a blank white photo, written
// as a JPEG file (at most MaxWidthHeight on its longer side) in the temporary folder.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { MaxWidthHeight }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int? MaxWidthHeight { get; set; }
        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path) => Path = path;

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);

        public void Dispose() { }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new Media();

        class Media : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);

            public bool IsCameraAvailable => true;

            public bool IsTakePhotoSupported => true;

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                // PhotoSize and CompressionQuality are ignored here, where the plugin applies
                // both.
                var scale = Math.Min(1.0, (options.MaxWidthHeight ?? 640) / 640.0);
                var path = Path.Combine(Path.GetTempPath(), $"IMG_{Guid.NewGuid():N}.jpg");
                using (var photo = BlankJpeg.Create((int)(640 * scale), (int)(480 * scale), 255))
                    File.WriteAllBytes(path, photo.ToArray());
                return Task.FromResult(new MediaFile(path));
            }
        }
    }
}
