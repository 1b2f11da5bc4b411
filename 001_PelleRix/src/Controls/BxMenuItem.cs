using System;
using Plugin.Iconize;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// One entry of the main menu (MenuPage): an icon before its text. A tap runs ClickedAction.
    /// </summary>
    public class BxMenuItem : ContentView
    {
        private readonly IconImage icon = new IconImage { HeightRequest = 30, WidthRequest = 30, VerticalOptions = LayoutOptions.Center };
        private readonly Label label = new Label { VerticalOptions = LayoutOptions.Center };

        public string Icon
        {
            get { return icon.Icon; }
            set { icon.Icon = value; }
        }

        public Color IconColor
        {
            get { return icon.IconColor; }
            set { icon.IconColor = value; }
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Color TextColor
        {
            get { return label.TextColor; }
            set { label.TextColor = value; }
        }

        public Action ClickedAction { get; set; }

        public BxMenuItem()
        {
            Padding = new Thickness(15, 10);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 15, Children = { icon, label } };

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (sender, e) => ClickedAction?.Invoke();
            GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
