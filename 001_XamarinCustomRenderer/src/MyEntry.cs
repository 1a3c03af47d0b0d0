/*
 * Adds a settable AutoSuggestion flag to the Entry control, false by default.
 */
using Xamarin.Forms;

namespace Xamarin.CustomRenderer
{
    public class MyEntry : Entry
    {
        /// <summary>
        /// Created as an attached property, so any bindable object can carry this value.
        /// </summary>
        public static readonly BindableProperty AutoSuggestionProperty = BindableProperty.CreateAttached(nameof(AutoSuggestion), typeof(bool), typeof(MyEntry), false);

        public bool AutoSuggestion { set { SetValue(AutoSuggestionProperty, value); } }

        public MyEntry()
            : base()
        {
        }
    }
}
