/*
 * Declares MyPicker, a Picker subclass with no members, which MyBindablePicker extends.
 */
using Xamarin.Forms;

namespace Xamarin.CustomRenderer
{
    public class MyPicker : Picker
    {
    }
}
