using System.Threading.Tasks;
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

        /// <summary>
        /// Scan a code; no text when nothing was read.
        /// </summary>
        public async Task<ScanResult> Scan()
        {
            Result result = await new MobileBarcodeScanner().Scan();

            ScanResult scanResult = new ScanResult();
            if (result != null)
                scanResult.Text = result.Text;
            return scanResult;
        }
    }
}
