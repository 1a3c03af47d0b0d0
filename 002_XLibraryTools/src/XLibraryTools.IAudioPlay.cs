/*
 * Contract for playing audio from a file path, byte array or stream.
 */
using System.IO;

namespace XLibraryTools
{
    public interface IAudioPlay
    {
        void Start(string file);
        void Start(byte[] buf);
        void Start(Stream stream);
        void Pause();
        void Stop();
        void Dispose();
    }
}
