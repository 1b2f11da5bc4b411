/*
 * Builds a hidden list of sync actions with one button per Action: its Description as the text and
 * its Number as the command parameter. The layout's visibility is bound to IgnoreBottomPage, and
 * each button's ICommand to SynchronizeCommand, both resolved on the binding context. Sent actions
 * get a checkmark image and the others a wait image. A null list yields an empty layout; a build
 * error yields null after a Sentry report.
 */
using PelleRix.Models;
using PelleRix.Services;
using PelleRix.Theme;
using Plugin.Iconize;
using Sentry;
using System;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxSyncStackLayout
    {
        public PelleRix.Controls.BxStackLayout Build(List<PelleRix.Models.Action> syncList)
        {
            try
            {
                PelleRix.Controls.BxStackLayout stackLayout = new PelleRix.Controls.BxStackLayout()
                {
                    Padding = new Thickness(0),
                    IsVisible = false
                };
                stackLayout.SetBinding(StackLayout.IsVisibleProperty, "IgnoreBottomPage");
                if (syncList != null)
                {
                    foreach (var syncAction in syncList)
                    {
                        var content = new PelleRix.Controls.BxButton()
                        {
                            Style = (Style)Application.Current.Resources["BxButton"],
                            Button = new PelleRix.Controls.BxButton()
                            {
                                HeightRequest = BxTheme.MenuItemHeight,
                                Text = syncAction.Description,
                                FontSize = 16,
                                TextColor = BxTheme.ColorBlack,
                                IconPosition = IconAlign.Left,
                                BackgroundColor = BxTheme.ColorWhite,
                                CommandParameter = syncAction.Number,
                                Visible = true,
                            },
                            VerticalOptions = LayoutOptions.Center
                        };
                        // Bound instead of assigned, so the command resolves against whatever
                        // binding context the layout inherits.
                        content.SetBinding(PelleRix.Controls.BxButton.ICommandProperty, "SynchronizeCommand");

                        // Only a Sent value of true gets the checkmark; every other value shows
                        // the wait image.
                        if (syncAction.Sent == true)
                        {
                            content.Button.Image = BxImages.SyncCheckmark;
                        }
                        else
                        {
                            content.Button.Image = BxImages.SyncWait;
                        }

                        stackLayout.Children.Add(content);
                    }
                }
                return stackLayout;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }
    }
}
