using System;
using AVFoundation;
using System.IO;
using Foundation;

namespace XLibraryTools
{
    /// <summary>
    /// AudioPlay for iOS
    /// </summary>
    public class AudioPlay : IAudioPlay
    {
        /// <summary>
        /// Start playing an audio file.
        /// </summary>
        /// <param name="file">File.</param>
        public void Start(string file)
        {
            _player = AVAudioPlayer.FromUrl(NSUrl.FromFilename(file));
            _player.Play();
        }

        /// <summary>
        /// Start playing an audio file.
        /// </summary>
        /// <param name="buf">Buf.</param>
        public void Start(Byte[] buf)
        {
            _player = AVAudioPlayer.FromData(NSData.FromArray(buf));
            _player.Play();
        }

        /// <summary>
        /// Start playing an audio file.
        /// </summary>
        /// <param name="stream">Stream.</param>
        public void Start(Stream stream)
        {
            _player = AVAudioPlayer.FromData(NSData.FromStream(stream));
            _player.Play();
        }

        /// <summary>
        /// Pause this instance.
        /// </summary>
        public void Pause()
        {
            _player?.Pause();
        }

        /// <summary>
        /// Stop this instance.
        /// </summary>
        public void Stop()
        {
            _player?.Stop();
        }

        #region implementation of disposable

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
            _player?.Dispose();
            _player = null;
        }

        /// <summary>
        /// The native player is held per instance and sits in the disposable region, so its
        /// lifetime belongs with this object's Dispose rather than with any single Start call.
        /// </summary>
        private AVAudioPlayer _player;

        #endregion
    }
}
