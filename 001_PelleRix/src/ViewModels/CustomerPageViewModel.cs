/*
 * Drives a customer entry form whose visible fields, labels and width come from per-routine
 * settings, and which hands the typed customer back to the page it was opened from. When the page
 * is navigated to, OnNavigatingTo picks the routine and applies settings and translations. It then
 * loads any incoming "customer" dictionary into both Customer and the bound entry properties. As
 * each entry loses focus, its text is copied into Customer under a lowercase key. Confirm checks
 * that dictionary for a customer name and navigates back with it as "createdCustomer". Activate
 * and Deactivate attach and detach this instance's key, scanner and barcode callbacks on shared
 * singletons.
 */
using PelleRix;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// The view model for the CustomerPage
    /// </summary>
    public class CustomerPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// Local copies of five of the services also handed to the base class; the methods below
        /// use them for alerts, settings, main-thread dispatch and navigation.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;

        /// <summary>
        /// Working record of the customer, keyed by lowercase field names such as "customername" or
        /// "delpostcode". OnNavigatingTo replaces it with an incoming dictionary, the unfocused
        /// commands write into it, and Confirm validates it and passes it back.
        /// </summary>
        private ObservableDictionary<string, object> _customer = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> Customer
        {
            get { return _customer; }
            set { SetProperty(ref _customer, value); }
        }

        /// <summary>
        /// Starts at 80, the same value SetDefaultConfig restores; ApplyConfig may override it, and
        /// OnNavigatingTo passes it to AddClientUI.
        /// </summary>
        private double _customerHeaderWidth = 80;
        public double CustomerHeaderWidth
        {
            get { return _customerHeaderWidth; }
            set { SetProperty(ref _customerHeaderWidth, value); }
        }

        /// <summary>
        /// Each form field follows one pattern: a Header (translated label plus colon), the bound
        /// value, a Placeholder (translated label alone) and a Show flag set by ApplyConfig.
        /// Customer number and name also have a Focused flag.
        /// </summary>
        private string _customernoHeader;
        public string CustomernoHeader
        {
            get { return _customernoHeader; }
            set { SetProperty(ref _customernoHeader, value); }
        }

        /// <summary>
        /// Bound entry text; it reaches Customer only when CustomernoUnfocusedCommand runs, or is
        /// set from it by DisplayCustomer.
        /// </summary>
        private string _customerno = "";
        public string Customerno
        {
            get { return _customerno; }
            set { SetProperty(ref _customerno, value); }
        }

        private string _customernoPlaceholder = "";
        public string CustomernoPlaceholder
        {
            get { return _customernoPlaceholder; }
            set { SetProperty(ref _customernoPlaceholder, value); }
        }

        /// <summary>
        /// Hidden by default; OnNavigatedTo also uses this flag to choose which entry gets focus
        /// first.
        /// </summary>
        private bool _showCustomerno;
        public bool ShowCustomerno
        {
            get { return _showCustomerno; }
            set { SetProperty(ref _showCustomerno, value); }
        }

        /// <summary>
        /// This class only ever sets this to true, in OnNavigatedTo, when the customer number entry
        /// is visible.
        /// </summary>
        private bool _customernoFocused;
        public bool CustomernoFocused
        {
            get { return _customernoFocused; }
            set { SetProperty(ref _customernoFocused, value); }
        }

        private string _customernameHeader;
        public string CustomernameHeader
        {
            get { return _customernameHeader; }
            set { SetProperty(ref _customernameHeader, value); }
        }

        private string _customername = "";
        public string Customername
        {
            get { return _customername; }
            set { SetProperty(ref _customername, value); }
        }

        private string _customernamePlaceholder = "";
        public string CustomernamePlaceholder
        {
            get { return _customernamePlaceholder; }
            set { SetProperty(ref _customernamePlaceholder, value); }
        }

        private bool _showCustomername = true;
        public bool ShowCustomername
        {
            get { return _showCustomername; }
            set { SetProperty(ref _showCustomername, value); }
        }

        /// <summary>
        /// Receives initial focus when the customer number entry is hidden, even if
        /// ShowCustomername is false.
        /// </summary>
        private bool _customernameFocused;
        public bool CustomernameFocused
        {
            get { return _customernameFocused; }
            set { SetProperty(ref _customernameFocused, value); }
        }

        private string _addressHeader;
        public string AddressHeader
        {
            get { return _addressHeader; }
            set { SetProperty(ref _addressHeader, value); }
        }

        private string _address = "";
        public string Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value); }
        }

        private string _addressPlaceholder = "";
        public string AddressPlaceholder
        {
            get { return _addressPlaceholder; }
            set { SetProperty(ref _addressPlaceholder, value); }
        }

        private bool _showAddress = true;
        public bool ShowAddress
        {
            get { return _showAddress; }
            set { SetProperty(ref _showAddress, value); }
        }

        private string _postCodeHeader;
        public string PostCodeHeader
        {
            get { return _postCodeHeader; }
            set { SetProperty(ref _postCodeHeader, value); }
        }

        private string _postCode = "";
        public string PostCode
        {
            get { return _postCode; }
            set { SetProperty(ref _postCode, value); }
        }

        private string _postCodePlaceholder = "";
        public string PostCodePlaceholder
        {
            get { return _postCodePlaceholder; }
            set { SetProperty(ref _postCodePlaceholder, value); }
        }

        private bool _showPostCode = true;
        public bool ShowPostCode
        {
            get { return _showPostCode; }
            set { SetProperty(ref _showPostCode, value); }
        }

        private string _cityHeader;
        public string CityHeader
        {
            get { return _cityHeader; }
            set { SetProperty(ref _cityHeader, value); }
        }

        private string _city = "";
        public string City
        {
            get { return _city; }
            set { SetProperty(ref _city, value); }
        }

        private string _cityPlaceholder = "";
        public string CityPlaceholder
        {
            get { return _cityPlaceholder; }
            set { SetProperty(ref _cityPlaceholder, value); }
        }

        private bool _showCity = true;
        public bool ShowCity
        {
            get { return _showCity; }
            set { SetProperty(ref _showCity, value); }
        }

        private string _countryHeader;
        public string CountryHeader
        {
            get { return _countryHeader; }
            set { SetProperty(ref _countryHeader, value); }
        }

        private string _country = "";
        public string Country
        {
            get { return _country; }
            set { SetProperty(ref _country, value); }
        }

        private string _countryPlaceholder = "";
        public string CountryPlaceholder
        {
            get { return _countryPlaceholder; }
            set { SetProperty(ref _countryPlaceholder, value); }
        }

        private bool _showCountry = true;
        public bool ShowCountry
        {
            get { return _showCountry; }
            set { SetProperty(ref _showCountry, value); }
        }

        private string _phoneHeader;
        public string PhoneHeader
        {
            get { return _phoneHeader; }
            set { SetProperty(ref _phoneHeader, value); }
        }

        private string _phone = "";
        public string Phone
        {
            get { return _phone; }
            set { SetProperty(ref _phone, value); }
        }

        private string _phonePlaceholder = "";
        public string PhonePlaceholder
        {
            get { return _phonePlaceholder; }
            set { SetProperty(ref _phonePlaceholder, value); }
        }

        private bool _showPhone = true;
        public bool ShowPhone
        {
            get { return _showPhone; }
            set { SetProperty(ref _showPhone, value); }
        }

        private string _mailHeader;
        public string MailHeader
        {
            get { return _mailHeader; }
            set { SetProperty(ref _mailHeader, value); }
        }

        private string _mail = "";
        public string Mail
        {
            get { return _mail; }
            set { SetProperty(ref _mail, value); }
        }

        private string _mailPlaceholder = "";
        public string MailPlaceholder
        {
            get { return _mailPlaceholder; }
            set { SetProperty(ref _mailPlaceholder, value); }
        }

        private bool _showMail = true;
        public bool ShowMail
        {
            get { return _showMail; }
            set { SetProperty(ref _showMail, value); }
        }

        private string _contactHeader;
        public string ContactHeader
        {
            get { return _contactHeader; }
            set { SetProperty(ref _contactHeader, value); }
        }

        private string _contact = "";
        public string Contact
        {
            get { return _contact; }
            set { SetProperty(ref _contact, value); }
        }

        private string _contactPlaceholder = "";
        public string ContactPlaceholder
        {
            get { return _contactPlaceholder; }
            set { SetProperty(ref _contactPlaceholder, value); }
        }

        /// <summary>
        /// Contact and customer group start hidden and are shown only when the routine's settings
        /// say "true".
        /// </summary>
        private bool _showContact;
        public bool ShowContact
        {
            get { return _showContact; }
            set { SetProperty(ref _showContact, value); }
        }

        private string _customerGroupHeader;
        public string CustomerGroupHeader
        {
            get { return _customerGroupHeader; }
            set { SetProperty(ref _customerGroupHeader, value); }
        }

        private string _customerGroup = "";
        public string CustomerGroup
        {
            get { return _customerGroup; }
            set { SetProperty(ref _customerGroup, value); }
        }

        private string _customerGroupPlaceholder = "";
        public string CustomerGroupPlaceholder
        {
            get { return _customerGroupPlaceholder; }
            set { SetProperty(ref _customerGroupPlaceholder, value); }
        }

        private bool _showCustomerGroup;
        public bool ShowCustomerGroup
        {
            get { return _showCustomerGroup; }
            set { SetProperty(ref _showCustomerGroup, value); }
        }

        /// <summary>
        /// The delivery address fields (address, postcode, city, country) are hidden by default,
        /// both here and in SetDefaultConfig.
        /// </summary>
        private string _delAddressHeader;
        public string DelAddressHeader
        {
            get { return _delAddressHeader; }
            set { SetProperty(ref _delAddressHeader, value); }
        }

        private string _delAddress = "";
        public string DelAddress
        {
            get { return _delAddress; }
            set { SetProperty(ref _delAddress, value); }
        }

        private string _delAddressPlaceholder = "";
        public string DelAddressPlaceholder
        {
            get { return _delAddressPlaceholder; }
            set { SetProperty(ref _delAddressPlaceholder, value); }
        }

        private bool _showDelAddress;
        public bool ShowDelAddress
        {
            get { return _showDelAddress; }
            set { SetProperty(ref _showDelAddress, value); }
        }

        private string _delPostCodeHeader;
        public string DelPostCodeHeader
        {
            get { return _delPostCodeHeader; }
            set { SetProperty(ref _delPostCodeHeader, value); }
        }

        private string _delPostCode = "";
        public string DelPostCode
        {
            get { return _delPostCode; }
            set { SetProperty(ref _delPostCode, value); }
        }

        private string _delPostCodePlaceholder = "";
        public string DelPostCodePlaceholder
        {
            get { return _delPostCodePlaceholder; }
            set { SetProperty(ref _delPostCodePlaceholder, value); }
        }

        private bool _showDelPostCode;
        public bool ShowDelPostCode
        {
            get { return _showDelPostCode; }
            set { SetProperty(ref _showDelPostCode, value); }
        }

        private string _delCityHeader;
        public string DelCityHeader
        {
            get { return _delCityHeader; }
            set { SetProperty(ref _delCityHeader, value); }
        }

        private string _delCity = "";
        public string DelCity
        {
            get { return _delCity; }
            set { SetProperty(ref _delCity, value); }
        }

        private string _delCityPlaceholder = "";
        public string DelCityPlaceholder
        {
            get { return _delCityPlaceholder; }
            set { SetProperty(ref _delCityPlaceholder, value); }
        }

        private bool _showDelCity;
        public bool ShowDelCity
        {
            get { return _showDelCity; }
            set { SetProperty(ref _showDelCity, value); }
        }

        private string _delCountryHeader;
        public string DelCountryHeader
        {
            get { return _delCountryHeader; }
            set { SetProperty(ref _delCountryHeader, value); }
        }

        private string _delCountry = "";
        public string DelCountry
        {
            get { return _delCountry; }
            set { SetProperty(ref _delCountry, value); }
        }

        private string _delCountryPlaceholder = "";
        public string DelCountryPlaceholder
        {
            get { return _delCountryPlaceholder; }
            set { SetProperty(ref _delCountryPlaceholder, value); }
        }

        private bool _showDelCountry;
        public bool ShowDelCountry
        {
            get { return _showDelCountry; }
            set { SetProperty(ref _showDelCountry, value); }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        /// <summary>
        /// The initializer leaves this false, but SetDefaultConfig sets it true on every
        /// navigation, so the back button shows unless a setting turns it off.
        /// </summary>
        private bool _showBackButton;
        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }

        private string _confirmButtonText;
        public string ConfirmButtonText
        {
            get { return _confirmButtonText; }
            set { SetProperty(ref _confirmButtonText, value); }
        }

        private bool _showConfirmButton = true;
        public bool ShowConfirmButton
        {
            get { return _showConfirmButton; }
            set { SetProperty(ref _showConfirmButton, value); }
        }

        /// <summary>
        /// All services go to the base class. Routine starts as "salesorder" and may be replaced by
        /// the session's routine in OnNavigatingTo. Because ApplyConfig reads every setting under
        /// Routine, this value picks the settings section.
        /// </summary>
        public CustomerPageViewModel(
            INavigationService navigationService,
            ITranslationService translationService,
            ITimeService timeService,
            IDialogService dialogService,
            IConfigService configService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IToastService toastService,
            IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;

            this.Routine = "salesorder";
            this.Screen = "customer";
        }

        /// <summary>
        /// Each read of the property builds a new command that wraps RunGoBack.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get { return new BxCommand(this.timeService, new Action(this.RunGoBack)); }
        }

        /// <summary>
        /// Wraps RunConfirm in a lambda because RunConfirm is async void; the command cannot await
        /// it.
        /// </summary>
        public BxCommand ConfirmCommand
        {
            get { return new BxCommand(this.timeService, new Action(() => { this.RunConfirm(); })); }
        }

        /// <summary>
        /// The unfocused commands copy one entry's current text into Customer when the entry loses
        /// focus. Their keys match the ones DisplayCustomer reads, so a value loaded from an
        /// incoming customer comes back under the same key.
        /// </summary>
        public DelegateCommand CustomernoUnfocusedCommand
        {
            get 
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("customerno", Customerno);
                });
            }
        }

        public DelegateCommand CustomernameUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("customername", Customername);
                });
            }
        }

        public DelegateCommand AddressUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("address", Address);
                });
            }
        }

        public DelegateCommand CityUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("city", City);
                });
            }
        }

        public DelegateCommand PostCodeUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // The key here is "postcode", all lowercase, even though the property is
                    // PostCode.
                    EntryUnfocused("postcode", PostCode);
                });
            }
        }

        public DelegateCommand CountryUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("country", Country);
                });
            }
        }

        public DelegateCommand PhoneUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("phone", Phone);
                });
            }
        }

        public DelegateCommand MailUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("mail", Mail);
                });
            }
        }

        public DelegateCommand ContactUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("contact", Contact);
                });
            }
        }

        public DelegateCommand CustomerGroupUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("customergroup", CustomerGroup);
                });
            }
        }

        public DelegateCommand DelAddressUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("deladdress", DelAddress);
                });
            }
        }

        public DelegateCommand DelCityUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("delcity", DelCity);
                });
            }
        }

        public DelegateCommand DelPostCodeUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("delpostcode", DelPostCode);
                });
            }
        }

        public DelegateCommand DelCountryUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    EntryUnfocused("delcountry", DelCountry);
                });
            }
        }

        /// <summary>
        /// Stores the value with the dictionary's indexer, which adds or overwrites the key. Any
        /// exception becomes an alert shown on the calling thread. The last alert argument is true
        /// unless the system "sounds" setting is exactly "false", so a missing setting also gives
        /// true.
        /// </summary>
        public void EntryUnfocused( string key, string value )
        {
            try
            {
                Customer[key] = value;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Marks the page busy, then runs GoBack on a pool thread without awaiting it; GoBack posts
        /// its own work back to the main thread.
        /// </summary>
        private void RunGoBack()
        {
            IsBusy = true;
            Task.Run(() => { GoBack(); });
        }

        /// <summary>
        /// Reached from RunGoBack on a worker thread and directly from the Back key and the barcode
        /// handler. For that reason both the navigation and the error alert are dispatched through
        /// RunOnMainThread rather than run on the caller's thread.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                        configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Entry point for the confirm button and the F1 key. It sets IsBusy, then runs Confirm on
        /// a pool thread; Confirm's finally block clears IsBusy again on the main thread.
        /// </summary>
        private async void RunConfirm()
        {
            IsBusy = true;
            await Task.Run(() => { Confirm(); });
        }

        /// <summary>
        /// Runs off the UI thread, so every UI effect goes through RunOnMainThread. The check reads
        /// "customername" from the Customer dictionary, not the Customername property. A name
        /// therefore counts only once its entry has lost focus and EntryUnfocused has stored it.
        /// For example, with "  " stored, IsNullOrWhiteSpace is true, so an alert appears and the
        /// page stays.
        /// </summary>
        public void Confirm()
        {
            try
            {
                if (String.IsNullOrWhiteSpace(Customer.Get("customername")))
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error"), Text("Customername must be entered"), Text("OK"),
                            configService.GetSetting("system", "sounds") != "false");
                    });
                    // Leaving early still runs the finally block, so IsBusy is cleared after a
                    // failed validation too.
                    return;
                }

                // Blocks this worker thread for 100 ms before the parameters are built; the UI
                // thread is not held.
                Task.Delay(100).Wait();

                NavigationParameters parameters = new NavigationParameters();
                // The Customer dictionary itself is handed to the previous page under
                // "createdCustomer".
                parameters.Add("createdCustomer", Customer);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                        configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                // Runs on success, validation failure and exception alike, so the busy state
                // always ends through the main thread.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Fills only the bound display properties from the given dictionary; it does not change
        /// Customer, so the caller assigns Customer first.
        /// </summary>
        public void DisplayCustomer( IDictionary<string, object> customer )
        {
            Customerno = customer.Get("customerno");
            Customername = customer.Get("customername");
            Address = customer.Get("address");
            PostCode = customer.Get("postcode");
            City = customer.Get("city");
            Country = customer.Get("country");
            Phone = customer.Get("phone");
            Mail = customer.Get("mail");
            Contact = customer.Get("contact");
            CustomerGroup = customer.Get("customergroup");
            DelAddress = customer.Get("deladdress");
            DelPostCode = customer.Get("delpostcode");
            DelCity = customer.Get("delcity");
            DelCountry = customer.Get("delcountry");
        }

        /// <summary>
        /// Prism runs OnNavigatingTo before this, so ShowCustomerno already reflects ApplyConfig
        /// when the first focused entry is chosen. Focus goes to the customer number if it is
        /// shown, otherwise to the customer name. IsNavigating is then cleared and the base
        /// activation is started.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (ShowCustomerno)
            {
                CustomernoFocused = true;
            }
            else
            {
                CustomernameFocused = true;
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Order matters here: Routine is settled first, because ApplyConfig reads settings under
        /// it, and only then are defaults, settings and translations applied. Only then is any
        /// incoming customer loaded. Any exception becomes an alert shown directly on the calling
        /// thread.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Takes the session's routine when it is non-blank and differs, ignoring case; a
                // blank session routine keeps the current value.
                if (!String.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !CurrentSession.Instance.CurrentRoutine.EqualsIgnoreCase(Routine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();

                if (parameters.ContainsKey("customer"))
                {
                    ObservableDictionary<string, object> newCustomer = parameters.GetValue<ObservableDictionary<string, object>>("customer");
                    // A "customer" key holding null leaves the current Customer and fields as they
                    // were, but the caption below is still sent.
                    if (newCustomer != null)
                    {
                        this.Customer = newCustomer;
                        DisplayCustomer(this.Customer);
                    }

                    // With Routine "salesorder" in any letter case, the caption is "Customer";
                    // with a session routine such as "purchase", it becomes "purchase_Customer".
                    // The delegate is invoked only if it is set.
                    string caption = Routine.EqualsIgnoreCase("salesOrder") ? "Customer" : (Routine + "_Customer");
                    this.AddClientUI?.Invoke("Customer", null, null, caption, this.CustomerHeaderWidth);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    // A combo box selection returning to this page is handled by the base class; a
                    // navigation carrying neither key changes no data.
                    this.ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Each label is looked up once and used twice: the header gets a trailing colon and the
        /// placeholder does not. For example, if Text("City") returned "City", the header would be
        /// "City:" and the placeholder "City". Abbreviated keys such as "Cust gr" and "Del Addr"
        /// are the lookup keys as passed to Text.
        /// </summary>
        public override void TranslateText()
        {
            this.CustomernoHeader = Text("Customerno") + ":";
            this.CustomernoPlaceholder = Text("Customerno");
            this.CustomernameHeader = Text("Customername") + ":";
            this.CustomernamePlaceholder = Text("Customername");
            this.AddressHeader = Text("Address") + ":";
            this.AddressPlaceholder = Text("Address");
            this.PostCodeHeader = Text("Postcode") + ":";
            this.PostCodePlaceholder = Text("Postcode");
            this.CityHeader = Text("City") + ":";
            this.CityPlaceholder = Text("City");
            this.CountryHeader = Text("Country") + ":";
            this.CountryPlaceholder = Text("Country");
            this.PhoneHeader = Text("Phone") + ":";
            this.PhonePlaceholder = Text("Phone");
            this.MailHeader = Text("Mail") + ":";
            this.MailPlaceholder = Text("Mail");
            this.ContactHeader = Text("Contact") + ":";
            this.ContactPlaceholder = Text("Contact");
            this.CustomerGroupHeader = Text("Cust gr") + ":";
            this.CustomerGroupPlaceholder = Text("Cust gr");
            this.DelAddressHeader = Text("Del Addr") + ":";
            this.DelAddressPlaceholder = Text("Del Addr");
            this.DelPostCodeHeader = Text("Del Postcode") + ":";
            this.DelPostCodePlaceholder = Text("Del Postcode");
            this.DelCityHeader = Text("Del City") + ":";
            this.DelCityPlaceholder = Text("Del City");
            this.DelCountryHeader = Text("Del Country") + ":";
            this.DelCountryPlaceholder = Text("Del Country");
            
            this.BackButtonText = Text("ABORT");
            this.ConfirmButtonText = Text("CONFIRM");
        }

        /// <summary>
        /// Defaults are restored first, so a setting missing under the current routine does not
        /// keep a value from an earlier visit or routine. For each Show setting, a blank or missing
        /// value keeps the default. The comparison is ordinal, so only exactly "true" shows the
        /// field; any other non-blank text, including "True", hides it.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string val = configService.GetSetting(this.Routine, $"ShowCustomerCustomerno");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowCustomerno = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerCustomername");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowCustomername = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerAddress");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowAddress = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerPostCode");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowPostCode = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerCity");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowCity = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerCountry");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowCountry = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerPhone");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowPhone = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerMail");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowMail = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerContact");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowContact = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerCustomerGroup");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowCustomerGroup = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerDelAddress");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowDelAddress = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerDelPostCode");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowDelPostCode = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerDelCity");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowDelCity = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerDelCountry");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowDelCountry = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerBackButton");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowBackButton = val == "true";

            val = configService.GetSetting(this.Routine, $"ShowCustomerConfirmButton");
            if (!String.IsNullOrWhiteSpace(val)) this.ShowConfirmButton = val == "true";

            // The parse allows only digits and a decimal point in invariant culture. So "120.5"
            // gives 120.5, while "-10", "1,200", " 90" and a missing value all fail and leave the
            // default 80.
            val = configService.GetSetting(this.Routine, $"CustomerHeaderWidth");
            if (Double.TryParse(val, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double dval))
                this.CustomerHeaderWidth = dval;
        }

        /// <summary>
        /// Seven fields are visible by default: name, address, postcode, city, country, phone and
        /// mail. Customer number, contact, customer group and the four delivery fields are hidden,
        /// both buttons are shown, and the width is 80.
        /// </summary>
        public void SetDefaultConfig()
        {
            this.ShowCustomerno = false;
            this.ShowCustomername = true;
            this.ShowAddress = true;
            this.ShowPostCode = true;
            this.ShowCity = true;
            this.ShowCountry = true;
            this.ShowPhone = true;
            this.ShowMail = true;
            this.ShowContact = false;
            this.ShowCustomerGroup = false;
            this.ShowDelAddress = false;
            this.ShowDelPostCode = false;
            this.ShowDelCity = false;
            this.ShowDelCountry = false;
            this.ShowBackButton = true;
            this.ShowConfirmButton = true;
            this.CustomerHeaderWidth = 80;
        }

        /// <summary>
        /// Handles F1 (confirm), F9 (reload settings through the base class) and Back (GoBack,
        /// called directly, so IsBusy is not set). One LastKeyDown is shared by all three keys, so
        /// any of them within 300 ms of the last accepted press is ignored. For example, F1 and
        /// then Back 200 ms later runs only the confirm.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.F1:
                        if ((DateTime.Now - this.LastKeyDown).TotalMilliseconds > 300)
                        {
                            this.RunConfirm();
                            this.LastKeyDown = DateTime.Now;
                        }
                        // Returns true even when the press was ignored by the 300 ms check, so the
                        // key is still reported as handled.
                        return true;
                    case KeyCode.F9:
                        if ((DateTime.Now - this.LastKeyDown).TotalMilliseconds > 300)
                        {
                            this.RunGetConfig();
                            this.LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - this.LastKeyDown).TotalMilliseconds > 300)
                        {
                            this.GoBack();
                            this.LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch { }
            // Reached for any other key and after a swallowed exception; null is never returned.
            return false;
        }

        /// <summary>
        /// Points the shared singletons' callbacks at this instance. Each is a single slot, so
        /// assigning here replaces whatever handler was set before.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        /// <summary>
        /// Clears the same three slots set in Activate, so key presses, scans and barcode back
        /// commands no longer reach this view model.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// Set as the scanner callback in Activate; scans delivered while this page is active do
        /// nothing here.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {

        }
    }
}
