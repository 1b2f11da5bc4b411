/*
 * Exposes keyboard hiding to shared code through the Xamarin.Forms dependency service by
 * delegating to GlobalLayoutListener.
 */
using Android.Views;
using PelleRix;
using PelleRix.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(KeyboardService_Android))]
namespace PelleRix.Droid
{
    public class KeyboardService_Android : IKeyboardService
    {
        public void HideKeyboard()
        {
            GlobalLayoutListener.HideKeyboard();
        }
    }
}
