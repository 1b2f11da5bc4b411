/*
 * Icon control that lets the base class handle each property change. When the change is to Height,
 * it then sets the icon's WidthRequest to the text view's font size. Failures are reported to
 * Sentry.
 */
using Plugin.Iconize;
using Plugin.Iconize.Forms;
using Sentry;
using System;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxIconControlCircleImageButton : IconControl
    {
        protected override void OnPropertyChanged(string propertyName = null)
        {
            try
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == HeightProperty.PropertyName)
                    this.Icon.WidthRequest = this.TextView.FontSize;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }
    }
}
