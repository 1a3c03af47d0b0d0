/*
 * Declares a class whose only member is a parameterless constructor.
 */
namespace XLibraryTools
{
    public class StreamHelper
    {
        public StreamHelper()
        {
        }
    }
}
