// Stand-in for the phone's camera and microphone: what they see and hear is handed to them by the caller.
using System;

namespace StandIn
{
    public static class Camera
    {
        /// <summary>
        /// The image file that the next photo is taken of.
        /// </summary>
        public static string Photo;

        /// <summary>
        /// The frame that the scanner sees: BGRA32 pixels, FrameWidth by FrameHeight; null for nothing.
        /// </summary>
        public static byte[] Frame;
        public static int FrameWidth;
        public static int FrameHeight;
    }

    public static class Microphone
    {
        internal static event Action<byte[]> Heard;

        /// <summary>
        /// Hands PCM samples to every recorder that records.
        /// </summary>
        public static void Hand(byte[] samples)
        {
            Heard?.Invoke(samples);
        }
    }
}
