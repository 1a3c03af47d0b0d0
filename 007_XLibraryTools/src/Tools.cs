using Foundation;
using UIKit;

namespace XLibraryTools
{
    /// <summary>
    /// Common tools for the application development.
    /// </summary>
    public class Tools : ITools
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.Tools"/> class.
        /// </summary>
        public Tools()
        {
        }

        /// <summary>
        /// The app's version.
        /// </summary>
        public string GetVersion()
        {
            return NSBundle.MainBundle.ObjectForInfoDictionary("CFBundleShortVersionString").ToString();
        }

    }
}
