using System.Windows.Input;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Frame whose tap and long press run commands; BxFrameRenderer_Android detects both gestures.
    /// </summary>
    public class BxFrame : Frame
    {
        /// <summary>
        /// Tap and long press have separate commands, so one frame can act differently on each
        /// gesture.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(BxFrame), null);
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }

        /// <summary>
        /// Both commands are bindable so a view model can supply them.
        /// </summary>
        public static readonly BindableProperty LongPressCommandProperty =
            BindableProperty.Create("LongPressCommand", typeof(ICommand), typeof(BxFrame), null);
        public ICommand LongPressCommand
        {
            get { return (ICommand)GetValue(LongPressCommandProperty); }
            set { SetValue(LongPressCommandProperty, value); }
        }
    }
}
