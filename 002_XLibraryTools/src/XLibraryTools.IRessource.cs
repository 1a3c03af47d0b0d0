/*
 * Contract that returns a stream for a given file name.
 */
using System.IO;
namespace XLibraryTools
{
    public interface IRessource
    {
        Stream GetStream(string fileName);
    }
}
