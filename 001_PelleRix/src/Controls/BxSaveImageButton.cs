/*
 * Builds a Save button. An outer BxButton with the application's BxButton style wraps an inner
 * BxButton with the far-save icon and white text on the primary colour. The button is 60 high, 40
 * units of side padding, and pushed to the bottom by EndAndExpand. It starts with Visible false
 * and a tap extension whose Command is null, so the caller supplies both. Any failure, such as a
 * missing style key, is reported to Sentry and yields null.
 */
using PelleRix.Theme;
using Plugin.Iconize;
using Sentry;
using System;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxSaveImageButton
    {
        public PelleRix.Controls.BxButton Build()
        {
            try
            {
                return new PelleRix.Controls.BxButton()
                {
                    Style = (Style)Application.Current.Resources["BxButton"],
                    Button = new PelleRix.Controls.BxButton()
                    {
                        HeightRequest = 60,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.EndAndExpand,
                        BackgroundColor = BxTheme.ColorPrimary,
                        Margin = BxTheme.DefaultMargin,
                        Visible = false,
                        Padding = new Thickness(40, 0, 40, 0),
                        CornerRadius = (int)BxTheme.DefaultCornerRadius,
                        Image = "far-save",
                        Text = "Save",
                        FontSize = 16,
                        IconPosition = IconAlign.Left,
                        TapExtenion = new BxTapExtenion()
                        {
                            Command = null
                        },
                        TextColor = Color.White,
                    }
                };
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }
    }
}
