/*
 * Contract for taking a camera photo, returned as a string or a stream.
 */
using System.Threading.Tasks;
using System.IO;

namespace XLibraryTools
{
    public interface ICamPhoto
    {
        Task<string> TakePhotoAsync();
        Task<Stream> TakePhotoStreamAsync();
    }
}
