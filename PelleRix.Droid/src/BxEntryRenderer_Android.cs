/*
 * Android renderer for BxEntry that hooks the Forms element's focus callbacks and property changes
 * to the native EditText, handles keys before the input method sees them, and turns editor actions
 * and focus loss into the element's commands. OnElementChanged wires the element and attaches a
 * focus-change listener and an editor-action listener, all of which read the renderer's
 * FormsElement. EntryCompleted is shared state: the completion paths set it before focus is
 * cleared, and the focus listener passes it to UnfocusedCommand and then resets it. Numeric
 * entries get custom decimal-separator typing and lose a trailing separator when they lose focus.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using PelleRix.Controls;
using Prism.Ioc;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelleRix.Controls.BxEntry), typeof(PelleRix.Droid.BxEntryRenderer_Android))]
namespace PelleRix.Droid
{
    public class BxEntryRenderer_Android : EntryRenderer
    {
        /// <summary>
        /// The element currently attached; replaced on each new element and read by both nested
        /// listeners at event time.
        /// </summary>
        private BxEntry FormsElement { get; set; }
        /// <summary>
        /// True between a completion (Done/Enter or InvokeUnfocused(true)) and the next focus loss,
        /// where it tells UnfocusedCommand whether the entry was completed.
        /// </summary>
        private bool EntryCompleted { get; set; }

        public BxEntryRenderer_Android(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            try
            {
                base.OnElementChanged(e);

                // Wiring happens whenever a new element is attached. A previous element is
                // unhooked first.
                if (e.OldElement is BxEntry oldElement)
                {
                    oldElement.PropertyChanged -= new PropertyChangedEventHandler(FormsElement_PropertyChanged);
                    oldElement.InvokeUnfocused = null;
                    oldElement.HasFocus = null;
                }

                if (e.NewElement != null)
                {
                    FormsElement = e.NewElement as BxEntry;
                    FormsElement.PropertyChanged += new PropertyChangedEventHandler(FormsElement_PropertyChanged);
                    FormsElement.InvokeUnfocused = FormsElement_InvokeUnfocused;
                    FormsElement.HasFocus = HasFocusedInvoked;

                    // With a hardware keyboard the soft keyboard is not shown when the control
                    // gains focus.
                    if (CurrentSession.Instance.HardwareKeyboard == true)
                    {
                        Control.ShowSoftInputOnFocus = false;
                    }

                    // Focusing selects all text, so the next key replaces it; the separator
                    // handling in DispatchKeyEventPreIme has a separate branch for such a
                    // selection.
                    Control.SetSelectAllOnFocus(true);
                    Control.Gravity = GravityFlags.CenterVertical;
                    // Both listeners hold this renderer rather than the element, so they follow
                    // later element changes.
                    Control.OnFocusChangeListener = new FocusChangeListener(this);
                    Control.SetOnEditorActionListener(new EntryActionListener(this));
                }
            }
            catch (Exception er)
            {
                // Any failure is reported and swallowed, so setup steps after the failing one are
                // skipped.
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Backs BxEntry.HasFocus: reports the native control's focus, or false if reading it
        /// throws.
        /// </summary>
        private bool HasFocusedInvoked()
        {
            bool result = false;

            try
            {
                result = this.Control.IsFocused;
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }

            return result;
        }

        /// <summary>
        /// Backs BxEntry.InvokeUnfocused. With complete true the flag is set before ClearFocus, so
        /// the focus listener run by the focus loss passes true to UnfocusedCommand, and the
        /// completion command, action and move to the next entry come after that. With false it
        /// only hides the keyboard and clears focus.
        /// </summary>
        private void FormsElement_InvokeUnfocused(bool complete)
        {
            try
            {
                if (complete)
                {
                    this.EntryCompleted = true;
                }

                GlobalLayoutListener.HideKeyboard();
                Control.ClearFocus();

                if (complete)
                {
                    FormsElement.CompletedCommand?.Execute(null);
                    FormsElement.CompletedAction?.Invoke();
                    BxEntryFocusHandler.FocusNext(FormsElement);
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Runs before the input method gets the key. Returning true consumes the key; anything not
        /// handled here, or any failure, falls through to the base dispatch.
        /// </summary>
        public override bool DispatchKeyEventPreIme(KeyEvent e)
        {
            try
            {
                if (e != null)
                {
                    // In numeric entries any of period, comma or numpad comma types the current
                    // culture's decimal separator, and both down and up events of these keys are
                    // consumed even when nothing is inserted.
                    if (FormsElement.Keyboard == Keyboard.Numeric)
                    {
                        if (e.KeyCode == Keycode.Period || e.KeyCode == Keycode.Comma || e.KeyCode == Keycode.NumpadComma)
                        {
                            // The text with the selection cut out, i.e. what remains after typing;
                            // a separator inside the selection does not block a new one, and this
                            // path never adds a second separator.
                            string text = this.Control.Text.Substring(0, this.Control.SelectionStart) + this.Control.Text.Substring(this.Control.SelectionEnd);
                            bool contains = text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                            if (e.Action == KeyEventActions.Down && contains == false)
                            {
                                // Example with separator '.': text "12" with the cursor at 2
                                // becomes "12." with the cursor at 3.
                                if (this.Control.SelectionStart == this.Control.SelectionEnd)
                                {
                                    //Nothing Selected

                                    int cursorPosition = this.Control.SelectionStart;
                                    StringBuilder insert = new StringBuilder(this.Control.Text);
                                    insert.Insert(cursorPosition, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    this.Control.Text = insert.ToString();
                                    cursorPosition = cursorPosition + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length;
                                    this.Control.SetSelection(cursorPosition, cursorPosition);
                                }
                                else
                                {
                                    //Something Selected

                                    int cursorPosition = this.Control.SelectionStart;
                                    StringBuilder insert = new StringBuilder(this.Control.Text);
                                    // The selection is replaced. Example with '.': "123" with 1..3
                                    // selected becomes "1" and then "1."; with all of it selected
                                    // the text is empty, so "0" is added first and the result is
                                    // "0." with the cursor at 2.
                                    insert.Remove(cursorPosition, this.Control.SelectionEnd - cursorPosition);

                                    if (insert.Length == 0)
                                    {
                                        //Nothing left after Remove
                                        insert.Append("0");
                                        cursorPosition = cursorPosition + 1;
                                    }

                                    insert.Insert(cursorPosition, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    this.Control.Text = insert.ToString();
                                    cursorPosition = cursorPosition + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length;
                                    this.Control.SetSelection(cursorPosition, cursorPosition);
                                }

                            }

                            return true;
                        }
                    }

                    // Up events of Enter and Back are swallowed; only their down events act below.
                    if (e.Action == KeyEventActions.Up)
                    {
                        if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.Back)
                        {
                            return true;
                        }
                    }

                    if (e.KeyCode == Keycode.Back)
                    {
                        // Back first closes the input: always without a hardware keyboard, and
                        // with one only while the keyboard is visible. Focus is cleared only in
                        // the soft-keyboard case.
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
                        // Reached only with a hardware keyboard and no visible keyboard; Back goes
                        // to the shared KeyEventHandler and is not passed on to the system.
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

        /// <summary>
        /// SetFocus and SetUnfocused act as one-shot triggers: each is handled only when it turns
        /// true and is reset to false afterwards, and the reset's own change notification fails the
        /// true check. Property names are matched ignoring case.
        /// </summary>
        private void FormsElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (string.Equals(e.PropertyName, "SetFocus", StringComparison.OrdinalIgnoreCase) == true && FormsElement.SetFocus == true)
                {
                    // If the control already has focus, clearing it first runs the focus
                    // listener's unfocus branch before Focus asks for focus again.
                    Control.ClearFocus();
                    FormsElement.Focus();

                    FormsElement.SetFocus = false;
                }
                else if (string.Equals(e.PropertyName, "SetUnfocused", StringComparison.OrdinalIgnoreCase) == true && FormsElement.SetUnfocused == true)
                {
                    GlobalLayoutListener.HideKeyboard();
                    Control.ClearFocus();

                    FormsElement.SetUnfocused = false;
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Runs UnfocusedCommand and UnfocusedAction on focus loss and FocusedCommand on focus
        /// gain, and skips both while the element is missing or disabled.
        /// </summary>
        private class FocusChangeListener : Java.Lang.Object, global::Android.Views.View.IOnFocusChangeListener
        {
            private readonly BxEntryRenderer_Android outerClass;

            public FocusChangeListener(BxEntryRenderer_Android outerClass)
            {
                this.outerClass = outerClass;
            }

            public void OnFocusChange(global::Android.Views.View v, bool hasFocus)
            {
                try
                {
                    if (outerClass?.FormsElement == null || outerClass.FormsElement.IsEnabled == false)
                    {
                        return;
                    }

                    if (hasFocus == false)
                    {
                        try
                        {
                            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                            // Example with separator ',': the text "12," becomes "12".
                            if (outerClass.FormsElement.Keyboard == Keyboard.Numeric && outerClass.FormsElement.Text.EndsWithIgnoreCase(decimalSeparator) == true)
                            {
                                //Remove decimalSeparator from the end of the text
                                outerClass.FormsElement.Text = outerClass.FormsElement.Text.Replace(decimalSeparator, "");
                            }

                            // Gets true only after a completion path set EntryCompleted, and false
                            // for a plain focus loss.
                            outerClass.FormsElement.UnfocusedCommand?.Execute(outerClass.EntryCompleted);
                            outerClass.FormsElement.UnfocusedAction?.Invoke();
                        }
                        catch (Exception er)
                        {
                            ErrorReportService.ReportException(er);
                        }

                        // Reset outside the inner try, so a failing command still clears the flag
                        // for the next focus loss.
                        if (outerClass != null)
                        {
                            outerClass.EntryCompleted = false;
                        }
                    }
                    else
                    {
                        outerClass.FormsElement.FocusedCommand?.Execute(null);
                    }
                }
                catch (Exception er)
                {
                    ErrorReportService.ReportException(er);
                }
            }
        }

        /// <summary>
        /// Treats the Done action or an Enter key down as completion of the entry.
        /// </summary>
        private class EntryActionListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            private readonly BxEntryRenderer_Android outerClass;

            public EntryActionListener(BxEntryRenderer_Android outerClass)
            {
                this.outerClass = outerClass;
            }

            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                try
                {
                    if (actionId == Android.Views.InputMethods.ImeAction.Done || (e != null && e.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter))
                    {
                        if (outerClass.FormsElement != null)
                        {
                            // Set before ClearFocus so the focus listener passes true to
                            // UnfocusedCommand; on this path the completion command and action run
                            // before that unfocus handling, the reverse of InvokeUnfocused(true).
                            outerClass.EntryCompleted = true;

                            GlobalLayoutListener.HideKeyboard();
                            outerClass.FormsElement.CompletedCommand?.Execute(null);
                            outerClass.FormsElement.CompletedAction?.Invoke();

                            if (v != null)
                            {
                                v.ClearFocus();
                            }

                            if (e != null && e.KeyCode == Keycode.Enter)
                            {
                                // Blocks the calling thread for 100 ms, only for a hardware Enter,
                                // before focus moves to the next entry.
                                System.Threading.Tasks.Task.Delay(100).Wait();
                            }

                            BxEntryFocusHandler.FocusNext(outerClass.FormsElement);
                        }
                    }
                }
                catch (Exception er)
                {
                    ErrorReportService.ReportException(er);
                }

                // Returns false even when the action was handled, so it is not reported as
                // consumed.
                return false;
            }
        }
    }
}
