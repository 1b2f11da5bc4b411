/*
 * Gesture listener that forwards long-press and single-tap-up callbacks to optional Action
 * properties and still runs the base handling afterwards.
 */
using Android.Views;
using System;

namespace PelleRix.Droid
{
    public class AndroidGestureListener : GestureDetector.SimpleOnGestureListener
    {
        public Action LongPress { get; set; }
        public Action Tapped { get; set; }

        public override void OnLongPress(MotionEvent e)
        {
            LongPress?.Invoke();
            base.OnLongPress(e);
        }

        public override bool OnSingleTapUp(MotionEvent e)
        {
            Tapped?.Invoke();
            return base.OnSingleTapUp(e);
        }
    }
}
