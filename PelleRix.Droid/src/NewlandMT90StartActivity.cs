/*
 * Receives Newland scans by broadcast. Activating registers a receiver for the scanner's result
 * action, and each received intent's barcode extra is passed to ScannerService. Init activates
 * before base.Init, and Release deactivates before base.Release. The scannerActive flag guards
 * both, so the receiver is registered and unregistered once per cycle.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Xamarin.Forms;
using PelleRix.Droid;
using Android.Util;

namespace PelleRix.Droid
{
    [Activity(Label = "NewlandMT90StartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation))]
    public class NewlandMT90StartActivity : BxStartActivity
    {
        /// <summary>
        /// The intent action used both in the registration filter and in the check inside
        /// OnReceive.
        /// </summary>
        private const string scannerAction = "nlscan.action.SCANNER_RESULT";
        BroadcastReceiver receiver;


        public override void Init()
        {
            try
            {
                Scanner_Activate();
                base.Init();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private void InitScanner()
        {
            try
            {
                var filter = new IntentFilter();
                filter.AddAction(scannerAction);

                // Each InitScanner call creates a new receiver and replaces the field; the guard
                // in Scanner_Activate stops this from happening twice while active.
                receiver = new ScanResultReceiver();
                this.RegisterReceiver(receiver, filter);

            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }           
        }

        private void DeinitScanner()
        {
            // Unregisters only when InitScanner has created a receiver.
            if (receiver != null)
            {
                this.UnregisterReceiver(receiver);
            }
        }

        public class ScanResultReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                try
                {
                    if (intent.Action == NewlandMT90StartActivity.scannerAction)
                    {
                        // The barcode comes from the SCAN_BARCODE1 extra and is passed with no
                        // symbology name; a missing extra yields null.
                        var result = intent.GetStringExtra("SCAN_BARCODE1");
                        ScannerService.Instance.InvokeScanned(result, "");
                    }
                }
                catch (Exception ex)
                {
                    ErrorReportService.ReportException(ex);
                }
            }
        }

        public override void Release()
        {
            try
            {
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
                if (!scannerActive)
                {
                    InitScanner();
                    // The flag is set even when InitScanner failed, because InitScanner catches
                    // and reports its own errors.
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
                    DeinitScanner();
                    // DeinitScanner has no catch of its own, so an unregister error skips this
                    // line and leaves scannerActive true.
                    scannerActive = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }            
        }
    }
}
