using System;
using System.IO;
using Android.Content;

namespace PelleRix.Droid
{
    /// <summary>
    /// Waits for the app update that BxStartActivity.UpdateApp enqueued and tells the user once it
    /// is downloaded; the download's notification opens the package installer. It listens only once.
    /// </summary>
    public class UpdateDownloadedReceiver : BroadcastReceiver
    {
        private readonly string fullpath;
        private readonly ToastService_Android toastService;

        public UpdateDownloadedReceiver(Android.Net.Uri apk, string fullpath, ToastService_Android toastService)
        {
            this.fullpath = fullpath;
            this.toastService = toastService;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                context.UnregisterReceiver(this);
                toastService.ShowToast(File.Exists(fullpath) ? "Update downloaded" : "Download failed");
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }
    }
}
