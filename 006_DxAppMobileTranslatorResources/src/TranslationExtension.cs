/*
 * Resolves a resource key written in XAML to its localized string; the key comes from the
 * constructor argument or the Text content property, and ProvideValue reads it from the shared
 * ResourceManager.
 */
namespace DxAppMobile.Translator.Resources
{
    using System.Diagnostics;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [ContentProperty("Text")]
    public partial class TranslationExtension : IMarkupExtension
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _resourceName;

        public TranslationExtension() { }

        public TranslationExtension(string resourceName)
        {
            _resourceName = resourceName;
        }

         public string Text
         {
             set { _resourceName = value; }
         }

        public object ProvideValue(System.IServiceProvider serviceProvider)
        {
            // Looks up the key in the current UI culture; a key with no entry gives null.
            return Resource.ResourceManager.GetString(_resourceName);
        }
    }
}
