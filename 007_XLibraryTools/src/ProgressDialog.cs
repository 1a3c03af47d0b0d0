using System;

namespace XLibraryTools
{
    /// <summary>
    /// ProgressDialog
    /// </summary>
    public class ProgressDialog : IProgressDialog
    {
        /// <summary>
        /// Build a ProgressDialog with a message.
        /// </summary>
        /// <param name="msg">Message.</param>
        public void Build(String msg)
        {

        }

        /// <summary>
        /// Dismiss the previously shown dialog.
        /// </summary>
        public void LoadingDismiss()
        {

        }

        /// <summary>
        /// Show a loading progress bar.
        /// </summary>
        public void LoadingShow()
        {

        }

    }
}
