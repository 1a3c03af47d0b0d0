// Stand-in for the UIKit members of Xamarin.iOS that XLibraryTools.iOS calls, outside a phone.
// The device's vendor identifier is made at start and can be handed a new one, as a reinstall would do;
// an alert shown on the screen is written to standard output.
using System;
using Foundation;

namespace UIKit
{
    public class UIDevice : NSObject
    {
        public static readonly UIDevice CurrentDevice = new UIDevice();

        public NSUuid IdentifierForVendor { get; set; } = new NSUuid();
    }

    public class UIAlertView : NSObject
    {
        public string Message { get; set; }

        public bool Visible { get; private set; }

        public void Show()
        {
            Visible = true;
            Console.WriteLine(Message);
        }

        public void DismissWithClickedButtonIndex(int index, bool animated)
        {
            Visible = false;
        }
    }
}
