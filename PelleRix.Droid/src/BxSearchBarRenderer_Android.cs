/*
 * Android renderer for BxSearchBar that finds the EditText inside the native search view, turns
 * the Search action or an Enter key into SearchCommand, handles Back before the input method, and
 * implements a one-shot SetFocus trigger. The formsElement and textView fields are set on the
 * first attach and then read by the key, property and action handlers.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using PelleRix.Controls;
using System;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelleRix.Controls.BxSearchBar), typeof(PelleRix.Droid.BxSearchBarRenderer_Android))]
namespace PelleRix.Droid
{
    public class BxSearchBarRenderer_Android : SearchBarRenderer
    {
        /// <summary>
        /// Set only on the first attach; the nested ActionListener reads it at event time.
        /// </summary>
        private BxSearchBar formsElement;
        /// <summary>
        /// The first EditText found under the native search view; focus requests and the action
        /// listener go to it.
        /// </summary>
        private EditText textView;

        public BxSearchBarRenderer_Android(Context context) : base(context)
        {
        }

        /// <summary>
        /// Wiring happens on the first attach: the search view's text field takes the editor
        /// actions, and SetFocus focuses it.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.SearchBar> e)
        {
            try
            {
                base.OnElementChanged(e);

                if (e.OldElement == null)
                {
                    formsElement = e.NewElement as BxSearchBar;
                    formsElement.PropertyChanged += new PropertyChangedEventHandler(FormsElement_PropertyChanged);

                    textView = FindEditText(Control);
                    textView.SetOnEditorActionListener(new ActionListener(this));
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Depth-first search: returns the view itself if it is an EditText, otherwise the first
        /// match among its children in child order, or null when there is none.
        /// </summary>
        private static EditText FindEditText(AView view)
        {
            if (view is EditText editText)
            {
                return editText;
            }

            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    var found = FindEditText(group.GetChildAt(i));
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same key rules as the entry renderer without the numeric handling: Enter and Back up
        /// events are swallowed, Back closes the input first, and only with a hardware keyboard and
        /// no visible keyboard is it forwarded to the shared KeyEventHandler. Unhandled keys and
        /// failures fall through to the base dispatch.
        /// </summary>
        public override bool DispatchKeyEventPreIme(KeyEvent e)
        {
            try
            {
                if (e != null)
                {
                    if (e.Action == KeyEventActions.Up)
                    {
                        if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.Back)
                        {
                            return true;
                        }
                    }

                    if (e.KeyCode == Keycode.Back)
                    {
                        // Without a hardware keyboard Back always hides the keyboard and clears
                        // focus; with one it only hides a visible keyboard.
                        if (CurrentSession.Instance.HardwareKeyboard == false || GlobalLayoutListener.IsKeyboardVisible() == true)
                        {
                            GlobalLayoutListener.HideKeyboard();

                            if (CurrentSession.Instance.HardwareKeyboard == false)
                            {
                                Control.ClearFocus();
                            }

                            return true;
                        }
                    }

                    //Key Event handler
                    if (e.KeyCode == Keycode.Back)
                    {
                        KeyEventHandler.Instance.InvokeKeyDown(KeyEventHandler.KeyCode.Back);
                        return true;
                    }
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }

            return base.DispatchKeyEventPreIme(e);
        }

        private void FormsElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Exact, case-sensitive name match, unlike the entry renderer. Focus goes to the
                // inner text field, which is cleared first, and SetFocus is reset so the next true
                // triggers again; the reset's own notification fails the true check.
                if (e.PropertyName == "SetFocus" && formsElement.SetFocus == true)
                {
                    textView.ClearFocus();
                    textView.RequestFocus();

                    formsElement.SetFocus = false;
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Treats the Search action or an Enter key down as a search request.
        /// </summary>
        private class ActionListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            private BxSearchBarRenderer_Android outerClass;

            public ActionListener(BxSearchBarRenderer_Android outerClass)
            {
                this.outerClass = outerClass;
            }

            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                try
                {
                    if (actionId == ImeAction.Search || (e != null && e.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter))
                    {
                        if (outerClass.formsElement != null)
                        {
                            GlobalLayoutListener.HideKeyboard();

                            if (outerClass.formsElement.SearchCommand != null)
                            {
                                outerClass.formsElement.SearchCommand.Execute(null);
                            }

                            if (v != null)
                            {
                                v.ClearFocus();
                            }

                            // Blocks the calling thread for 100 ms, only when a hardware Enter
                            // started the search.
                            if (e != null && e.KeyCode == Keycode.Enter)
                            {
                                System.Threading.Tasks.Task.Delay(100).Wait();
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    ErrorReportService.ReportException(er);
                }

                // Returns true in every case, including failures and other actions, so each editor
                // action counts as consumed.
                return true;
            }
        }
    }
}
