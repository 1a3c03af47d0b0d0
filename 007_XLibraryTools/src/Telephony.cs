using Foundation;
using UIKit;

namespace XLibraryTools
{
    /// <summary>
    /// Provides access to any Telephone.
    /// </summary>
    public class Telephony : ITelephony
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.Telephony"/> class.
        /// </summary>
        public Telephony()
        {
        }

    }
}
