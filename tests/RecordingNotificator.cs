/*
 * Records each toast in call order as type, title and description joined by spaces, and reports it
 * as shown, so tests can check what reached the notificator.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Toasts.Forms.Plugin.Abstractions;

class RecordingNotificator : IToastNotificator
{
    public readonly List<string> Shown = new List<string>();

    public Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration)
    {
        Shown.Add(type + " " + title + " " + description);
        return Task.FromResult(true);
    }
}
