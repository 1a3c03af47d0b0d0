/*
 * Contract for recording audio, returned as raw bytes or WAVE bytes.
 */
namespace XLibraryTools
{
    public interface IAudioRecorder
    {
        void Start();
        void Pause();
        void Stop();
        byte[] GetRawBytes();
        byte[] GetWaveBytes();
    }
}
