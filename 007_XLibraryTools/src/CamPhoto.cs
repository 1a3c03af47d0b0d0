using XLabs.Platform.Mvvm;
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
        }

        #endregion
    }
}
