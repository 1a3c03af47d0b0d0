using System;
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

        /// <summary>
        /// iOS gives apps no IMEI: the vendor identifier stands for it.
        /// </summary>
        public string GetImei()
        {
            return GetDeviceId();
        }

        public string GetDeviceId()
        {
            return UIDevice.CurrentDevice.IdentifierForVendor.AsString();
        }

        /// <summary>
        /// An identifier generated once and kept, generated anew when the vendor identifier has changed.
        /// </summary>
        public string GetUnique()
        {
            Settings settings = new Settings();
            string vendorId = GetDeviceId();
            string unique = settings.GetValue("UniqueId");

            if (unique == null || settings.GetValue("UniqueIdVendor") != vendorId)
            {
                unique = Guid.NewGuid().ToString();
                settings.AddKeyValue("UniqueId", unique);
                settings.AddKeyValue("UniqueIdVendor", vendorId);
            }
            return unique;
        }

    }
}
