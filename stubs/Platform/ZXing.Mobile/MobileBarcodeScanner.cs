// Stand-in for ZXing.Mobile's MobileBarcodeScanner (not served by NuGet): it decodes, with the real ZXing.Net,
// the frame handed to StandIn.Camera; nothing found gives null.
using System.Threading.Tasks;
using StandIn;
using ZXing;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public Task<Result> Scan()
        {
            if (Camera.Frame == null)
                return Task.FromResult<Result>(null);

            var source = new RGBLuminanceSource(Camera.Frame, Camera.FrameWidth, Camera.FrameHeight, RGBLuminanceSource.BitmapFormat.BGRA32);
            return Task.FromResult(new BarcodeReaderGeneric().Decode(source));
        }
    }
}
