/*
 * Shows a set of photos held as JPEG byte arrays, lets the user page through them, take new ones
 * with the camera and delete the current one, and keeps the caller's order dictionary in step.
 * OnNavigatedTo takes the order and an optional filename from the navigation parameters and
 * decodes the order's "images" list into Images. If none are found, it opens the camera at once.
 * Position is the single cursor: its setter calls SetImage, so every move, add or delete refreshes
 * the shown image and the counter text. After each add or delete, UpdateOrder rebuilds
 * Order["images"] from Images and, when Filename is set, writes the whole order to that file as
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prism.Unity;
using Prism.Mvvm;
using Prism.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Newtonsoft.Json.Linq;

using static PelleRix.Extensions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Page state comes from three inputs: the navigation parameters, the "image" config section
    /// read in ApplyConfig, and user input through the commands or through KeyDown once Activate
    /// has registered it with the shared key handler.
    /// </summary>
    public class ImagePageViewModel : BxViewModel, INavigationAware
    {
        // services
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IFileService fileService;
        // ----------------------------------------------------
        // NEW IMAGE PAGE
        // ----------------------------------------------------
        // necessary page variables
        public ObservableDictionary<string, object> Order { get; set; }
        /// <summary>
        /// Target path for the JSON copy of Order. When it is null or blank, UpdateOrder keeps the
        /// order in memory and writes no file.
        /// </summary>
        public string Filename { get; set; }

        private ImageSource _selectedImage;
        public ImageSource SelectedImage
        {
            get { return _selectedImage; }
            set { SetProperty(ref _selectedImage, value); }
        }

        private string _selectedIndex = "0";
        /// <summary>
        /// One-based number of the shown image, as text. SetImage sets it together with ImageCount,
        /// and both start at "0".
        /// </summary>
        public string SelectedIndex
        {
            get { return _selectedIndex; }
            set { SetProperty(ref _selectedIndex, value); }
        }

        private string _imageCount = "0";
        public string ImageCount
        {
            get { return _imageCount; }
            set { SetProperty(ref _imageCount, value); }
        }

        private int _position = 0;
        /// <summary>
        /// Zero-based index into Images. The setter calls SetImage on every assignment, so callers
        /// change what is displayed by assigning Position rather than SelectedImage. Bounds are not
        /// checked here; MoveLeft, MoveRight, KeyDown and DeleteImage each check them before
        /// assigning.
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { SetProperty(ref _position, value); SetImage(); }
        }

        // ----------------------------------------------------
        // NEW IMAGE PAGE CONFIG
        // ----------------------------------------------------
        //   -- "ShowBackButton" bool
        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }

        //   -- "ShowDeleteImageButton" bool
        private string _deleteImageButtonText = "";
        public string DeleteImageButtonText
        {
            get { return _deleteImageButtonText; }
            set { SetProperty(ref _deleteImageButtonText, value); }
        }
        private bool _showDeleteImageButton = true;
        public bool ShowDeleteImageButton
        {
            get { return _showDeleteImageButton; }
            set { SetProperty(ref _showDeleteImageButton, value); }
        }

        private bool _canDeleteImage;
        /// <summary>
        /// The setter also recolours the delete button, choosing one hex color when true and
        /// another when false. Images_CollectionChanged sets it together with CanSend whenever
        /// Images changes.
        /// </summary>
        public bool CanDeleteImage
        {
            get { return _canDeleteImage; }
            set { SetProperty(ref _canDeleteImage, value); DeleteImageButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); }
        }

        private Color _deleteImageButtonColor = Color.FromHex("D2D3D6");
        public Color DeleteImageButtonColor
        {
            get { return _deleteImageButtonColor; }
            set { SetProperty(ref _deleteImageButtonColor, value); }
        }

        //   -- "ShowAddImageButton" bool
        private string _addImageButtonText;
        public string AddImageButtonText
        {
            get { return _addImageButtonText; }
            set { SetProperty(ref _addImageButtonText, value); }
        }
        private bool _showAddImageButton = true;
        public bool ShowAddImageButton
        {
            get { return _showAddImageButton; }
            set { SetProperty(ref _showAddImageButton, value); }
        }

        //   -- "ShowSendButton" bool
        private string _sendButtonText;
        public string SendButtonText
        {
            get { return _sendButtonText; }
            set { SetProperty(ref _sendButtonText, value); }
        }
        private bool _showSendButton;
        public bool ShowSendButton
        {
            get { return _showSendButton; }
            set { SetProperty(ref _showSendButton, value); }
        }

        private bool _canSend;
        /// <summary>
        /// Same pattern as CanDeleteImage: the setter switches SendButtonColor between two hex
        /// colors, and the command's can-execute check reads this flag.
        /// </summary>
        public bool CanSend
        {
            get { return _canSend; }
            set { SetProperty(ref _canSend, value); SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); }
        }

        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor
        {
            get { return _sendButtonColor; }
            set { SetProperty(ref _sendButtonColor, value); }
        }

        /// <summary>
        /// Photo bytes in display order. UpdateOrder serializes this collection, and its
        /// CollectionChanged event drives CanSend and CanDeleteImage once OnNavigatedTo has
        /// subscribed.
        /// </summary>
        public ObservableCollection<byte[]> Images { get; set; } = new ObservableCollection<byte[]>();

        /// <summary>
        /// Keeps its own references to the services it calls directly and passes all of them to the
        /// base. Routine and Screen are both "image", the same section name ApplyConfig reads the
        /// Show* settings from.
        /// </summary>
        public ImagePageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IFileService fileService, IBxRepository bxRepository, IDataService dataService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.fileService = fileService;
            this.Routine = "image";
            this.Screen = "image";
        }

        // ----------------------------------------------------
        // NEW IMAGE PAGE - COMMANDS
        // ----------------------------------------------------
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        /// <summary>
        /// Each read of these properties builds a new BxCommand. The delete and send commands take
        /// their can-execute check from CanDeleteImage and CanSend.
        /// </summary>
        public BxCommand AddImageCommand => new BxCommand(timeService, async () => await AddImage());
        public BxCommand DeleteImageCommand => new BxCommand(timeService, async () => await RunDeleteImage(), () => CanDeleteImage);
        public BxCommand SendCommand => new BxCommand(timeService, () => Send(), () => CanSend);
        // Left and right buttons were added to support navigation between images on devices without a dedicated swiping capability
        public BxCommand MoveLeftCommand => new BxCommand(timeService, MoveLeft);
        public BxCommand MoveRightCommand => new BxCommand(timeService, MoveRight);
        /// <summary>
        /// Steps back one image unless the first is already shown, and the Position setter redraws.
        /// On error, an alert is shown whose sound flag is on unless the "system" "sounds" setting
        /// is exactly "false"; every alert in this class uses the same rule.
        /// </summary>
        private void MoveLeft()
        {
            try
            {
                if (Position - 1 >= 0)
                {
                    Position--;
                }
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Steps forward only while a later image exists. With 3 images and Position 1 it moves to
        /// 2; at 2 it stops, because 3 is not greater than 3.
        /// </summary>
        private void MoveRight()
        {
            try
            {
                if (Images.Count > Position + 1)
                {
                    Position++;
                }
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Posts the back navigation to the main thread through the device service.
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
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Takes one photo and appends it. The media plugin is initialized before the availability
        /// checks. If the device has no camera or cannot take photos, an alert is shown and nothing
        /// changes; a null result, when no photo is returned, leaves quietly.
        /// </summary>
        public async Task AddImage()
        {
            try
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text("No camera available", "6SKMzjoO"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                StoreCameraMediaOptions options = GetCameraMediaOptions();
                var file = await CrossMedia.Current.TakePhotoAsync(options);
                if (file == null)
                {
                    return;
                }
                string path = file.Path;
                // The bytes must be read before the file is disposed and deleted. From then on the
                // photo exists in memory in Images and, after UpdateOrder, in Order.
                byte[] bytes = file.GetStream().GetStreamAsBytes();
                file.Dispose();
                // delete the original file
                fileService.DeleteFile(path);
                // Add the original image
                Images.Add(bytes);
                // Set the position to show the last image - after Images.Count has been incremented
                Position = Images.Count - 1;
                // This needs Order to be non-null, and Order is only assigned when the "order"
                // parameter was passed. Otherwise the indexer inside UpdateOrder throws and the
                // catch below shows the message. For example, a fourth photo lands at Position 3
                // and the counters read "4" and "4".
                UpdateOrder();
            }
            catch (Exception ex) { await dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Reads the size and quality limits from the "system" config and falls back when a value
        /// is missing, not an integer, or out of range. An ImageMaxWidthHeight of "0" or "abc"
        /// gives 1980, a quality of "150" gives 70, and "85" is kept. PhotoSize.MaxWidthHeight
        /// makes the plugin apply MaxWidthHeight as its size limit.
        /// </summary>
        public StoreCameraMediaOptions GetCameraMediaOptions()
        {
            int imageMaxWidthHeight;
            if (!int.TryParse(configService.GetSetting("system", "ImageMaxWidthHeight"), out imageMaxWidthHeight) || imageMaxWidthHeight <= 0)
            {
                imageMaxWidthHeight = 1980;
            }
            int imageCompressionQuality;
            if (!int.TryParse(configService.GetSetting("system", "ImageCompressionQuality"), out imageCompressionQuality) || imageCompressionQuality <= 0 || imageCompressionQuality > 100)
            {
                imageCompressionQuality = 70;
            }
            return new StoreCameraMediaOptions
            {
                PhotoSize = PhotoSize.MaxWidthHeight,
                MaxWidthHeight = imageMaxWidthHeight,
                CompressionQuality = imageCompressionQuality
            };
        }
        /// <summary>
        /// Redraws from Position and Images alone, so it can be re-run at any time. It is called by
        /// the Position setter and directly by DeleteImage.
        /// </summary>
        public void SetImage()
        {
            try
            {
                // if the position is outside the list
                if (Position >= Images.Count)
                {
                    SelectedImage = null; // -- set to empty to delete the last image
                    // Past the end, both counters get the count. After the only image is deleted
                    // (Count 0, Position 0), the image is cleared and both read "0".
                    SelectedIndex = ImageCount = Images.Count.ToString();
                    return;
                }
                // set the classes
                var bytes = Images[Position];
                // The source factory creates a new stream on every call, so the image can be
                // loaded again from the start each time.
                SelectedImage = ImageSource.FromStream(() => new MemoryStream(bytes));
                // Position 0 of 2 images gives SelectedIndex "1" and ImageCount "2".
                SelectedIndex = (Position + 1).ToString();
                ImageCount = Images.Count.ToString();
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Asks for confirmation first. ConfigureAwait(false) lets the continuation run off the UI
        /// thread, so the deletion and the error alert are posted back with RunOnMainThread,
        /// because DeleteImage changes Images and bound properties.
        /// </summary>
        private async Task RunDeleteImage()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?", "3VjreoJh"), Text("Delete image?", "NdWgqLGZ"), Text("YES", "Aneh5eS5"), Text("NO", "v1ucLH0g")).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => { DeleteImage(); });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }
        /// <summary>
        /// Removes the image at Position, chooses which image to show next, and then rewrites
        /// Order.
        /// </summary>
        public void DeleteImage()
        {
            try
            {
                if (Images?.Count > 0 && Position < Images.Count)
                {
                    Images.RemoveAt(Position);
                    // Stepping back keeps the cursor inside the list. Deleting index 2 of 3 leaves
                    // 2 images and shows index 1 through the setter.
                    if (Position > 0)
                    {
                        Position--;
                    }
                    // This is to trigger an update when we remove the only image - I would thought it would be the standard setter above that sets the position that triggers it but that is not the case
                    else // Position == 0
                    {
                        // With Position still 0, the setter does not run, so SetImage is called by
                        // hand. Deleting the first of [a, b] then shows b, and deleting the only
                        // image clears the view.
                        SetImage();
                    }
                    // Runs after every successful removal so that Order, and the file if Filename
                    // is set, match Images.
                    UpdateOrder();
                }
                else
                {
                    // Reached when there are no images or Position is out of range.
                    dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text("No image selected", "803aV5D9"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Replaces Order["images"] with a new list, so it mirrors Images in the same order. Each
        /// entry is a one-key dictionary {"image": "data:image/jpeg;base64,..."}, which is the form
        /// GetImagesFromOrder reads back.
        /// </summary>
        public void UpdateOrder()
        {
            // Update the order images list
            var images = new List<IDictionary<string, object>>();
            foreach (byte[] bytes in Images)
            {
                string base64String = Convert.ToBase64String(bytes);
                base64String = base64String.Insert(0, "data:image/jpeg;base64,");
                var image = new Dictionary<string, object> {
                    { "image", base64String }
                    };
                images.Add(image);
            }
            Order["images"] = images;

            // Update the file - if a Filename has been provided
            if (!string.IsNullOrWhiteSpace(Filename))
            {
                // Create folder - if it does not exist
                var folderName = System.IO.Path.GetDirectoryName(Filename);
                // Creates the parent folder before writing. A bare filename has no directory part
                // and skips this step.
                if (!string.IsNullOrWhiteSpace(folderName) && !fileService.DirectoryExists(folderName))
                {
                    fileService.CreateDirectory(folderName);
                }

                // Save the file
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(Order);
                fileService.WriteFile(Filename, json);
            }
        }
        private void Send() { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text("Not implemented yet", "CMqkW1de"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }

        /// <summary>
        /// Runs before the page is shown. It applies the defaults and config first, then the
        /// translated button labels.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();
            }
            catch (Exception ex) { await dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        public override void TranslateText()
        {
            BackButtonText = Text("BACK", "2djRSuYb");
            DeleteImageButtonText = Text("DELETE", "ci5vGKMi");
            AddImageButtonText = Text("ADD", "5CBztUDL");
            SendButtonText = Text("SEND", "TMjd7pvy");
        }
        /// <summary>
        /// Resets to defaults, then lets each non-blank setting in the "image" section override one
        /// visibility flag. Only the exact string "true" turns a flag on: "false", "yes" and "True"
        /// all hide the button, while a blank or missing value keeps the default.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var value = configService.GetSetting("image", "ShowBackButton"); // Show "Back" button?
            if (!string.IsNullOrWhiteSpace(value))
            {
                ShowBackButton = value == "true";
            }

            value = configService.GetSetting("image", "ShowDeleteImageButton");
            if (!string.IsNullOrWhiteSpace(value))
            {
                ShowDeleteImageButton = value == "true";
            }

            value = configService.GetSetting("image", "ShowAddImageButton");
            if (!string.IsNullOrWhiteSpace(value))
            {
                ShowAddImageButton = value == "true";
            }

            value = configService.GetSetting("image", "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(value))
            {
                ShowSendButton = value == "true";
            }
        }
        /// <summary>
        /// Back, delete and add are shown and send is hidden. This runs on every ApplyConfig, so a
        /// setting removed since the last visit falls back to its default.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowBackButton = true;
            ShowDeleteImageButton = true;
            ShowAddImageButton = true;
            ShowSendButton = false;
        }
        /// <summary>
        /// Loads what the caller passed in. The CollectionChanged handler is attached before
        /// GetImagesFromOrder, so the images it adds already enable delete and send.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters != null)
                {
                    if (parameters.ContainsKey("filename"))
                    {
                        Filename = parameters.GetValue<string>("filename");
                    }
                    if (parameters.ContainsKey("order"))
                    {
                        Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                        // Ensure the sender button is activated when images are added or removed
                        Images.CollectionChanged += Images_CollectionChanged;
                        GetImagesFromOrder(Order);
                        if (!Images.Any())
                        {
                            await AddImage(); // If there is no images we go straight to the camera
                        }
                    }
                }
            }
            catch (Exception ex) { await dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
            // These run after the try/catch, so the page leaves the navigating state and is
            // activated even when loading failed.
            IsNavigating = false;
            RunActivation();
        }
        /// <summary>
        /// Reverses UpdateOrder. Each entry's "image" text is split on commas and only the last
        /// part is decoded, so "data:image/jpeg;base64,AAAA" and a bare "AAAA" both work. Entries
        /// with no text are skipped. Text that is not valid base64 throws out of the loop and keeps
        /// the images already added. Position is set to 0 only when the list had entries, which
        /// shows the first image.
        /// </summary>
        public void GetImagesFromOrder(ObservableDictionary<string, object> order)
        {
            var imagesList = order?.GetDictList("images");
            if (imagesList?.Count > 0)
            {
                foreach (var image in imagesList)
                {
                    var base64String = image?.Get("image")?.Split(',')?.Last();
                    if (!string.IsNullOrWhiteSpace(base64String))
                    {
                        byte[] imageBytes = Convert.FromBase64String(base64String);
                        Images.Add(imageBytes);
                    }
                }
                Position = 0;
            }
        }
        // Ensure the sender button is activated when images are added or removed
        public void Images_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // After any add, remove or reset, both buttons are enabled while at least one
                // image remains and disabled at zero.
                CanSend = CanDeleteImage = Images.Any();
            }
            catch
            {
                // Be quiet!
            }
        }

        #region Default key handling
        public bool? KeyDown(KeyCode keyCode)
        {
            // Returns true for the five keys handled here, even when nothing moves, and false for
            // any other key or when an exception is thrown. Left and Right use the same bounds as
            // MoveLeft and MoveRight.
            try
            {
                if (keyCode == KeyCode.DpadLeft)  // Left
                {
                    if (Position - 1 >= 0)
                    {
                        Position--;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadRight)  // Right
                {
                    if (Images.Count > Position + 1)
                    {
                        Position++;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F1) // Ctrl+Enter = Send
                {
                    // F1, F9 and Back share the 300 ms guard on the base's LastKeyDown. A press
                    // within 300 ms of the last accepted one is ignored, and only an accepted
                    // press resets the time.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && CanSend)
                    {
                        Send();
                        base.LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F9) // Menu key
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        base.LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.Back) // Escape key = Go Back
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
                        base.LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        #region Activation handling when navigating back from a popup
        /// <summary>
        /// Points the shared key, scanner and barcode go-back hooks at this page. Deactivate sets
        /// them back to null so that input stops reaching this page.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = this.KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch (Exception) { }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception) { }
        }
        #endregion

        // -----------------------------------------
        // Scanner event handlers
        // -----------------------------------------
        public void OnScanned(ScannerData scannerData) { }
    } // -- class

} // -- namespace
