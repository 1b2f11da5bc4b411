/*
 * Toolbar view whose whole configuration lives in bindable properties. These are a menu
 * dictionary, a mode string, and for each action (go back, send, print, send line, print line,
 * delete line) a string value, colours and a show flag. The constructor with arguments and Init
 * set the same eight properties. ControlLeftPart, ControlMiddlePart and ControlRightPart each
 * build a new BxFlexLayout for one section of the bar. The middle part copies current property
 * values when it runs instead of binding to them.
 */
using PelleRix.Models;
using PelleRix.Theme;
using Plugin.Iconize;
using Sentry;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxSmartToolbar : BxContentView
    {
        /// <summary>
        /// The default dictionary is created once, when the property is registered. Every toolbar
        /// that never sets Menu therefore shares that single empty instance.
        /// </summary>
        public static readonly BindableProperty MenuProperty = BindableProperty.Create(nameof(Menu), typeof(Dictionary<string, MenuViewModel>), typeof(BarcodeIconControl), new Dictionary<string, MenuViewModel>());
        public Dictionary<string, MenuViewModel> Menu { set { SetValue(MenuProperty, value); } get { return GetValue(MenuProperty) as Dictionary<string, MenuViewModel>; } }

        /// <summary>
        /// Defaults to the Iconize key fa-bars. ControlMiddlePart passes the value unchanged to
        /// BxIconLabel.Icon.
        /// </summary>
        public static readonly BindableProperty MenuIconProperty = BindableProperty.Create(nameof(MenuIcon), typeof(string), typeof(BarcodeIconControl), "fa-bars");
        public string MenuIcon { set { SetValue(MenuIconProperty, value); } get { return GetValue(MenuIconProperty) as string; } }

        /// <summary>
        /// Empty by default; ControlMiddlePart shows it in a label.
        /// </summary>
        public static readonly BindableProperty MenuTextProperty = BindableProperty.Create(nameof(MenuText), typeof(string), typeof(BarcodeIconControl), "");
        public string MenuText { set { SetValue(MenuTextProperty, value); } get { return GetValue(MenuTextProperty) as string; } }

        /// <summary>
        /// Colour defaults are read from BxTheme.ColorWhite once, when the class is initialised. A
        /// later change to that theme value does not alter them.
        /// </summary>
        public static readonly BindableProperty MenuIconColorProperty = BindableProperty.Create(nameof(MenuIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color MenuIconColor { set { SetValue(MenuIconColorProperty, value); } get { return (Color)GetValue(MenuIconColorProperty); } }

        public static readonly BindableProperty MenuTextColorProperty = BindableProperty.Create(nameof(MenuTextColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color MenuTextColor { set { SetValue(MenuTextColorProperty, value); } get { return (Color)GetValue(MenuTextColorProperty); } }

        /// <summary>
        /// Default "BarcodeMode" matches the constructor's default argument. Init has no default
        /// for mode, so callers of Init must pass it.
        /// </summary>
        public static readonly BindableProperty ModeProperty = BindableProperty.Create(nameof(Mode), typeof(string), typeof(BarcodeIconControl), "BarcodeMode");
        public string Mode { set { SetValue(ModeProperty, value); } get { return GetValue(ModeProperty) as string; } }

        /// <summary>
        /// All show flags default to true, so every part counts as shown unless turned off.
        /// </summary>
        public static readonly BindableProperty ShowMenuIconProperty = BindableProperty.Create(nameof(ShowMenuIcon), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowMenuIcon { set { SetValue(ShowMenuIconProperty, value); } get { return (bool)GetValue(ShowMenuIconProperty); } }

        public static readonly BindableProperty ShowMenuTextProperty = BindableProperty.Create(nameof(ShowMenuText), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowMenuText { set { SetValue(ShowMenuTextProperty, value); } get { return (bool)GetValue(ShowMenuTextProperty); } }

        public static readonly BindableProperty GoBackColorProperty = BindableProperty.Create(nameof(GoBackColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color GoBackColor { set { SetValue(GoBackColorProperty, value); } get { return (Color)GetValue(GoBackColorProperty); } }

        /// <summary>
        /// Defaults to an empty string. The constructor and Init both require goBack, so it is set
        /// whenever either runs.
        /// </summary>
        public static readonly BindableProperty GoBackProperty = BindableProperty.Create(nameof(GoBack), typeof(string), typeof(BarcodeIconControl), "");
        public string GoBack { set { SetValue(GoBackProperty, value); } get { return GetValue(GoBackProperty) as string; } }

        public static readonly BindableProperty GoBackIconColorProperty = BindableProperty.Create(nameof(GoBackIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color GoBackIconColor { set { SetValue(GoBackIconColorProperty, value); } get { return (Color)GetValue(GoBackIconColorProperty); } }

        public static readonly BindableProperty GoBackTextColorProperty = BindableProperty.Create(nameof(GoBackTextColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color GoBackTextColor { set { SetValue(GoBackTextColorProperty, value); } get { return (Color)GetValue(GoBackTextColorProperty); } }

        public static readonly BindableProperty ShowGoBackProperty = BindableProperty.Create(nameof(ShowGoBack), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowGoBack { set { SetValue(ShowGoBackProperty, value); } get { return (bool)GetValue(ShowGoBackProperty); } }

        /// <summary>
        /// Send value, set from the required send argument of the constructor and Init.
        /// </summary>
        public static readonly BindableProperty SendProperty = BindableProperty.Create(nameof(Send), typeof(string), typeof(BarcodeIconControl), "");
        public string Send { set { SetValue(SendProperty, value); } get { return GetValue(SendProperty) as string; } }

        public static readonly BindableProperty SendIconColorProperty = BindableProperty.Create(nameof(SendIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color SendIconColor { set { SetValue(SendIconColorProperty, value); } get { return (Color)GetValue(SendIconColorProperty); } }

        public static readonly BindableProperty SendTextColorProperty = BindableProperty.Create(nameof(SendTextColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color SendTextColor { set { SetValue(SendTextColorProperty, value); } get { return (Color)GetValue(SendTextColorProperty); } }

        public static readonly BindableProperty ShowSendProperty = BindableProperty.Create(nameof(ShowSend), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowSend { set { SetValue(ShowSendProperty, value); } get { return (bool)GetValue(ShowSendProperty); } }

        /// <summary>
        /// Print value. The constructor and Init set it to "" when the argument is left out.
        /// </summary>
        public static readonly BindableProperty PrintProperty = BindableProperty.Create(nameof(Print), typeof(string), typeof(BarcodeIconControl), "");
        public string Print { set { SetValue(PrintProperty, value); } get { return GetValue(PrintProperty) as string; } }

        public static readonly BindableProperty PrintIconColorProperty = BindableProperty.Create(nameof(PrintIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color PrintIconColor { set { SetValue(PrintIconColorProperty, value); } get { return (Color)GetValue(PrintIconColorProperty); } }

        public static readonly BindableProperty PrintTextColorProperty = BindableProperty.Create(nameof(PrintTextColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color PrintTextColor { set { SetValue(PrintTextColorProperty, value); } get { return (Color)GetValue(PrintTextColorProperty); } }

        public static readonly BindableProperty ShowPrintProperty = BindableProperty.Create(nameof(ShowPrint), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowPrint { set { SetValue(ShowPrintProperty, value); } get { return (bool)GetValue(ShowPrintProperty); } }

        /// <summary>
        /// SendLine value. The constructor and Init set it to "" when the argument is left out.
        /// </summary>
        public static readonly BindableProperty SendLineProperty = BindableProperty.Create(nameof(SendLine), typeof(string), typeof(BarcodeIconControl), "");
        public string SendLine { set { SetValue(SendLineProperty, value); } get { return GetValue(SendLineProperty) as string; } }

        public static readonly BindableProperty SendLineIconColorProperty = BindableProperty.Create(nameof(SendLineIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color SendLineIconColor { set { SetValue(SendLineIconColorProperty, value); } get { return (Color)GetValue(SendLineIconColorProperty); } }

        /// <summary>
        /// PrintLine is stored under SendLineProperty_, and PrintLineIconColor under
        /// SendLineIconColorProperty_. Code that binds or sets these values by property object must
        /// use those field names, because no PrintLine-named field exists.
        /// </summary>
        public static readonly BindableProperty SendLineProperty_ = BindableProperty.Create(nameof(PrintLine), typeof(string), typeof(BarcodeIconControl), "");
        public string PrintLine { set { SetValue(SendLineProperty_, value); } get { return GetValue(SendLineProperty_) as string; } }

        public static readonly BindableProperty SendLineIconColorProperty_ = BindableProperty.Create(nameof(PrintLineIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color PrintLineIconColor { set { SetValue(SendLineIconColorProperty_, value); } get { return (Color)GetValue(SendLineIconColorProperty_); } }

        /// <summary>
        /// DeleteLine value. The constructor and Init set it to "" when the argument is left out.
        /// </summary>
        public static readonly BindableProperty DeleteLineProperty = BindableProperty.Create(nameof(DeleteLine), typeof(string), typeof(BarcodeIconControl), "");
        public string DeleteLine { set { SetValue(DeleteLineProperty, value); } get { return GetValue(DeleteLineProperty) as string; } }

        public static readonly BindableProperty DeleteLineIconColorProperty = BindableProperty.Create(nameof(DeleteLineIconColor), typeof(Color), typeof(BarcodeIconControl), BxTheme.ColorWhite);
        public Color DeleteLineIconColor { set { SetValue(DeleteLineIconColorProperty, value); } get { return (Color)GetValue(DeleteLineIconColorProperty); } }

        /// <summary>
        /// ShowDeleteLine is stored under ShowDeleteLineProperty_, with a trailing underscore.
        /// </summary>
        public static readonly BindableProperty ShowDeleteLineProperty_ = BindableProperty.Create(nameof(ShowDeleteLine), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowDeleteLine { set { SetValue(ShowDeleteLineProperty_, value); } get { return (bool)GetValue(ShowDeleteLineProperty_); } }

        public static readonly BindableProperty ShowSendLineProperty = BindableProperty.Create(nameof(ShowSendLine), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowSendLine { set { SetValue(ShowSendLineProperty, value); } get { return (bool)GetValue(ShowSendLineProperty); } }

        public static readonly BindableProperty ShowPrintLineProperty = BindableProperty.Create(nameof(ShowPrintLine), typeof(bool), typeof(BarcodeIconControl), true);
        public bool ShowPrintLine { set { SetValue(ShowPrintLineProperty, value); } get { return (bool)GetValue(ShowPrintLineProperty); } }

        /// <summary>
        /// Leaves every property at its registered default.
        /// </summary>
        public BxSmartToolbar() : base()
        {
        }
        /// <summary>
        /// Sets the same eight properties as Init, with the same optional defaults, plus a default
        /// for mode. Each SetValue raises property-changed notifications for bindings already
        /// attached.
        /// </summary>
        public BxSmartToolbar(Dictionary<string, MenuViewModel> menu, string goBack, string send, string mode = "BarcodeMode", string sendLine = "", string deleteLine = "", string print = "", string printLine = "")
        {
            this.Menu = menu;
            this.GoBack = goBack;
            this.Send = send;
            this.Mode = mode;
            this.SendLine = sendLine;
            this.DeleteLine = deleteLine;
            this.Print = print;
            this.PrintLine = printLine;
        }


        /// <summary>
        /// The new modifier means this method is reached only through a BxSmartToolbar reference.
        /// Every property is reassigned, including optional ones, so an earlier print or sendLine
        /// value is reset to "" when left out. Returns this so calls can be chained, or null after
        /// a Sentry report if a setter throws.
        /// </summary>
        public new BxSmartToolbar Init(Dictionary<string, MenuViewModel> menu, string goBack, string send, string mode, string sendLine = "", string deleteLine = "", string print = "", string printLine = "")
        {
            try
            {
                // Menu
                this.Menu = menu;

                // GoBack
                this.GoBack = goBack;

                // Send
                this.Send = send;

                // Mode
                this.Mode = mode;

                // SendLine
                this.SendLine = sendLine;

                // DeleteLine
                this.DeleteLine = deleteLine;

                // Print
                this.Print = print;

                // PrintLine
                this.PrintLine = printLine;

                return this;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Left section: a 200-wide flex layout with InputTransparent set, so touches pass through
        /// to the elements beneath. It holds one bold, white, centred label with no text set here.
        /// </summary>
        public BxFlexLayout ControlLeftPart()
        {
            try
            {
                var flxLeftPart = new BxFlexLayout()
                {
                    InputTransparent = true,
                    WidthRequest = 200
                };

                // Left Part
                flxLeftPart.Children.Add(new BxLabel()
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 16,
                    TextColor = BxTheme.ColorWhite,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                });

                return flxLeftPart;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Middle section, in this order: a button using MenuTextColor and SendCommand, a label
        /// with MenuText, and a size-16 icon label showing MenuIcon in MenuIconColor. Values are
        /// copied when this runs, so later property changes need the section to be rebuilt.
        /// </summary>
        public BxFlexLayout ControlMiddlePart()
        {
            try
            {
                var flxMiddlePart = new BxFlexLayout();

                // Text
                flxMiddlePart.Children.Add(new BxButton()
                {
                    TextColor = MenuTextColor,
                    FontSize = 16,
                    Command = SendCommand
                });
                flxMiddlePart.Children.Add(new BxLabel()
                {
                    Text = MenuText,
                    FontSize = 16,
                    TextColor = MenuTextColor
                });

                // Image
                flxMiddlePart.Children.Add(new BxIconLabel()
                {
                    IconColor = MenuIconColor,
                    IconSize = 16,
                    Icon = MenuIcon
                });

                return flxMiddlePart;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }

        /// <summary>
        /// Right section: a new empty flex layout.
        /// </summary>
        public BxFlexLayout ControlRightPart()
        {
            try
            {
                var flxRightPart = new BxFlexLayout();

                return flxRightPart;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
                return null;
            }
        }
    }
}
