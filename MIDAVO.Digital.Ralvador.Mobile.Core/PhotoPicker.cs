/*
 * Shows an action sheet that lets the user take a new photo or pick one from the gallery, asking
 * for the needed permissions first, and returns the resulting file path. BytesFromImage then loads
 * such a file into memory. Pick's return value has three outcomes: a path for a captured or chosen
 * image, an empty string when the user chose delete, and null for cancel, refused permission or no
 * image. Both capture and pick scale the image down and compress it with the same settings.
 */
using Acr.UserDialogs;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;

namespace MIDAVO.Digital.Ralvador.Mobile.Core
{
    public class PhotoPicker
    {
        private const int ImageCompressionQuality = 92;
        /// <summary>
        /// Paired with PhotoSize.MaxWidthHeight so the longer side is scaled down to at most this
        /// many pixels, e.g. 4000x3000 becomes 1024x768.
        /// </summary>
        private const int ImageMaxWidthHeight = 1024;
        /// <summary>
        /// Only camera captures are stored under this directory and file name; picked photos don't
        /// use them.
        /// </summary>
        private const string PhotoDirectory = "ralvador_images";
        private const string PhotoFile = "photo.jpg";

        public static async Task<string> Pick(bool allowDelete = false)
        {
            string filePath = null;

            var title = Strings.ChangePhoto;
            var cancel = Strings.Cancel;
            var option1 = Strings.TakePhoto;
            var option2 = Strings.ChoosePhoto;
            var option3 = Strings.DeletePhoto;

            // The delete entry appears only when allowDelete is true, so option3 can be selected
            // only in that case.
            var options = allowDelete ? new[] { option1, option2, option3 } : new[] { option1, option2 };
            var selection = await UserDialogs.Instance.ActionSheetAsync(title, cancel, null, null, options);

            MediaFile file = null;

            // Branches are chosen by comparing label text, so the three labels must differ; a
            // selection matching none of them, such as a cancel, leaves the result null.
            if (string.Equals(option1, selection)) // TAKE PHOTO
            {
                //ask for permissions
                var currentCameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();

                //ask again for permissions if not granted
                if (currentCameraStatus != PermissionStatus.Granted || storageStatus != PermissionStatus.Granted)
                {
                    currentCameraStatus = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                    storageStatus = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();
                }

                // Capture needs both permissions; otherwise file stays null and a single alert is
                // shown, naming the camera when both were refused.
                if (currentCameraStatus == PermissionStatus.Granted && storageStatus == PermissionStatus.Granted)
                {
                    await CrossMedia.Current.Initialize();

                    file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        SaveMetaData = true,
                        Directory = PhotoDirectory,
                        Name = PhotoFile,
                        CompressionQuality = ImageCompressionQuality,
                        MaxWidthHeight = ImageMaxWidthHeight,
                        PhotoSize = PhotoSize.MaxWidthHeight
                    });
                }
                else
                {
                    if (currentCameraStatus != PermissionStatus.Granted)
                    {
                        var message = Strings.PermissionNotGrantedCamera;
                        var title1 = Strings.PermissionsNotGranted;
                        var ok = Strings.Ok;
                        await UserDialogs.Instance.AlertAsync(message, title1, ok);
                    }
                    else if (storageStatus != PermissionStatus.Granted)
                    {
                        var message = Strings.PermissionNotGrantedStorage;
                        var title1 = Strings.PermissionsNotGranted;
                        var ok = Strings.Ok;
                        await UserDialogs.Instance.AlertAsync(message, title1, ok);
                    }
                }
            }
            else if (string.Equals(option2, selection)) // CHOOSE PHOTO
            {
                var photosPermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<PhotosPermission>();

                if (photosPermissionStatus != PermissionStatus.Granted)
                {
                    // A request that throws is swallowed, which keeps the earlier non-granted
                    // status so the alert below is shown.
                    try 
                    {
                        photosPermissionStatus = await CrossPermissions.Current.RequestPermissionAsync<PhotosPermission>();
                    }
                    catch (Exception e)
                    {
                        // intentionally no details...
                    }
                }

                if (photosPermissionStatus == PermissionStatus.Granted)
                {
                    await CrossMedia.Current.Initialize();

                    file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                    {
                        SaveMetaData = true,
                        CompressionQuality = ImageCompressionQuality,
                        MaxWidthHeight = ImageMaxWidthHeight,
                        PhotoSize = PhotoSize.MaxWidthHeight
                    });
                }
                else
                {
                    var message = Strings.PermissionNotGrantedMediaLibrary;
                    var title1 = Strings.PermissionsNotGranted;
                    var ok = Strings.Ok;
                    await UserDialogs.Instance.AlertAsync(message, title1, ok);
                }
            }
            else if (string.Equals(option3, selection))
            {
                // An empty string, not null, tells the caller to delete; file is null in this
                // branch, so the check below keeps it.
                filePath = string.Empty;
            }

            // A capture or pick that the user cancels leaves file null, so filePath stays null.
            if (!string.IsNullOrEmpty(file?.Path))
            {
                filePath = file.Path;
            }

            return filePath;
        }

        /// <summary>
        /// Reads the whole file into a byte array; it returns null for a null or empty path, or
        /// when opening or reading the file throws.
        /// </summary>
        public static byte[] BytesFromImage(string path)
        {
            byte[] bytes = null;

            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    using (var memoryStream = new MemoryStream())
                    {
                        fileStream.CopyTo(memoryStream);
                        bytes = memoryStream.ToArray();
                    }
                }
                catch (Exception e)
                {
                    // intentionally no details...
                }
            }

            return bytes;
        }
    }
}
