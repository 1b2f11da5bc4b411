using System;
using System.Windows.Input;
using Plugin.Iconize;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Button of a page's bottom toolbar: an icon above its text. A tap raises Tapped and runs
    /// Command when it can execute.
    /// </summary>
    public class BxToolbarItem : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(BxToolbarItem), null);
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create("Icon", typeof(string), typeof(BxToolbarItem), null);
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(BxToolbarItem), null);
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(BxToolbarItem), Color.Default);
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create("IconColor", typeof(Color), typeof(BxToolbarItem), Color.Default);
        public Color IconColor
        {
            get { return (Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }

        public event EventHandler Tapped;

        public BxToolbarItem()
        {
            var icon = new IconImage { HeightRequest = 25, HorizontalOptions = LayoutOptions.Center };
            icon.SetBinding(IconImage.IconProperty, new Binding(nameof(Icon), source: this));
            icon.SetBinding(IconImage.IconColorProperty, new Binding(nameof(IconColor), source: this));

            var label = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

            Content = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Children = { icon, label } };

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (sender, e) =>
            {
                Tapped?.Invoke(this, e);
                if (Command?.CanExecute(null) == true)
                {
                    Command.Execute(null);
                }
            };
            GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
