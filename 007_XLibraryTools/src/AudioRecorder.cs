using System;
using System.IO;
using System.Text;
using AVFoundation;
using Foundation;

namespace XLibraryTools
{
    /// <summary>
    /// iOS recorder behind IAudioRecorder. Start, Pause and Stop act on this one instance, and
    /// Dispose is also what IDisposable calls.
    /// </summary>
    public class AudioRecorder : IAudioRecorder
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.AudioRecorder"/> class.
        /// </summary>
        public AudioRecorder()
        {
            Init();
        }

        /// <summary>
        /// Init a new AudioRecorder
        /// </summary>
        private void Init()
        {
            _filename = Path.Combine(Path.GetTempPath(), string.Format("record{0}.pcm", Guid.NewGuid()));
            _url = NSUrl.FromFilename(_filename);
            // Linear PCM ('lpcm'), 44.1 kHz, mono, 16 bits per sample.
            _settings = NSDictionary.FromObjectsAndKeys(
                new object[] { 0x6C70636D, 44100, 1, 16 },
                new object[] { AVAudioSettings.AVFormatIDKey, AVAudioSettings.AVSampleRateKey, AVAudioSettings.AVNumberOfChannelsKey, AVAudioSettings.AVLinearPCMBitDepthKey });

            _recorder = AVAudioRecorder.Create(_url, new AudioSettings(_settings), out _error);
            _recorder.PrepareToRecord();
        }

        /// <summary>
        /// Start Recording on this instance.
        /// </summary>
        public void Start()
        {
            _recorder.Record();
        }

        /// <summary>
        /// Pause Recording on this instance.
        /// </summary>
        public void Pause()
        {
            _recorder.Pause();
        }

        /// <summary>
        /// Stop Recording on this instance.
        /// </summary>
        public void Stop()
        {
            _recorder.Stop();
        }

        /// <summary>
        /// The recorded samples.
        /// </summary>
        public byte[] GetRawBytes()
        {
            return File.ReadAllBytes(_filename);
        }

        /// <summary>
        /// The recorded samples behind a WAV header built from the recording settings.
        /// </summary>
        public byte[] GetWaveBytes()
        {
            byte[] raw = GetRawBytes();
            int sampleRate = ((NSNumber)_settings[AVAudioSettings.AVSampleRateKey]).Int32Value;
            short channels = (short)((NSNumber)_settings[AVAudioSettings.AVNumberOfChannelsKey]).Int32Value;
            short bitsPerSample = (short)((NSNumber)_settings[AVAudioSettings.AVLinearPCMBitDepthKey]).Int32Value;
            short blockAlign = (short)(channels * bitsPerSample / 8);

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + raw.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write(channels);
                writer.Write(sampleRate);
                writer.Write(sampleRate * blockAlign);
                writer.Write(blockAlign);
                writer.Write(bitsPerSample);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(raw.Length);
                writer.Write(raw);
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Dispose (for interface IDisposable)
        /// </summary>
        public void Dispose()
        {
            _recorder.Dispose();
        }


        #region implementation of disposable

        /// <summary>
        /// The native recorder and its error, file URL, settings and file name are kept together
        /// per instance.
        /// </summary>
        private AVAudioRecorder _recorder;
        /// <summary>
        /// NSError is a field rather than a local, so the last native failure stays readable on
        /// this instance.
        /// </summary>
        private NSError _error;
        private NSUrl _url;
        private NSDictionary _settings;
        private String _filename;

        #endregion
    }
}
