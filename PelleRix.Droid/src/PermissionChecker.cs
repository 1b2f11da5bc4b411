/*
 * Gathers the runtime permissions the app still lacks (camera, phone state, external storage
 * writing) and asks for all of them in one request, only on Android API 23 and later. An already
 * granted phone-state permission is recorded in GlobalContext instead.
 */
using Android;
using Android.App;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using System.Collections.Generic;
using System.Linq;

namespace PelleRix.Droid
{
    public class PermissionChecker
    {
        private readonly Activity startActivity;

        public PermissionChecker(Activity startActivity)
        {
            this.startActivity = startActivity;
        }

        public void CheckPermissions()
        {
            var permsToRequest = new List<string>();

            // Below API 23 permissions are granted at install time, so nothing is checked or
            // requested.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                if (ContextCompat.CheckSelfPermission(startActivity, Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
                {
                    permsToRequest.Add(Manifest.Permission.Camera);
                }
                if (ContextCompat.CheckSelfPermission(startActivity, Manifest.Permission.ReadPhoneState) != Android.Content.PM.Permission.Granted)
                {
                    permsToRequest.Add(Manifest.Permission.ReadPhoneState);
                }
                else
                {
                    // Only an existing grant is recorded here; a grant made in the dialog arrives
                    // later in the activity's permission-result callback.
                    GlobalContext.Instance.SerialnoPermission = true;
                }
                if (ContextCompat.CheckSelfPermission(startActivity, Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted)
                {
                    permsToRequest.Add(Manifest.Permission.WriteExternalStorage);
                }

                if (permsToRequest.Any())
                {
                    // Request code 1 identifies this request in that callback; no dialog appears
                    // when every permission is already granted.
                    ActivityCompat.RequestPermissions(startActivity, permsToRequest.ToArray(), 1);
                }
            }
        }
    }
}
