using System.Windows.Input;
using Xamarin.Forms;

namespace XLibraryTools
{
    /// <summary>
    /// Shadows Xamarin.Forms.ListView by name, so the namespace import decides which one a page
    /// gets.
    /// </summary>
    public class ListView : Xamarin.Forms.ListView
    {
        public static BindableProperty ItemClickCommandProperty;

        public TapGestureRecognizer _gesture;

        public ListView()
        {
        }

        /// <summary>
        /// Write-only, so bindings must flow into the view, never back out.
        /// </summary>
        public ICommand ItemClickCommand { set { } }

        /// <summary>
        /// Signature matches the ItemTapped event handler delegate.
        /// </summary>
        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
        }
    }
}
