// Stand-in for the toast plugin (Toasts.Forms.Plugin.Abstractions), which NuGet does not serve: the notificator
// interface and severities that PopUp calls, and a notificator that writes each toast to standard output, as
// the phone would show it.
using System;
using System.Threading.Tasks;

namespace Toasts.Forms.Plugin.Abstractions
{
    public enum ToastNotificationType
    {
        Info,
        Success,
        Error,
        Warning
    }

    public interface IToastNotificator
    {
        Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration);
    }

    public class ConsoleToastNotificator : IToastNotificator
    {
        public Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration)
        {
            Console.WriteLine("[{0}] {1}: {2}", type, title, description);
            return Task.FromResult(true);
        }
    }
}
