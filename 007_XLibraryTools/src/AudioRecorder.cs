using System;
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
        }

        /// <summary>
        /// Init a new AudioRecorder
        /// </summary>
        private void Init()
        {
        }

        /// <summary>
        /// Start Recording on this instance.
        /// </summary>
        public void Start()
        {

        }

        /// <summary>
        /// Pause Recording on this instance.
        /// </summary>
        public void Pause()
        {

        }

        /// <summary>
        /// Stop Recording on this instance.
        /// </summary>
        public void Stop()
        {

        }

        /// <summary>
        /// Dispose (for interface IDisposable)
        /// </summary>
        public void Dispose()
        {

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
