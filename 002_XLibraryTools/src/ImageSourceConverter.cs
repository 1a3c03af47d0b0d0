using Xamarin.Forms;

namespace XLibraryTools
{
    /// <summary>
    /// TypeConverter subclass, so XAML attribute strings can be routed through it.
    /// </summary>
    public class ImageSourceConverter : TypeConverter
    {
        public ImageSourceConverter()
        {
        }
    }
}
