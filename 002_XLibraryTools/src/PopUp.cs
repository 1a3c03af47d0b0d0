using Toasts.Forms.Plugin.Abstractions;

namespace XLibraryTools
{
    public class PopUp
    {
        /// <summary>
        /// async void: callers cannot await these or catch their exceptions.
        /// </summary>
        public static async void ShowToastError(string title, string msg)
        {
        }

        public static async void ShowToastInfo(string title, string msg)
        {
        }

        /// <summary>
        /// Same title and message pair as the other toast variants; only the severity differs.
        /// </summary>
        public static async void ShowToastWarning(string title, string msg)
        {
        }

        public static async void ShowToastSuccess(string title, string msg)
        {
        }
    }
}
