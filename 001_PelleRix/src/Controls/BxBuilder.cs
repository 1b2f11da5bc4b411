/*
 * Static factories for Xamarin.Forms UI parts: icon buttons built on SmartButton, a two-column
 * bottom bar, a scroll helper and a dropdown toggle for a search list. All icon buttons follow one
 * recipe. The icon key is turned into its glyph string through the Iconize component system, then
 * size, margin, padding, layout options, colours and an icon size from BxTheme.GetDeviceDependent
 * are set. Every method catches its exceptions and reports them to Sentry, and every builder
 * returns null in that case, so callers get null instead of an exception. Most builders also
 * return null outright on platforms other than Android and iOS.
 */
using PelleRix.Services;
using PelleRix.Theme;
using Plugin.Iconize;
using Sentry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Controls
{
    public class BxBuilder
    {
        /// <summary>
        /// For some reason this can occasionally work, and occasionally not.
        /// </summary>
        public static void ScrollToBottom(ScrollView scrollView, VisualElement element)
        {
            // The outer try covers only queuing the work. Errors inside the queued delegate
            // surface on the main thread after this method has returned, so the inner try catches
            // those.
            try
            {
                Device.InvokeOnMainThreadAsync(async () =>
                {
                    try
                    {
                        // Jumping to the top without animation gives the MakeVisible scroll the
                        // same starting point on every call. Both scrolls are unanimated.
                        await scrollView.ScrollToAsync(0, 0, false);
                        await scrollView.ScrollToAsync(element, ScrollToPosition.MakeVisible, false);
                    }
                    catch (Exception e) {
                        SentrySdk.CaptureException(e);
                    }
                });
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        /// <summary>
        /// For this to work, consider setting "Scroll to end" in the StackLayout
        /// </summary>
        public async static void DropdownClicked(object sender, EventArgs e, StackLayout lstCachedSearches, SearchBar txtNavSearch, Action delayedCacheSearchesFilterAction)
        {
            try
            {
                // Toggles the list. A hidden list is shown and filtered on the main thread; a
                // visible list is hidden directly on the calling thread.
                if (lstCachedSearches.IsVisible == false)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        lstCachedSearches.IsVisible = true;
                        // The search bar loses focus while the filter action runs. After a 10 ms
                        // delay it gets focus back, so typing continues with the list already
                        // open.
                        txtNavSearch.Unfocus();
                        delayedCacheSearchesFilterAction.Invoke();
                        await Task.Delay(10);
                        txtNavSearch.Focus();
                    });
                }
                else
                {
                    lstCachedSearches.IsVisible = false;
                }
            }
            catch (Exception e1)
            {
                SentrySdk.CaptureException(e1);
            }
        }

        /// <summary>
        /// Lays the buttons out in two equal star columns: the first button alone in column 0, and
        /// all remaining buttons centred in a flex layout in column 1. With one button the right
        /// column stays empty. An empty collection makes ElementAt(0) throw, which ends in the
        /// catch and returns null. Example: four buttons put button 0 on the left and buttons 1, 2
        /// and 3 side by side on the right.
        /// </summary>
        public static BxGrid GetBxBottomBarGrid(ICollection<View> buttons)
        {
            try
            {
                BxGrid grd = new BxGrid()
                {
                    RowSpacing = 0.0
                };
                grd.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grd.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // Add leftiest button
                grd.Children.Add(buttons.ElementAt(0), 0, 0);

                // Other buttons
                if (buttons.Count > 1)
                {
                    // Create left 
                    int columns = buttons.Count - 1;
                    BxFlexLayout fxlLeft = new BxFlexLayout()
                    {
                        JustifyContent = FlexJustify.Center,
                        Padding = new Thickness(0)
                    };
                    // Runs from index 1 through Count-1. The local named columns therefore holds
                    // the number of buttons after the first, not a count of grid columns.
                    for (int i = 1; i <= columns; i++)
                    {
                        fxlLeft.Children.Add(buttons.ElementAt(i));
                    }
                    grd.Children.Add(fxlLeft, 1, 0);
                }

                return grd;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Icon button tinted with TextColor. When outline is true, a 2-unit border in that same
        /// colour is added. This builder has no platform check and keeps the theme's default button
        /// colours.
        /// </summary>
        public static Button GetCancelImageButton(string iconName,
                                                  string Text,
                                                  double widthRequest,
                                                  double heightRequest,
                                                  Color TextColor,
                                                  LayoutOptions vo,
                                                  LayoutOptions ho,
                                                  double Margin,
                                                  bool outline = false)
        {
            try
            {
                // iconName is used as the complete Iconize key, prefix included. The circle
                // builders instead add the fa- prefix themselves.
                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey(iconName).ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = TextColor;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.Margin = new Thickness(Margin);
                customButton.Padding = new Thickness(10);
                customButton.VerticalOptions = vo;
                customButton.HorizontalOptions = ho;

                if (outline)
                {
                    customButton.BorderWidth = 2;
                    customButton.BorderColor = TextColor;
                }

                // The icon size comes from BxTheme.GetDeviceDependent, given the extra-small and
                // extra-extra-large font sizes. The same call is repeated in every builder here.
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Same layout as GetCancelImageButton but without the outline option. The icon colour
        /// comes from the separate iconColor argument. Like GetCancelImageButton, it builds the
        /// button on any platform.
        /// </summary>
        public static Button GetColorImageButton(string iconName,
                                                 string Text,
                                                 double widthRequest,
                                                 double heightRequest,
                                                 Color TextColor,
                                                 LayoutOptions vo,
                                                 LayoutOptions ho,
                                                 double Margin,
                                                 Color iconColor)
        {
            try
            {
                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey(iconName).ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = iconColor;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.Margin = new Thickness(Margin);
                customButton.Padding = new Thickness(10);
                customButton.VerticalOptions = vo;
                customButton.HorizontalOptions = ho;
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns null on any platform other than Android and iOS, so code that adds the result to
        /// a layout must allow for null. The icon uses BxTheme.ColorPrimary.
        /// </summary>
        public static Button GetImageButton(string iconName,
                                            string Text,
                                            double widthRequest,
                                            double heightRequest,
                                            Color TextColor,
                                            LayoutOptions vo,
                                            LayoutOptions ho,
                                            double Margin)
        {
            try
            {
                // Device.RuntimePlatform is compared with the Android and iOS constants. On UWP,
                // for example, the method returns here before any icon lookup.
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return null;

                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey(iconName).ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = BxTheme.ColorPrimary;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.Margin = new Thickness(Margin);
                customButton.Padding = new Thickness(10);
                customButton.VerticalOptions = vo;
                customButton.HorizontalOptions = ho;
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);

                // With customer colours enabled, the normal, pressed and progress-fill colours
                // come from Theme.Config, and the pressed text turns white. Otherwise
                // SmartButton's own defaults stay.
                if (Theme.Config.UseCustomerColors) {
                    customButton.BaseColor = Theme.Config.DefaultCustomerButtonColor;
                    customButton.PressedColor = Theme.Config.DefaultCustomerButtonColorLight;
                    customButton.AnimationProgressFillColor = Theme.Config.DefaultCustomerButtonColorLight;
                    customButton.PressedTextColor = BxTheme.ColorWhite;
                }

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Overload that matches the one above, except that the icon colour is taken from iconColor
        /// instead of the primary theme colour.
        /// </summary>
        public static Button GetImageButton(string iconName,
                                            string Text,
                                            double widthRequest,
                                            double heightRequest,
                                            Color TextColor,
                                            LayoutOptions vo,
                                            LayoutOptions ho,
                                            double Margin,
                                            Color iconColor)
        {
            try
            {
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return null;

                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey(iconName).ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = iconColor;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.Margin = new Thickness(Margin);
                customButton.Padding = new Thickness(10);
                customButton.VerticalOptions = vo;
                customButton.HorizontalOptions = ho;
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);

                if (Theme.Config.UseCustomerColors)
                {
                    customButton.BaseColor = Theme.Config.DefaultCustomerButtonColor;
                    customButton.PressedColor = Theme.Config.DefaultCustomerButtonColorLight;
                    customButton.AnimationProgressFillColor = Theme.Config.DefaultCustomerButtonColorLight;
                    customButton.PressedTextColor = BxTheme.ColorWhite;
                }

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Round icon button. The name is given without a prefix and fa- is prepended, so "trash"
        /// becomes the key "fa-trash". It is centred both ways with zero margin and padding, and
        /// its background switches from bgNormalColor to bgPressedColor while pressed. It returns
        /// null outside Android and iOS.
        /// </summary>
        public static Button GetCircleImageButton(string iconName,
                                                  double widthRequest,
                                                  double heightRequest,
                                                  Color bgNormalColor,
                                                  Color bgPressedColor)
        {
            try
            {
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return null;

                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey($"fa-{iconName}").ToString();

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
                // BorderRadius 15 makes a full circle only when width and height are both 30;
                // larger sizes give a rounded rectangle.
                customButton.BorderRadius = 15;
                customButton.BaseColor = bgNormalColor;
                customButton.PressedColor = bgPressedColor;
                customButton.BorderWidth = 0;

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Same as the overload above, but the icon is tinted with iconColor instead of
        /// BxTheme.ColorPrimary.
        /// </summary>
        public static Button GetCircleImageButton(string iconName,
                                                  double widthRequest,
                                                  double heightRequest,
                                                  Color bgNormalColor,
                                                  Color bgPressedColor,
                                                  Color iconColor)
        {
            try
            {
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return null;

                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey($"fa-{iconName}").ToString();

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
                customButton.BorderWidth = 0;

                return customButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }


        /// <summary>
        /// Outlined round variant. Normal and pressed backgrounds are both bgColor, so pressing
        /// does not change the fill. txtColor colours both the icon and the 2-unit border.
        /// </summary>
        public static Button GetCancelCircleImageButton(string iconName,
                                                        double widthRequest,
                                                        double heightRequest,
                                                        Color bgColor,
                                                        Color txtColor)
        {
            try
            {
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return null;

                var rawIcon = IconControl.ComponentSystem.ConvertSpanFromKey($"fa-{iconName}").ToString();

                PelleRix.Controls.SmartButton customButton = new PelleRix.Controls.SmartButton();

                customButton.Icon = rawIcon;
                customButton.IconColor = txtColor;
                customButton.WidthRequest = widthRequest;
                customButton.HeightRequest = heightRequest;
                customButton.VerticalOptions = LayoutOptions.Center;
                customButton.HorizontalOptions = LayoutOptions.Center;
                customButton.Margin = new Thickness(0);
                customButton.Padding = new Thickness(0);
                customButton.IconSize = BxTheme.GetDeviceDependent(BxTheme.FontSizeXXS, BxTheme.FontSizeXXLarge);
                customButton.BorderRadius = 15;
                customButton.BaseColor = bgColor;
                customButton.PressedColor = bgColor;
                customButton.BorderWidth = 2;
                customButton.BorderColor = txtColor;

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
