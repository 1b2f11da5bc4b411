/*
 * Provides scanning on devices without a recognised hardware scanner by running a ZXing camera
 * scan when Volume Down is pressed. Other key presses go to KeyEventHandler while no view has
 * focus, and scan results are passed to ScannerService.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using PelleRix.Droid;
using System;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms.Android;

namespace PelleRix.Droid
{
    [Activity(Label = "MobileStartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation))]
    public class MobileStartActivity : BxStartActivity
    {
        MobileBarcodeScanner scanner;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // ZXing's Forms platform is initialised before the scanner object is created.
            Platform.Init();
            scanner = new MobileBarcodeScanner();
        }


        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            try
            {
                // While isActive is false, every key gets default handling.
                if (!isActive)
                {
                    return base.OnKeyDown(keyCode, e);
                }

                var pm = Android.App.Application.Context.PackageManager;

                // Volume Down starts a camera scan only on devices that report a camera; returning
                // true consumes the key, so the volume is not changed.
                if (keyCode == Keycode.VolumeDown && pm.HasSystemFeature(Android.Content.PM.PackageManager.FeatureCamera))
                {
                    OnVolumeDown();
                    return true;
                }

                // Keys go to KeyEventHandler only when no view has focus; if it reports the key as
                // handled, default handling is skipped.
                if (this.CurrentFocus == null && KeyEventHandler.Instance.InvokeKeyDown(e.KeyCode))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

            return base.OnKeyDown(keyCode, e);
        }

        private async void OnVolumeDown()
        {
            try
            {
                var result = await scanner.Scan();
                // A null result or blank text is dropped, and the ZXing format name is passed as
                // the symbology.
                if (result != null)
                {
                    if (!string.IsNullOrWhiteSpace(result.Text))
                    {
                        ScannerService.Instance.InvokeScanned(result.Text, result.BarcodeFormat.ToString());
                    };
                }
            } 
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

        }
    }
}
