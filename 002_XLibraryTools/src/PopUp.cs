/*
 * Static helpers that show a two-second toast through the IToastNotificator implementation that
 * DependencyService finds. The four methods differ only in the notification type passed to Notify.
 */
using System;
using Toasts.Forms.Plugin.Abstractions;
using Xamarin.Forms;

namespace XLibraryTools
{
    public class PopUp
    {
        /// <summary>
        /// Because the method is async void, callers cannot await it and carry on without waiting
        /// for Notify to complete.
        /// </summary>
        public static async void ShowToastError(string title, string msg)
        {
            await DependencyService.Get<IToastNotificator>().Notify(ToastNotificationType.Error, title, msg, TimeSpan.FromSeconds(2));
        }

        public static async void ShowToastInfo(string title, string msg)
        {
            await DependencyService.Get<IToastNotificator>().Notify(ToastNotificationType.Info, title, msg, TimeSpan.FromSeconds(2));
        }

        public static async void ShowToastWarning(string title, string msg)
        {
            await DependencyService.Get<IToastNotificator>().Notify(ToastNotificationType.Warning, title, msg, TimeSpan.FromSeconds(2));
        }

        public static async void ShowToastSuccess(string title, string msg)
        {
            await DependencyService.Get<IToastNotificator>().Notify(ToastNotificationType.Success, title, msg, TimeSpan.FromSeconds(2));
        }
    }
}
