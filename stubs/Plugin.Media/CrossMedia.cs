// Stand-in of Plugin.Media for this machine: the device's camera and photo gallery. The camera
// "sees" the picture file set in CameraImage and the user picks the file set in GalleryImage
// (null: the user cancels; both start as a blank placeholder picture, Pictures/blank.png, a
// grey 16x16 PNG written at start); a taken photo is stored under the app's Pictures folder in the
// directory and name asked for, a picked one copied there. Pictures are not re-encoded. Only the
// members the app calls.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        public static string PicturesFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Pictures");

        public string CameraImage { get; set; } = BlankPicture();

        public string GalleryImage { get; set; } = BlankPicture();

        private static string BlankPicture()
        {
            Directory.CreateDirectory(PicturesFolder);
            var path = Path.Combine(PicturesFolder, "blank.png");
            File.WriteAllBytes(path, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFElEQVR42mO4SyJgGNUwqmH4agAAdomXHx+VErsAAAAASUVORK5CYII="));
            return path;
        }

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) =>
            Task.FromResult(Store(CameraImage, options.Directory, options.Name));

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) =>
            Task.FromResult(Store(GalleryImage, "picked", GalleryImage == null ? null : Path.GetFileName(GalleryImage)));

        private static MediaFile Store(string source, string directory, string name)
        {
            if (source == null)
            {
                return null;
            }

            var folder = Path.Combine(PicturesFolder, directory ?? string.Empty);
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name ?? Guid.NewGuid() + ".jpg");
            File.Copy(source, path, true);
            return new MediaFile(path);
        }
    }

    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full,
        Custom,
        MaxWidthHeight
    }

    public class PickMediaOptions
    {
        public bool SaveMetaData { get; set; }
        public int CompressionQuality { get; set; } = 100;
        public int? MaxWidthHeight { get; set; }
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path) => Path = path;

        public string Path { get; }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}
