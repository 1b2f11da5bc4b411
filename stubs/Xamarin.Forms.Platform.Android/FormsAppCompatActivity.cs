// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the
// app current and shows its MainPage, and each page that becomes MainPage, through the activity's
// Platform; the first resume starts the app, a pause sends it to sleep and a later resume wakes it;
// Back that the activity's OnKeyDown took pops the page through the app's (Prism) navigation.
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Prism.Unity;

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
            var platform = new Platform(this);
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage)) platform.SetPage(application.MainPage);
            };
            platform.SetPage(application.MainPage);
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

        /// <summary>
        /// As Forms': the page shown may take Back; else the app's navigation pops its top page, and
        /// on the first page the activity finishes.
        /// </summary>
        public override void OnBackPressed()
        {
            if (application?.MainPage?.SendBackButtonPressed() == true) return;
            if (application is PrismApplication app && app.NavigationService.GetNavigationUriPath().Count(c => c == '/') > 1)
                app.NavigationService.GoBackAsync();
            else
                base.OnBackPressed();
        }

        protected override void OnPause()
        {
            base.OnPause();
            application?.SendSleep();
        }
    }
}
