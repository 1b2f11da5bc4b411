/*
 * Shows modal Android alert dialogs and returns their outcome as a Task<bool> that is true only
 * for the accept button. The four public overloads all lead into one private DisplayAlert, which
 * needs the static activity set by Create. The scanner is deactivated while a dialog is built and
 * reactivated when the task completes, whatever the outcome. Button clicks, show failures and a
 * missing activity all complete the same TaskCompletionSource. With a hardware keyboard, a button
 * receives focus on show, and an optional notification sound plays on a background thread.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Xamarin.Essentials;
using ErrorReportService = PelleRix.ErrorReportService;

namespace PelleRix.Droid
{
    public class DialogService_Android : IDialogService
    {
        /// <summary>
        /// Static, so every instance shares the one activity given to Create; until Create runs,
        /// every dialog completes at once with false.
        /// </summary>
        private static Activity startActivity;

        public Task DisplayAlert(string title, string message, string cancelButton, bool sound = false)
        {
            // A null accept button yields a single-button dialog, and the Task<bool> is exposed as
            // a plain Task.
            return DisplayAlert(title, message, null, cancelButton, sound);
        }

        public Task<bool> DisplayAlert(string title, string message, string acceptButton, string cancelButton, bool sound = false)
        {
            return DisplayAlert(title, message, acceptButton, cancelButton, sound, false);
        }

        private Task<bool> DisplayAlert(string title, string message, string acceptButton, string cancelButton, bool sound, bool warning)
        {
            // Completed only through TrySetResult, so a second completion, such as a click after a
            // failure, does not throw.
            var tcs = new TaskCompletionSource<bool>();

            try
            {
                if (startActivity != null)
                {
                    // Deactivation is queued on the main thread ahead of the dialog, so scans are
                    // not delivered while it is open.
                    MainThread.BeginInvokeOnMainThread(() => { ScannerService.Instance.Deactivate?.Invoke(); });

                    var builder = CreateBuilder(title, message, warning);

                    if (!string.IsNullOrWhiteSpace(acceptButton))
                    {
                        builder.SetPositiveButton(acceptButton, (object sender, DialogClickEventArgs e) =>
                        {
                            SetTaskResult(tcs, true);
                        });
                    }

                    // The negative button is always added, with empty text when cancelButton is
                    // null, and it always yields false.
                    builder.SetNegativeButton(cancelButton ?? string.Empty, (object sender, DialogClickEventArgs e) =>
                    {
                        SetTaskResult(tcs, false);
                    });

                    // Showing is queued to the main thread. A failure inside ShowDialog is
                    // rethrown there and turned into false here, so callers are not left waiting.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            ShowDialog(acceptButton, builder, sound);
                        }
                        catch (Exception)
                        {
                            SetTaskResult(tcs, false);
                        }
                    });
                }
                else
                {
                    SetTaskResult(tcs, false);
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
                SetTaskResult(tcs, false);
            }

            // Runs on every completion path, including the no-activity case, so Activate is
            // invoked even when Deactivate was not.
            tcs.Task.ContinueWith(a =>
            {
                DialogCompleted();
            });

            return tcs.Task;
        }

        public Task DisplayWarning(string title, string message, string cancelButton, bool sound = false)
        {
            return DisplayAlert(title, message, null, cancelButton, sound, true);
        }

        public Task<bool> DisplayWarning(string title, string message, string acceptButton, string cancelButton, bool sound = false)
        {
            return DisplayAlert(title, message, acceptButton, cancelButton, sound, true);
        }

        private AlertDialog.Builder CreateBuilder(string title, string message, bool warning = false)
        {
            var builder = new AlertDialog.Builder(startActivity);

            // Not cancelable, so back presses and outside touches cannot dismiss the dialog; the
            // task completes only through a button.
            builder.SetCancelable(false);
            builder.SetTitle(title ?? "");
            builder.SetMessage(message ?? "");

            if (warning)
            {
                builder.SetIcon(Resource.Drawable.warning);
            }

            return builder;
        }

        private void ShowDialog(string acceptButton, AlertDialog.Builder builder, bool sound)
        {
            try
            {
                if (sound)
                {
                    PlayNotificationSound();
                }

                var alertDialog = builder.Create();

                if (alertDialog != null)
                {
                    // A button is given focus only with a hardware keyboard, so a key press can
                    // choose it without touch.
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        alertDialog.SetOnShowListener(new OnShowListener(alertDialog, acceptButton));
                    }

                    alertDialog.Show();
                }
                else
                {
                    throw new InvalidOperationException("The alert dialog could not be created.");
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
                // Rethrown so the caller's catch can complete the task with false.
                throw;
            }
        }

        public void PlayNotificationSound()
        {
            // Runs on the thread pool because PlayRingtone blocks for its 1.5-second play time.
            Task.Run(() =>
            {
                PlayRingtone();
            });
        }

        private void PlayRingtone()
        {
            try
            {
                // Uses the default notification sound; if none is set, nothing plays.
                using (var notification = RingtoneManager.GetActualDefaultRingtoneUri(startActivity, RingtoneType.Notification))
                {
                    if (notification != null)
                    {
                        using (var r = RingtoneManager.GetRingtone(startActivity, notification))
                        {
                            if (r != null)
                            {
                                r.Play();
                                // Blocks this worker thread for 1500 ms so the sound plays before
                                // Stop cuts it off.
                                Task.Delay(1500).Wait();
                                r.Stop();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private void DialogCompleted()
        {
            MainThread.BeginInvokeOnMainThread(() => { ScannerService.Instance.Activate?.Invoke(); });
        }

        public static void Create(Activity activity)
        {
            startActivity = activity;
        }

        private void SetTaskResult(TaskCompletionSource<bool> tcs, bool result)
        {
            try
            {
                tcs.TrySetResult(result);
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
        {
            private readonly AlertDialog alertDialog;
            private readonly string acceptButtonText = "";

            public OnShowListener(AlertDialog alertDialog, string acceptButtonText)
            {
                this.acceptButtonText = acceptButtonText;
                this.alertDialog = alertDialog;
            }

            public void OnShow(IDialogInterface dialog)
            {
                try
                {
                    Android.Widget.Button btn;
                    
                    // Focuses the accept button when one was given, otherwise the cancel button,
                    // matching the buttons added in DisplayAlert.
                    if (!string.IsNullOrWhiteSpace(acceptButtonText))
                    {
                        btn = alertDialog.GetButton((int)DialogButtonType.Positive);
                    }
                    else
                    {
                        btn = alertDialog.GetButton((int)DialogButtonType.Negative);
                    }

                    if (btn != null)
                    {
                        btn.Focusable = true;
                        btn.FocusableInTouchMode = true;
                        btn.RequestFocus();
                    }
                }
                catch (Exception ex)
                {
                    ErrorReportService.ReportException(ex);
                }
            }
        }
    }
}
