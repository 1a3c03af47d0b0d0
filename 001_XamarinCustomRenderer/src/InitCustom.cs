/*
 * Declares an empty class named InitCustom that has no members or behavior.
 */
namespace Xamarin.CustomRenderer

{
    public class InitCustom

    {

    }

}
