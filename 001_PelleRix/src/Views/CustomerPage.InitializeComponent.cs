using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;

namespace PelleRix.Views
{
	public partial class CustomerPage : BxContentPage
	{
		private BxFlexLayout MainLayout;
		private Label CustomernoHeader;
		private BxEntry Customerno;
		private Label CustomernameHeader;
		private BxEntry Customername;
		private Label AddressHeader;
		private BxEntry Address;
		private Label PostCodeHeader;
		private BxEntry PostCode;
		private Label CityHeader;
		private BxEntry City;
		private Label CountryHeader;
		private BxEntry Country;
		private Label PhoneHeader;
		private BxEntry Phone;
		private Label MailHeader;
		private BxEntry Mail;
		private Label ContactHeader;
		private BxEntry Contact;
		private Label CustomerGroupHeader;
		private BxEntry CustomerGroup;
		private Label DelAddressHeader;
		private BxEntry DelAddress;
		private Label DelPostCodeHeader;
		private BxEntry DelPostCode;
		private Label DelCityHeader;
		private BxEntry DelCity;
		private Label DelCountryHeader;
		private BxEntry DelCountry;

		[System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent()
		{
			INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);

			SetValue(Prism.Mvvm.ViewModelLocator.AutowireViewModelProperty, (bool?)true);
			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

			MainLayout = new BxFlexLayout();
			MainLayout.SetValue(FlexLayout.DirectionProperty, FlexDirection.Column);
			Register(nameScope, "MainLayout", MainLayout);

			Customerno = AddField(nameScope, 1, "Customerno", 10, out CustomernoHeader);
			Customerno.SetBinding(BxEntry.SetFocusProperty, new Binding("CustomernoFocused", BindingMode.TwoWay));
			Customername = AddField(nameScope, 2, "Customername", 20, out CustomernameHeader);
			Customername.SetBinding(BxEntry.SetFocusProperty, new Binding("CustomernameFocused", BindingMode.TwoWay));
			Address = AddField(nameScope, 3, "Address", 30, out AddressHeader);
			PostCode = AddField(nameScope, 4, "PostCode", 40, out PostCodeHeader);
			City = AddField(nameScope, 5, "City", 50, out CityHeader);
			Country = AddField(nameScope, 6, "Country", 60, out CountryHeader);
			Phone = AddField(nameScope, 7, "Phone", 70, out PhoneHeader);
			Mail = AddField(nameScope, 8, "Mail", 80, out MailHeader);
			Mail.SetValue(InputView.KeyboardProperty, Keyboard.Email);
			Contact = AddField(nameScope, 9, "Contact", 90, out ContactHeader);
			CustomerGroup = AddField(nameScope, 10, "CustomerGroup", 100, out CustomerGroupHeader);
			DelAddress = AddField(nameScope, 11, "DelAddress", 110, out DelAddressHeader);
			DelPostCode = AddField(nameScope, 12, "DelPostCode", 120, out DelPostCodeHeader);
			DelCity = AddField(nameScope, 13, "DelCity", 130, out DelCityHeader);
			DelCountry = AddField(nameScope, 14, "DelCountry", 140, out DelCountryHeader);

			var scrollView = new ScrollView
			{
				Padding = new Thickness(5.0, 3.0, 5.0, 60.0),
				Content = MainLayout
			};
			AbsoluteLayout.SetLayoutBounds(scrollView, new Rectangle(0.0, 0.0, 1.0, 1.0));
			AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.All);

			var separator = new BoxView
			{
				HeightRequest = 60.0,
				BackgroundColor = Color.FromRgb(189, 189, 189)
			};
			AbsoluteLayout.SetLayoutBounds(separator, new Rectangle(0.0, 1.0, 1.0, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(separator, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.PositionProportional);

			var toolbar = new AbsoluteLayout
			{
				HeightRequest = 59.0,
				BackgroundColor = Color.FromRgb(250, 250, 250)
			};
			AbsoluteLayout.SetLayoutBounds(toolbar, new Rectangle(0.0, 1.0, 1.0, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(toolbar, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.PositionProportional);

			var backButton = new BxToolbarItem();
			backButton.SetBinding(BxToolbarItem.TextProperty, "BackButtonText");
			backButton.SetValue(BxToolbarItem.IconProperty, "far-hand-point-left");
			backButton.SetBinding(BxToolbarItem.CommandProperty, "GoBackCommand");
			AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0.0, 0.0, 0.25, 1.0));
			AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
			backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBackButton");
			toolbar.Children.Add(backButton);

			var confirmButton = new BxToolbarItem();
			confirmButton.SetBinding(BxToolbarItem.TextProperty, "ConfirmButtonText");
			confirmButton.SetValue(BxToolbarItem.IconProperty, "fas-check");
			confirmButton.SetBinding(BxToolbarItem.CommandProperty, "ConfirmCommand");
			AbsoluteLayout.SetLayoutBounds(confirmButton, new Rectangle(1.0, 0.0, 0.25, 1.0));
			AbsoluteLayout.SetLayoutFlags(confirmButton, AbsoluteLayoutFlags.All);
			confirmButton.SetBinding(VisualElement.IsVisibleProperty, "ShowConfirmButton");
			toolbar.Children.Add(confirmButton);

			var loadingOverlay = new ContentView
			{
				BackgroundColor = Color.FromRgb(17, 17, 17),
				Opacity = 0.5
			};
			AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0.0, 0.0, 1.0, 1.0));
			loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");

			var loadingIndicator = new ActivityIndicator();
			AbsoluteLayout.SetLayoutFlags(loadingIndicator, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(loadingIndicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
			loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");

			var root = new AbsoluteLayout();
			root.Children.Add(scrollView);
			root.Children.Add(separator);
			root.Children.Add(toolbar);
			root.Children.Add(loadingOverlay);
			root.Children.Add(loadingIndicator);

			Content = root;
		}

		private BxEntry AddField(INameScope nameScope, int order, string field, int focusIndex, out Label header)
		{
			var grid = new BxGrid();
			grid.SetValue(FlexLayout.OrderProperty, order);
			grid.SetBinding(VisualElement.IsVisibleProperty, "Show" + field);
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			var headerColumn = new ColumnDefinition();
			headerColumn.SetBinding(ColumnDefinition.WidthProperty, "CustomerHeaderWidth");
			grid.ColumnDefinitions.Add(headerColumn);
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			header = new Label { Margin = new Thickness(0.0, 3.0, 0.0, 3.0) };
			header.SetBinding(Label.TextProperty, field + "Header");
			Grid.SetColumn(header, 0);
			grid.Children.Add(header);
			Register(nameScope, field + "Header", header);

			var entry = new BxEntry();
			entry.SetBinding(Entry.TextProperty, field);
			Grid.SetColumn(entry, 1);
			entry.SetValue(BxEntry.FocusIndexProperty, focusIndex);
			entry.SetBinding(BxEntry.UnfocusedCommandProperty, field + "UnfocusedCommand");
			entry.SetBinding(Entry.PlaceholderProperty, field + "Placeholder");
			entry.HorizontalOptions = LayoutOptions.FillAndExpand;
			entry.SetBinding(VisualElement.IsVisibleProperty, "Show" + field);
			grid.Children.Add(entry);
			Register(nameScope, field, entry);

			MainLayout.Children.Add(grid);
			return entry;
		}

		private static void Register(INameScope nameScope, string name, Element element)
		{
			nameScope.RegisterName(name, element);
			if (element.StyleId == null)
			{
				element.StyleId = name;
			}
		}
	}
}
