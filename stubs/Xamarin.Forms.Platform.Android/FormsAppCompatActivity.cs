// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the
// app current; the first resume starts it, a pause sends it to sleep and a later resume wakes it. No view is inflated.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;
        bool started;

        /// <summary>Layout ids of the tab bar and toolbar; the headless platform inflates neither.</summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.Current = application;
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (started)
            {
                application?.SendResume();
            }
            else
            {
                application?.SendStart();
            }
            started = application != null;
        }

        protected override void OnPause()
        {
            base.OnPause();
            application?.SendSleep();
        }
    }
}
