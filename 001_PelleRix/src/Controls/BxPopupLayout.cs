/*
 * Drives a PopupLayout through two attached flags, PleaseShow and PleaseHide. Build clears both
 * flags, attaches the page and binds PleaseShow to ShowMorePage on the binding context. It also
 * sets a transparent background and padding, and registers a background click handler that hides
 * the popup. ShowMorePagePopUpLayout returns if PleaseShow is already set and otherwise sets it.
 * HideMorePagePopUpLayout returns if PleaseShow is clear, and clears both flags only when animate
 * is false.
 */
using System;
using System.Threading.Tasks;
using PelleRix.Theme;
using Plugin.Iconize;
using Sentry;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxPopupLayout
    {
        public PopupLayout Build(PopupLayout PopUpStackLayout, Page page)
        {
            // Both flags are cleared before the binding is applied, so the popup starts in a known
            // state.
            PopupLayout.SetPleaseHide(PopUpStackLayout, false);
            PopupLayout.SetPleaseShow(PopUpStackLayout, false);
            PopupLayout.SetPage(PopUpStackLayout, page);

            PopUpStackLayout.BackgroundColor = Color.Transparent;
            // After this binding, PleaseShow follows the view model's ShowMorePage value.
            PopUpStackLayout.SetBinding(PopupLayout.PleaseShowProperty, "ShowMorePage");

            // Account for padding.
            PopUpStackLayout.SetPadding(new Thickness(20, Device.RuntimePlatform == Device.iOS ? 40 : 0, 20, 20));

            // Dismiss when the popup is clicked.
            PopUpStackLayout.OnClicked(BackgroundClicked, false);

            return PopUpStackLayout;
        }

        /// <summary>
        /// Static so it can be passed to OnClicked as a handler. The sender is cast to PopupLayout.
        /// Clearing PleaseShow and then setting PleaseHide dismisses the popup.
        /// </summary>
        public static void BackgroundClicked(object sender, EventArgs e)
        {
            try
            {
                PopupLayout.SetPleaseShow(sender as PopupLayout, false);
                PopupLayout.SetPleaseHide(sender as PopupLayout, true);
            }
            catch (Exception e1)
            {
                SentrySdk.CaptureException(e1);
            }
        }

        public async Task ShowMorePagePopUpLayout(Page page, PopupLayout popUpStackLayout, bool animate = true)
        {
            try
            {
                // The attached value is unboxed to bool, so an unset value throws and the error
                // goes to Sentry.
                bool pleaseShow = (bool)PopupLayout.GetPleaseShow(popUpStackLayout);
                if (pleaseShow)
                {
                    return;
                }
                else
                {
                    PopupLayout.SetPleaseHide(popUpStackLayout, false);
                    PopupLayout.SetPleaseShow(popUpStackLayout, true);

                    // Without animation, the flags are set straight to shown.
                    if (!animate)
                    {
                        PopupLayout.SetPleaseHide(popUpStackLayout, false);
                        PopupLayout.SetPleaseShow(popUpStackLayout, true);
                    }
                }
            }
            catch (Exception e1)
            {
                SentrySdk.CaptureException(e1);
            }
        }

        /// <summary>
        /// popUpFrame.Width is read before any flag is checked, so a null frame throws straight
        /// into the catch. When the popup is shown, the width is stored in na.
        /// </summary>
        public async Task HideMorePagePopUpLayout(Page page, PopupLayout popUpStackLayout, PelleRix.Controls.BxStackLayout popUpFrame, bool animate = true)
        {
            try
            {
                double width = popUpFrame.Width;
                var pleaseShow = (bool)PopupLayout.GetPleaseShow(popUpStackLayout);

                if (pleaseShow == false)
                {
                    return;
                }
                else
                {
                    na = width;

                    if (!animate)
                    {
                        PopupLayout.SetPleaseHide(popUpStackLayout, false);
                        PopupLayout.SetPleaseShow(popUpStackLayout, false);
                    }
                }
            }
            catch (Exception e1)
            {
                SentrySdk.CaptureException(e1);
            }
        }

        /// <summary>
        /// Frame width captured by the last HideMorePagePopUpLayout call that found the popup
        /// shown.
        /// </summary>
        Double na = 0.0;
    }
}
