/*
 * Builds rounded SmartButton icon buttons from a short icon name. The prefix far- is prepended to
 * form the Iconize key, so "save" looks up "far-save". Both overloads centre the button, zero its
 * margin and padding, set BorderRadius 15 and set the normal and pressed background colours. They
 * differ only in the icon colour. Unlike the circle builders in BxBuilder, there is no platform
 * check and no border width is set. Failures are reported to Sentry and return null.
 */
using Plugin.Iconize.Forms;
using Sentry;
using System;
using PelleRix.Theme;
using Xamarin.Forms;
using Plugin.Iconize;

namespace PelleRix.Controls
{
    public class BxSquareImageButton
    {
        public Button Build(string iconName,
                            double widthRequest,
                            double heightRequest,
                            Color bgNormalColor,
                            Color bgPressedColor)
        {
            try
            {
                // The far- prefix is added here, so callers pass only the bare name.
                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey($"far-{iconName}").ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = BxTheme.ColorPrimary;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.VerticalOptions = LayoutOptions.Center;
                customButton.HorizontalOptions = LayoutOptions.Center;
                customButton.Margin = new Thickness(0);
                customButton.Padding = new Thickness(0);
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);
                // Radius 15 rounds the corners; only a 30 by 30 request would make the button a
                // circle.
                customButton.BorderRadius = 15;
                customButton.BaseColor = bgNormalColor;
                customButton.PressedColor = bgPressedColor;

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Same as the first overload, but the icon is tinted with iconColor instead of
        /// BxTheme.ColorPrimary.
        /// </summary>
        public Button Build(string iconName,
                            double widthRequest,
                            double heightRequest,
                            Color bgNormalColor,
                            Color bgPressedColor,
                            Color iconColor)
        {
            try
            {
                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey($"far-{iconName}").ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = iconColor;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.VerticalOptions = LayoutOptions.Center;
                customButton.HorizontalOptions = LayoutOptions.Center;
                customButton.Margin = new Thickness(0);
                customButton.Padding = new Thickness(0);
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);
                customButton.BorderRadius = 15;
                customButton.BaseColor = bgNormalColor;
                customButton.PressedColor = bgPressedColor;

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }
    }
}
