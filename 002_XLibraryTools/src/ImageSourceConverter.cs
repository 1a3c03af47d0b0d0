/*
 * Turns a string into an image source. Null stays null, and an absolute URI with any scheme other
 * than file is loaded as a remote image.
 */
using System;
using Xamarin.Forms;

namespace XLibraryTools
{
    public class ImageSourceConverter : TypeConverter
    {
        public ImageSourceConverter()
        {
        }

        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;

            Uri uri;
            // Relative text such as "icon.png" is not an absolute URI, and a "file" URI is
            // excluded here, so both fall through to FromFile.
            if (Uri.TryCreate(value, UriKind.Absolute, out uri) && uri.Scheme != "file")
                return ImageSource.FromUri(uri);

            return ImageSource.FromFile(value);
        }
    }
}
