/*
 * Slides and scales a panel, together with its delete and close buttons, in or out. The vertical
 * pair also scrolls the panel into view; the horizontal pair also stretches the panel's height.
 * The public _isVisible field is state shared by all four public methods. Each open method returns
 * early when the field is already true, and each close method returns early when it is false, so
 * repeated calls do not restart a running animation. Every animation is a Xamarin.Forms Animation
 * committed at a 16 ms rate on the element it changes, under handle names such as ItemOpen and
 * CrossClose.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxAnimations
    {
        #region Fields

        /// <summary>
        /// Opened/closed state. It flips as soon as an open or close call passes its guard, before
        /// any animation runs. The close completion callbacks read it again when they finish to
        /// decide the panel's final IsVisible.
        /// </summary>
        public bool _isVisible;
        /// <summary>
        /// Start and end ScaleY of the panel. Only the horizontal AnimateOpen and AnimateClose use
        /// these; the vertical variants leave the panel's scale alone.
        /// </summary>
        private static readonly double boxClosedScale = 1;
        private static readonly double boxOpenedScale = 2;
        /// <summary>
        /// Opening grows the delete button from half size to full size, and closing shrinks it
        /// back.
        /// </summary>
        private static readonly double deleteClosedScale = 0.5;
        private static readonly double deleteOpenedScale = 1;
        /// <summary>
        /// Opening starts the close button slightly enlarged at 1.2 and settles it to 1; closing
        /// runs the reverse.
        /// </summary>
        private static readonly double crossClosedScale = 1.2;
        private static readonly double crossOpenedScale = 1;

        #endregion

        #region Constructors

        public BxAnimations()
        {
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Slides animBox up from 300 units below its place to 0 over 150 ms while both buttons
        /// scale in. The slide's finished callback completes tcs, and scrollToBottom awaits that
        /// task, so scrolling starts only once the panel has stopped moving.
        /// </summary>
        public void AnimateOpenVertical(VisualElement animBox, VisualElement deleteButton, VisualElement crossButton, ScrollView content)
        {
            if (_isVisible)
                return;
            _isVisible = true;
            animBox.IsVisible = _isVisible;
            // Matches the slide's start value, so the first rendered position is already the
            // offset one.
            animBox.TranslationY = 300;
            var animyBox = new Animation(
                (t) => animBox.TranslationY = t,
                300, 0);

            var animyBox2 = new Animation(
                (t) => deleteButton.Scale = t,
                deleteClosedScale, deleteOpenedScale,
                Easing.SinIn);

            var animyCross = new Animation(
                (t) => crossButton.Scale = t,
                crossClosedScale, crossOpenedScale,
                Easing.BounceIn);

            var tcs = new TaskCompletionSource<bool>();
            // Length is 150 ms. The finished callback's bool, which reports whether the animation
            // was cancelled, goes straight into SetResult.
            animyBox.Commit(animBox, "ItemOpen", 16, 150, null, (d, b) => tcs.SetResult(b));
            animyCross.Commit(crossButton, "CrossOpen", 16, 150);
            animyBox2.Commit(deleteButton, "DeleteButtonOpen", 16, 100);
            scrollToBottom(content, animBox, tcs.Task);
        }

        /// <summary>
        /// Reverse of AnimateOpenVertical. The panel slides down by 300 over 100 ms and the buttons
        /// shrink back. No scrolling happens here.
        /// </summary>
        public void AnimateCloseVertical(VisualElement animBox, VisualElement deleteButton, VisualElement crossButton)
        {
            if (!_isVisible)
                return;
            _isVisible = false;
            var animyBox = new Animation(
                (t) => animBox.TranslationY = t,
                0, 300);

            var animyBox2 = new Animation(
                (t) => deleteButton.Scale = t,
                deleteOpenedScale, deleteClosedScale,
                Easing.SinOut);

            var animyCross = new Animation(
                (t) => crossButton.Scale = t,
                crossOpenedScale, crossClosedScale,
                Easing.BounceOut);

            // When the slide ends, TranslationY and ScaleY are reset. IsVisible takes _isVisible
            // as it is at that moment, so an open call that arrived during the close leaves the
            // panel shown.
            animyBox.Commit(animBox, "ItemClose", 16, 100, null, (d, b) => { animBox.TranslationY = 1; animBox.ScaleY = 1; animBox.IsVisible = _isVisible; });
            animyCross.Commit(crossButton, "CrossClose", 16, 150);
            animyBox2.Commit(deleteButton, "DeleteButtonClose", 16, 100);
        }

        /// <summary>
        /// Horizontal variant. The panel springs in from -400 on X while its ScaleY doubles from
        /// boxClosedScale to boxOpenedScale, alongside the same button scaling.
        /// </summary>
        public void AnimateOpen(View animBox, View deleteButton, View crossButton)
        {
            if (_isVisible)
                return;
            _isVisible = true;
            animBox.IsVisible = _isVisible;
            animBox.TranslationX = -400;
            var animyBox = new Animation(
                (t) => animBox.TranslationX = t,
                -400,
                0,
                Easing.SpringOut);

            var animyBox2 = new Animation(
                (t) => deleteButton.Scale = t,
                deleteClosedScale, deleteOpenedScale,
                Easing.SinOut);

            var animBcgH = new Animation(
                (t) => animBox.ScaleY = t,
                boxClosedScale,
                boxOpenedScale,
                Easing.SinOut);

            var animyCross = new Animation(
                (t) => crossButton.Scale = t,
                crossClosedScale, crossOpenedScale,
                Easing.SinOut);

            animyBox.Commit(animBox, "ItemOpen", 16, 150);
            animyCross.Commit(crossButton, "CrossOpen", 16, 150);
            animyBox2.Commit(deleteButton, "DeleteButtonOpen", 16, 100);
            animBcgH.Commit(animBox, "FullOpen", 16, 100);
        }

        /// <summary>
        /// Reverse of AnimateOpen. Only the X slide's completion callback resets the panel and
        /// applies visibility; the ScaleY animation has no callback.
        /// </summary>
        public void AnimateClose(View animBox, View deleteButton, View crossButton)
        {
            if (!_isVisible)
                return;
            _isVisible = false;
            var animyBox = new Animation(
                (t) => animBox.TranslationX = t,
                0,
                -400,
                Easing.SpringIn);

            var animyBox2 = new Animation(
                (t) => deleteButton.Scale = t,
                deleteOpenedScale, deleteClosedScale,
                Easing.SinOut);

            var animyCross = new Animation(
                (t) => crossButton.Scale = t,
                crossOpenedScale, crossClosedScale,
                Easing.CubicIn);
            var animBcgH = new Animation(
                (t) => animBox.ScaleY = t,
                boxOpenedScale,
                boxClosedScale);

            animyBox.Commit(animBox, "ItemClose", 16, 100, null, (d, b) => { animBox.TranslationX = 1; animBox.ScaleY = 1; animBox.IsVisible = _isVisible; });
            animyCross.Commit(crossButton, "CrossClose", 16, 150);
            animyBox2.Commit(deleteButton, "DeleteButtonClose", 16, 100);
            // Uses the same FullOpen handle on the same element as AnimateOpen. Committing under
            // an existing handle aborts the running animation with that name, so a close replaces
            // an unfinished open stretch.
            animBcgH.Commit(animBox, "FullOpen", 16, 100);
        }
        #endregion

        #region Private

        /// <summary>
        /// Started without being awaited by AnimateOpenVertical, which therefore returns before any
        /// scrolling. A null frame skips both the wait and the scroll.
        /// </summary>
        private async void scrollToBottom(ScrollView scrollView, VisualElement frame, Task task)
        {
            if (frame != null)
            {
                await task;
                // Both scrolls are awaited, so centring on the frame begins only after the
                // animated jump to the top has finished.
                await scrollView.ScrollToAsync(0, 0, true);
                await scrollView.ScrollToAsync(frame, ScrollToPosition.Center, true);
            }
        }

        #endregion

        #endregion
    }
}
