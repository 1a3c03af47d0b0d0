/*
 * Contract that returns a version as a string.
 */
namespace XLibraryTools
{
    public interface ITools
    {
        string GetVersion();
    }
}
