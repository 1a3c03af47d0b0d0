// Stand-in for the AVFoundation members of Xamarin.iOS that XLibraryTools.iOS calls, outside a phone.
// The player keeps what it plays and whether it plays; the recorder writes to its file the PCM samples
// handed to StandIn.Microphone while it records.
using System;
using System.IO;
using Foundation;

namespace AVFoundation
{
    public static class AVAudioSettings
    {
        public static readonly NSString AVFormatIDKey = new NSString("AVFormatIDKey");
        public static readonly NSString AVSampleRateKey = new NSString("AVSampleRateKey");
        public static readonly NSString AVNumberOfChannelsKey = new NSString("AVNumberOfChannelsKey");
        public static readonly NSString AVLinearPCMBitDepthKey = new NSString("AVLinearPCMBitDepthKey");
    }

    public class AudioSettings
    {
        /// <summary>
        /// Ignores the dictionary, unlike Xamarin.iOS, whose AudioSettings exposes the dictionary's
        /// entries as properties.
        /// </summary>
        public AudioSettings(NSDictionary dictionary)
        {
        }
    }

    public class AVAudioPlayer : NSObject
    {
        public NSUrl Url { get; private set; }

        public NSData Data { get; private set; }

        public bool Playing { get; private set; }

        public static AVAudioPlayer FromUrl(NSUrl url)
        {
            return File.Exists(url.Path) ? new AVAudioPlayer { Url = url } : null;
        }

        public static AVAudioPlayer FromData(NSData data)
        {
            return new AVAudioPlayer { Data = data };
        }

        /// <summary>
        /// Only sets Playing; unlike the real player, this one outputs no audio.
        /// </summary>
        public bool Play()
        {
            Playing = true;
            return true;
        }

        public void Pause()
        {
            Playing = false;
        }

        public void Stop()
        {
            Playing = false;
        }

        public override void Dispose()
        {
            Playing = false;
        }
    }

    public class AVAudioRecorder : NSObject
    {
        public NSUrl Url { get; private set; }

        public bool Recording { get; private set; }

        public static AVAudioRecorder Create(NSUrl url, AudioSettings settings, out NSError error)
        {
            // Never fails, unlike Xamarin.iOS, which can give null along with an error.
            error = null;
            return new AVAudioRecorder { Url = url };
        }

        public bool PrepareToRecord()
        {
            File.WriteAllBytes(Url.Path, new byte[0]);
            return true;
        }

        public bool Record()
        {
            if (!Recording)
                StandIn.Microphone.Heard += Write;
            Recording = true;
            return true;
        }

        public void Pause()
        {
            StandIn.Microphone.Heard -= Write;
            Recording = false;
        }

        public void Stop()
        {
            Pause();
        }

        public override void Dispose()
        {
            Pause();
        }

        void Write(byte[] samples)
        {
            using (var file = new FileStream(Url.Path, FileMode.Append))
                file.Write(samples, 0, samples.Length);
        }
    }
}
