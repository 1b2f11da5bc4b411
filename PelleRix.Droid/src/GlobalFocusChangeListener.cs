/*
 * Moves a key listener to whichever view gains focus and removes it from the view that loses
 * focus, so only the focused view carries it. On key release, the listener swallows Enter, numpad
 * Enter and Back. On key press, it forwards every key to KeyEventHandler, and that result decides
 * whether Android treats the press as consumed.
 */
using Android.Views;

namespace PelleRix.Droid
{
    public class GlobalFocusChangeListener : Java.Lang.Object, Android.Views.ViewTreeObserver.IOnGlobalFocusChangeListener
    {
        public void OnGlobalFocusChanged(View oldFocus, View newFocus)
        {
            if (oldFocus is not null)
            {
                oldFocus.SetOnKeyListener(null);
            }

            if (newFocus is not null)
            {
                newFocus.SetOnKeyListener(new OnKeyListener());
            }
        }

        private class OnKeyListener : Java.Lang.Object, View.IOnKeyListener
        {
            public bool OnKey(View v, [Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
            {
                var wasHandled = false;

                try
                {
                    // Returning true consumes the release, but the matching key press below is
                    // still forwarded.
                    if (e is not null && e.Action == KeyEventActions.Up)
                    {
                        // Block enter key
                        if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.NumpadEnter || e.KeyCode == Keycode.Back)
                        {
                            return true;
                        }
                    }

                    if (e is not null && e.Action == KeyEventActions.Down)
                    {
                        wasHandled = KeyEventHandler.Instance.InvokeKeyDown(e.KeyCode);
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorReportService.ReportException(ex);
                }

                // False for other key releases and when handling throws, so Android processes the
                // event normally.
                return wasHandled;
            }
        }
    }
}
