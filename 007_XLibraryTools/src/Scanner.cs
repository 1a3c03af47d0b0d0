using ZXing;
using ZXing.Mobile;

namespace XLibraryTools
{
    /// <summary>
    /// Scanner for QRcode, etc...
    /// </summary>
    public class Scanner : IScanner
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.Scanner"/> class.
        /// </summary>
        public Scanner()
        {
        }
    }
}
