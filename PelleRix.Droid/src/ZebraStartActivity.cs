using System;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace PelleRix.Droid
{
    /// <summary>
    /// Activity for Zebra scanners. DataWedge's profile for the app sends each scan as a broadcast
    /// named after the app's package, like the Newland activity's.
    /// </summary>
    [Activity(Label = "ZebraStartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation))]
    public class ZebraStartActivity : BxStartActivity
    {
        private const string DataStringKey = "com.symbol.datawedge.data_string";
        private const string LabelTypeKey = "com.symbol.datawedge.label_type";
        BroadcastReceiver receiver;

        /// <summary>
        /// This must match the action that the DataWedge profile sends; for package a.b it is
        /// "a.b.SCAN".
        /// </summary>
        private string ScannerAction => PackageName + ".SCAN";

        public override void Init()
        {
            try
            {
                // Scanner_Activate reports its own errors, so base.Init still runs when
                // registering fails.
                Scanner_Activate();
                base.Init();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Release()
        {
            try
            {
                // Scanner_Deactivate reports its own errors, so base.Release still runs.
                Scanner_Deactivate();
                base.Release();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Scanner_Activate()
        {
            try
            {
                // This guard keeps a second receiver from being registered, which would pass each
                // scan on twice.
                if (!scannerActive)
                {
                    // Scanner_Deactivate unregisters the receiver held in this field, so it must
                    // stay here until then.
                    receiver = new ScanResultReceiver(ScannerAction);
                    RegisterReceiver(receiver, new IntentFilter(ScannerAction));
                    // This is set only after registering succeeds, so a failed attempt is retried
                    // on the next call.
                    scannerActive = true;
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Scanner_Deactivate()
        {
            try
            {
                if (scannerActive)
                {
                    UnregisterReceiver(receiver);
                    scannerActive = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public class ScanResultReceiver : BroadcastReceiver
        {
            private readonly string scannerAction;

            public ScanResultReceiver(string scannerAction)
            {
                this.scannerAction = scannerAction;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                try
                {
                    if (intent.Action == scannerAction)
                    {
                        // A scan without one of these extras passes null for it.
                        ScannerService.Instance.InvokeScanned(intent.GetStringExtra(DataStringKey), intent.GetStringExtra(LabelTypeKey));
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
