/*
 * Declares dialogs for alerts and warnings, plus a notification sound. Each kind has a one-button
 * overload returning Task and a two-button overload returning Task<bool>, and every dialog takes
 * an optional sound flag that defaults to false.
 */
using Prism.Services;

namespace PelleRix
{
    public interface IDialogService
    {
        System.Threading.Tasks.Task DisplayAlert(string title, string message, string cancelButton, bool sound = false);
        System.Threading.Tasks.Task<bool> DisplayAlert(string title, string message, string acceptButton, string cancelButton, bool sound = false);
        System.Threading.Tasks.Task DisplayWarning(string title, string message, string cancelButton, bool sound = false);
        System.Threading.Tasks.Task<bool> DisplayWarning(string title, string message, string acceptButton, string cancelButton, bool sound = false);
        void PlayNotificationSound();
    }
}
