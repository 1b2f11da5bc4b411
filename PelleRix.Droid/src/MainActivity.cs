/*
 * Routes the launcher entry to a start activity. It reads the device model, picks the start
 * activity for that scanner hardware, may mark the session as having a hardware keyboard, starts
 * that activity and then finishes itself.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace PelleRix.Droid
{
    [Activity(Label = "BxMobile", Icon = "@drawable/bxsoftwareicon", Theme = "@style/SplashScreen", MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden )]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            DeviceInfo_Android device = new DeviceInfo_Android();

            // The null-conditional call means manufacturer may be null; it is used only in the
            // TC20 keyboard check.
            string manufacturer = device.Device?.ToLower();
            // The model is passed through RemoveWhitespace and lowercased so the checks below can
            // match substrings; a model "EDA51K", for example, becomes "eda51k".
            string model = device.Model.RemoveWhitespace().ToLower();

            // Branches are tried in order with substring matching, and the first match wins, so a
            // model containing patterns from two branches goes to the earlier one.
            if (model.Contains("rs30") || model.Contains("rs31") || model.Contains("rs35") || model.Contains("rs50") || model.Contains("rs51") || model.Contains("9700") || model.Contains("rk25") || model.Contains("rk95"))
            {
                if (model.Contains("9700") || model.Contains("rk25") || model.Contains("rk95"))
                {
                    // HardwareKeyboard is only set to true here, never to false, so models outside
                    // these lists keep whatever value the session already had.
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(CipherlabRS30StartActivity)));
            }
            else if (model.Contains("eda10") || model.Contains("eda50") || model.Contains("eda51") || model.Contains("eda52") || model.Contains("eda5s") || model.Contains("eda60") || model.Contains("eda61k") || model.Contains("eda70") || model.Contains("eda71") ||
                    model.Contains("ct30") || model.Contains("ct40") || model.Contains("ct45") || model.Contains("ct47") || model.Contains("ct50") || model.Contains("ct60") || model.Contains("cn80") || model.Contains("ck65"))
            {
                // Variants such as "eda50k" already match "eda50" above, so this inner check is
                // what marks keyboard models. Tracing "eda51k": it enters the branch through
                // "eda51" and sets HardwareKeyboard through "eda51k".
                if (model.Contains("eda50k") || model.Contains("eda51k") || model.Contains("eda60k") || model.Contains("cn80") || model.Contains("ck65") || model.Contains("eda61k"))
                {
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(HoneywellStartActivity)));
            }
            else if (model.Contains("pm80") || model.Contains("pm90"))
            {
                this.StartActivity(new Intent(this, typeof(GalteTecPM80StartActivity)));
            }
            else if (model.Contains("skorpio") || model.Contains("memor10") || model.Contains("memor11") || model.Contains("memork") || model.Contains("memor20"))
            {
                if (model.Contains("skorpio") || model.Contains("memork"))
                {
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(DatalogicStartActivity)));
            }
            else if (model.Contains("mc22") || model.Contains("mc27") || model.Contains("mc33") || model.Contains("tc20") || model.Contains("tc21") || model.Contains("tc22") || model.Contains("tc25") || model.Contains("tc26") || model.Contains("tc27") ||
                       model.Contains("tc51") || model.Contains("tc52") || model.Contains("tc53") || model.Contains("tc56") || model.Contains("tc57") || model.Contains("tc58") || model.Contains("tc70") || model.Contains("tc73") || model.Contains("tc8000") ||
                       model.Contains("ec50") || model.Contains("ec55"))
            {
                // TC20 models count as keyboard devices only when the lowercased Device value
                // contains "k"; a null value makes the comparison false.
                if (model.Contains("mc33") || model.Contains("mc22") || model.Contains("mc27") || (model.Contains("tc20") && manufacturer?.Contains("k") == true ))
                {
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(ZebraStartActivity)));
            }
            else if (model.Contains("mt65") || model.Contains("mt90"))
            {
                if (model.Contains("mt65"))
                {
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(NewlandMT90StartActivity)));
            }
            else if (model.Contains("aibatros") || model.Contains("albatross") || model.Contains("eagle"))
            {
                if (model.Contains("aibatros") || model.Contains("albatross"))
                {
                    CurrentSession.Instance.HardwareKeyboard = true;
                }

                this.StartActivity(new Intent(this, typeof(CaptureStartActivity)));
            }
            else
            {
                // Any model that matches no branch falls back to MobileStartActivity and its
                // camera-based scanning.
                this.StartActivity(new Intent(this, typeof(MobileStartActivity)));
            }

            // Finishing closes this routing activity, so Back from the started activity does not
            // return to it.
            this.Finish();


        }
    }
}
