/*
 * Android renderer for BxFrame that turns taps and long presses into the element's TappedCommand
 * and LongPressCommand. A GestureDetector built once per renderer is fed each Touch and
 * GenericMotion event of the native view, and its AndroidGestureListener invokes callbacks that
 * OnElementChanged points at the current element.
 */
using System;
using Android.Content;
using Android.Views;
using PelleRix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelleRix.Controls.BxFrame), typeof(PelleRix.Droid.BxFrameRenderer_Android))]
namespace PelleRix.Droid
{
    public class BxFrameRenderer_Android : FrameRenderer
    {
        private readonly AndroidGestureListener listener;
        private readonly GestureDetector detector;

        public BxFrameRenderer_Android(Context context) : base(context)
        {
            listener = new AndroidGestureListener();
            detector = new GestureDetector(context, listener);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            try
            {
                base.OnElementChanged(e);

                // On detach the event handlers are removed and the callbacks cleared, so the
                // detector no longer reaches the old frame.
                if (e.NewElement == null)
                {
                    GenericMotion -= HandleGenericMotion;
                    Touch -= HandleTouch;

                    if (listener.LongPress != null)
                    {
                        listener.LongPress = null;
                    }

                    if (listener.Tapped != null)
                    {
                        listener.Tapped = null;
                    }
                }

                // Handlers are added only on the first attach; a later element swap keeps the
                // existing subscriptions and only replaces the callbacks below.
                if (e.OldElement == null)
                {
                    GenericMotion += HandleGenericMotion;
                    Touch += HandleTouch;
                }

                if (e.NewElement != null)
                {
                    // Each callback captures this element; a failing command is reported inside
                    // Tapped or LongPress and does not escape the gesture detector.
                    listener.LongPress = () => LongPress((BxFrame)e.NewElement);
                    listener.Tapped = () => Tapped((BxFrame)e.NewElement);
                }
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        private void Tapped(BxFrame frame)
        {
            try
            {
                frame?.TappedCommand?.Execute(null);
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        private void LongPress(BxFrame frame)
        {
            try
            {
                frame?.LongPressCommand?.Execute(null);
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        /// <summary>
        /// Touch and generic motion events go through the same detector, whose recognised gestures
        /// reach the listener callbacks.
        /// </summary>
        private void HandleTouch(object sender, TouchEventArgs e)
        {
            try
            {
                detector.OnTouchEvent(e.Event);
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }

        private void HandleGenericMotion(object sender, GenericMotionEventArgs e)
        {
            try
            {
                detector.OnTouchEvent(e.Event);
            }
            catch (Exception er)
            {
                ErrorReportService.ReportException(er);
            }
        }
    }
}
