using System;
using System.IO;
using System.Threading.Tasks;
using XLabs.Platform.Services.Media;

namespace XLibraryTools
{
    /// <summary>
    /// Take a new photo or select a photo from the library.
    /// </summary>
    public class CamPhoto : ICamPhoto
    {

        #region properties and attributes
        /// <summary>
        /// Both taking a new photo and picking one from the library go through this XLabs
        /// IMediaPicker.
        /// </summary>
        private IMediaPicker _mediaPicker;

        #endregion


        #region constructors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.CamPhoto"/> class.
        /// </summary>
        public CamPhoto()
        {
            _mediaPicker = new MediaPicker();
        }

        #endregion

        /// <summary>
        /// Take a photo; its path.
        /// </summary>
        public async Task<string> TakePhotoAsync()
        {
            MediaFile file = await TakePhoto();
            return file.Path;
        }

        /// <summary>
        /// Take a photo; its content.
        /// </summary>
        public async Task<Stream> TakePhotoStreamAsync()
        {
            MediaFile file = await TakePhoto();
            return file.Source;
        }

        private Task<MediaFile> TakePhoto()
        {
            return _mediaPicker.TakePhotoAsync(new CameraMediaStorageOptions
            {
                Directory = "Photos",
                Name = string.Format("photo{0:yyyyMMddHHmmssfff}.jpg", DateTime.Now)
            });
        }
    }
}
