/*
 * Builds the hidden "more" menu as a white stack with one button per menu entry, in the
 * dictionary's enumeration order. Its visibility is bound to ShowMorePageStackLayout on the
 * binding context, so the view model shows and hides it. Each entry's text, icon, command and
 * command parameter configure its button. If building fails, the error goes to Sentry and null is
 * returned.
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
    public class BxMoreStackLayout
    {
        public PelleRix.Controls.BxStackLayout Build(Dictionary<string, MenuViewModel> menu)
        {
            try
            {
                PelleRix.Controls.BxStackLayout stackLayout = new PelleRix.Controls.BxStackLayout()
                {
                    Padding = new Thickness(0),
                    IsVisible = false,
                    BackgroundColor = BxTheme.ColorWhite
                };
                stackLayout.SetBinding(StackLayout.IsVisibleProperty, "ShowMorePageStackLayout");
                foreach (var menuItem in menu)
                {
                    // Entries with null or empty Text are skipped, so an item can stay in the
                    // dictionary without appearing in the menu.
                    if (!string.IsNullOrEmpty(menuItem.Value.Text))
                    {
                        // The outer BxButton takes the shared BxButton style from application
                        // resources. It wraps an inner BxButton that carries the text, icon and
                        // command. A missing style key throws, which ends in the catch and returns
                        // null.
                        var content = new PelleRix.Controls.BxButton()
                        {
                            Style = (Style)Application.Current.Resources["BxButton"],
                            Button = new PelleRix.Controls.BxButton()
                            {
                                HeightRequest = BxTheme.MenuItemHeight,
                                Text = menuItem.Value.Text,
                                FontSize = 16,
                                TextColor = BxTheme.ColorBlack,
                                Image = menuItem.Value.Icon,
                                ICommand = menuItem.Value.Command,
                                IconPosition = IconAlign.Left,
                                BackgroundColor = BxTheme.ColorWhite,
                                CommandParameter = menuItem.Value.CommandParameter,
                                Visible = true,
                            },
                            VerticalOptions = LayoutOptions.Center
                        };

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
