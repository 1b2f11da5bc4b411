/*
 * Controls the soft keyboard through static state shared by all instances: the activity, its
 * InputMethodManager and a KeyboardVisible flag. Create, or the constructor, sets the activity and
 * fetches the manager. Later calls fetch a new manager when its native handle has become zero. On
 * each layout pass, OnGlobalLayout hides a keyboard that appears while a hardware keyboard is in
 * use and the flag says it should be closed. The static Show, Hide and Toggle methods change the
 * keyboard and keep the flag in step.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace PelleRix.Droid
{
    public class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Static, so the last activity passed to Create is the one every method uses.
        /// </summary>
        public static Android.App.Activity StartActivity { get; set; }

        public GlobalLayoutListener(Activity activity)
        {
            Create(activity);
        }

        public static void Create(Activity activity)
        {
            StartActivity = activity;

            ObtainInputManager();
        }

        private static void ObtainInputManager()
        {
            try
            {
                // With no activity, any previously obtained manager is kept.
                if (StartActivity is not null)
                {
                    inputManager = (InputMethodManager)StartActivity.GetSystemService(Context.InputMethodService);
                }   
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        /// <summary>
        /// Tracks what this class last requested or observed, not the keyboard itself; only
        /// ShowKeyboard sets it to true.
        /// </summary>
        public static bool KeyboardVisible { get; set; }

        private static InputMethodManager inputManager;

        public void OnGlobalLayout()
        {
            try
            {
                if (inputManager.Handle == System.IntPtr.Zero)
                {
                    // Input manager object is invalid for some reason. Try to get a new one
                    ObtainInputManager();
                }

                // Example: with a hardware keyboard in use, KeyboardVisible false and an editor
                // accepting text, the keyboard appeared unasked, so it is hidden.
                if (inputManager.IsAcceptingText && CurrentSession.Instance.HardwareKeyboard && KeyboardVisible == false)
                {
                    // sometimes keyboard pops up even if it was already closed. Aggressively kill it.
                    HideKeyboard();
                }
                else if (inputManager.IsAcceptingText == false)
                {
                    // Once no editor accepts text, the keyboard counts as closed, so a later
                    // ToggleKeyboard shows it.
                    KeyboardVisible = false;
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public static void ShowKeyboard()
        {
            try
            {
                if (StartActivity == null)
                {
                    return;
                }

                if (inputManager.Handle == System.IntPtr.Zero)
                {
                    // Input manager object is invalid for some reason. Try to get a new one
                    ObtainInputManager();
                }

                var view = StartActivity.Window.CurrentFocus;

                // The flag becomes true only when a focused view exists and the input method is
                // accepting text; otherwise the call does nothing.
                if (view is not null && inputManager.IsAcceptingText)
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    inputManager.ShowSoftInput(view, ShowFlags.Forced);
                    inputManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.NotAlways);
#pragma warning restore CS0618 // Type or member is obsolete
                    KeyboardVisible = true;
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public static void HideKeyboard()
        {
            try
            {
                if (StartActivity == null)
                {
                    return;
                }

                if (inputManager.Handle == System.IntPtr.Zero)
                {
                    // Input manager object is invalid for some reason. Try to get a new one
                    ObtainInputManager();
                }

                var view = StartActivity.Window.CurrentFocus;

                if (view is not null)
                {
                    inputManager.HideSoftInputFromWindow(view.WindowToken, 0);
                }

                // Cleared even when no view has focus, so the flag reads closed after any call
                // that gets this far.
                KeyboardVisible = false;
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public static void ToggleKeyboard()
        {
            // Decides from the flag alone, not from the keyboard's actual state.
            if (KeyboardVisible)
            {
                HideKeyboard();
            }
            else
            {
                ShowKeyboard();
            }
        }

        public static bool IsKeyboardVisible()
        {
            return KeyboardVisible;
        }

        public static bool InputFieldFocused()
        {
            try
            {
                if (StartActivity == null)
                {
                    return false;
                }

                if (inputManager.Handle == System.IntPtr.Zero)
                {
                    // Input manager object is invalid for some reason. Try to get a new one
                    ObtainInputManager();
                }

                // Returns true only when a view has focus and the input method reports it is
                // accepting text; any error returns false.
                if (StartActivity.Window.CurrentFocus is not null)
                {
                    if (inputManager?.IsAcceptingText == true)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

            return false;
        }
    }
}
