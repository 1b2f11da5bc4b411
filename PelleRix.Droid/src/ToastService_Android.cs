using System;
using Android.Widget;
using Xamarin.Essentials;

namespace PelleRix.Droid
{
    /// <summary>
    /// Shows the app's short messages as Android toasts. Callers may be on any thread, so the
    /// toast is made on the main thread.
    /// </summary>
    public class ToastService_Android : IToastService
    {
        public void ShowToast(string message)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
                }
                catch (Exception ex)
                {
                    ErrorReportService.ReportException(ex);
                }
            });
        }
    }
}
