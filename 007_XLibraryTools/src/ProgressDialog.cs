using System;
using UIKit;

namespace XLibraryTools
{
    /// <summary>
    /// ProgressDialog
    /// </summary>
    public class ProgressDialog : IProgressDialog
    {
        private UIAlertView _alert;

        /// <summary>
        /// Build a ProgressDialog with a message.
        /// </summary>
        /// <param name="msg">Message.</param>
        public void Build(String msg)
        {
            _alert = new UIAlertView { Message = msg };
        }

        /// <summary>
        /// Dismiss the previously shown dialog.
        /// </summary>
        public void LoadingDismiss()
        {
            _alert.DismissWithClickedButtonIndex(0, true);
        }

        /// <summary>
        /// Show a loading progress bar.
        /// </summary>
        public void LoadingShow()
        {
            _alert.Show();
        }

    }
}
