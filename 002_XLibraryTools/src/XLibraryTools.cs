/*
 * Declares a class with only a parameterless constructor, named like its namespace.
 */
namespace XLibraryTools
{
    public class XLibraryTools
    {
        public XLibraryTools()
        {
        }
    }
}
