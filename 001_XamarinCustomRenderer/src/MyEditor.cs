/*
 * Declares MyEditor, an Editor subclass that adds no members of its own.
 */
using Xamarin.Forms;

namespace Xamarin.CustomRenderer
{
    public class MyEditor : Editor
    {
    }
}
