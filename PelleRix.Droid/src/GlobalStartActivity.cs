/*
 * Hosts the Xamarin.Forms app in Android activities and connects it to device scanners. A base
 * activity starts Forms and its libraries and sets the app-wide delegates for config changes and
 * updates. On each resume it attaches view-tree listeners and points ScannerService's Activate,
 * Deactivate and SetConfig at its own virtual methods, then detaches them on pause or destroy. The
 * derived activities override those methods to drive their scanner, and a registered broadcast
 * receiver turns each scan intent into a ScannerService.InvokeScanned call. Most lifecycle steps
 * catch exceptions and pass them to ErrorReportService instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.Core.App;
using Prism;
using Prism.Ioc;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.Droid
{
  /// <summary>
  /// Base activity for the app. Derived activities plug their scanner in by overriding Init,
  /// Release and the three Scanner_/SetScannerConfig hooks, which stay no-ops here.
  /// </summary>
  public class BxStartActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
  {
    protected ToastService_Android toastService;
    protected GlobalLayoutListener globalLayoutListener;
    protected GlobalFocusChangeListener globalFocusChangeListener;
    /// <summary>
    /// Shared by the derived activities so that repeated activate or deactivate requests open or
    /// close the scanner only once.
    /// </summary>
    protected bool scannerActive;
    protected DateTime lastScan;
    protected string lastScanString;
    /// <summary>
    /// Set to true in Init and to false in Release, so it tracks whether the activity is between
    /// resume and pause.
    /// </summary>
    protected bool isActive;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      // The tab and toolbar layouts are assigned before base.OnCreate because
      // FormsAppCompatActivity reads them while the activity is being created.
      TabLayoutResource = Resource.Layout.Tabbar;
      ToolbarResource = Resource.Layout.Toolbar;

      // The theme is set before base.OnCreate so that it is in effect when the activity inflates
      // its views.
      base.SetTheme(Resource.Style.Theme_Bx);
      base.OnCreate(savedInstanceState);

      // Forms flags only take effect when they are set before Forms.Init.
      Forms.SetFlags("Disable_Accessibility_Experimental");
      Forms.Init(this, savedInstanceState);
      Plugin.Iconize.Iconize.Init(Resource.Id.toolbar, Resource.Id.sliding_tabs);
      FFImageLoading.Forms.Platform.CachedImageRenderer.Init(enableFastRenderer: true);

      Platform.Init(this, savedInstanceState);
      LoadApplication(new App(new AndroidPlatformInitializer()));
      toastService = new ToastService_Android();
      
      // With a software keyboard, the layout listener is created here once. With a hardware
      // keyboard, Init attaches a per-activity listener instead.
      if (!CurrentSession.Instance.HardwareKeyboard)
      {
        GlobalLayoutListener.Create(this);
      }
      DialogService_Android.Create(this);

      // These delegates let shared code reach this activity. ConfigChanged runs on config updates
      // and UpdateApp runs when an update is requested.
      GlobalContext.Instance.ConfigChanged = ConfigChanged;

      GlobalContext.Instance.UpdateApp = UpdateApp;

      PermissionChecker permissionChecker = new PermissionChecker(this);
      // Answers to the permission requests come back through OnRequestPermissionsResult below.
      permissionChecker.CheckPermissions();
    }

    public override void OnUserInteraction()
    {
      try
      {
        base.OnUserInteraction();
        // Each touch or key interaction refreshes the app-wide last-activity timestamp. Failures
        // are swallowed so that input handling is never interrupted.
        GlobalContext.Instance.LastActivityDate = DateTime.Now;
      }
      catch { }
    }

    /// <summary>
    /// Downloads the update package with the system DownloadManager into the app's external
    /// Downloads folder. UpdateDownloadedReceiver is handed the destination and the toast service
    /// so that it can act once the download finishes.
    /// </summary>
    public void UpdateApp()
    {
      try
      {
        var downloadManager = DownloadManager.FromContext(this);
        Android.Net.Uri uri = Android.Net.Uri.Parse("https://updates.example/lorrenor.apk");

        DownloadManager.Request request = new DownloadManager.Request(uri);

        request.SetMimeType("application/vnd.android.package-archive");
        request.SetTitle("LorreNor Update");
        request.SetDescription("LorreNorUpdate.apk");

        var downloads = GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).ToString();
        var fullpath = downloads + "/LorreNorUpdate.apk";
        var uriPath = "file://"+ fullpath;

        // Removes a file left by an earlier download so that nothing stale remains at the path
        // passed to the receiver.
        if (File.Exists(fullpath))
        {
          File.Delete(fullpath);
        }

        Android.Net.Uri apk = Android.Net.Uri.Parse(uriPath);
        request.SetDestinationUri(apk);

        var updateReceiver = new UpdateDownloadedReceiver(apk, fullpath, toastService);
        // The receiver is registered before Enqueue so that the completion broadcast cannot arrive
        // before anyone is listening.
        RegisterReceiver(updateReceiver, new IntentFilter(DownloadManager.ActionDownloadComplete));
        
        downloadManager.Enqueue(request);
        toastService.ShowToast("Download started");
      }
      catch (Exception ex)
      {
        toastService.ShowToast("Download failed");
        ErrorReportService.ReportException(ex);
      }

    }

    /// <summary>
    /// Only the "system" section of the config is read, and a config without that section changes
    /// nothing. When rotation is allowed, any user-chosen orientation is accepted; otherwise the
    /// screen is locked to portrait, and the value is only written if it is not portrait already.
    /// </summary>
    public void ConfigChanged(IDictionary<string, IDictionary<string, string>> config)
    {
      try
      {
        if (!config.ContainsKey("system")) return;
        var settings = config["system"];
        var allowRotation = settings.Get<bool>("AllowScreenRotation", true);
        if (allowRotation)
        {
          RequestedOrientation = ScreenOrientation.FullUser;
        }
        else if (RequestedOrientation != ScreenOrientation.Portrait)
        {
          RequestedOrientation = ScreenOrientation.Portrait;
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Init follows base.OnResume, so listeners and scanner hooks are attached each time the
    /// activity returns to the foreground.
    /// </summary>
    protected override void OnResume()
    {
      try
      {
        base.OnResume();
        Init();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Release is called on pause as well as on destroy, so a paused activity no longer receives
    /// scanner calls or layout events.
    /// </summary>
    protected override void OnPause()
    {
      try
      {
        base.OnPause();
        Release();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    protected override void OnDestroy()
    {
      try
      {
        base.OnDestroy();
        Release();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Attaches the view-tree listeners and registers this activity's scanner hooks with
    /// ScannerService. The two try blocks are separate so that a listener failure does not stop the
    /// scanner hooks from being set.
    /// </summary>
    public virtual void Init()
    {
      try
      {
        isActive = true;
        if (CurrentSession.Instance.HardwareKeyboard)
        {
          // The listener is created once and reused, so the instance that Release removes is the
          // same one added here.
          if (globalLayoutListener == null) globalLayoutListener = new GlobalLayoutListener(this);
          Window.DecorView.ViewTreeObserver.AddOnGlobalLayoutListener(globalLayoutListener);
        }
        if (globalFocusChangeListener == null) globalFocusChangeListener = new GlobalFocusChangeListener();
        Window.DecorView.ViewTreeObserver.AddOnGlobalFocusChangeListener(globalFocusChangeListener);
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
      try
      {
        // These bind to the virtual methods, so overrides in a derived activity are what
        // ScannerService actually calls.
        ScannerService.Instance.Activate = Scanner_Activate;
        ScannerService.Instance.Deactivate = Scanner_Deactivate;
        ScannerService.Instance.SetConfig = SetScannerConfig;
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    public virtual void Scanner_Activate() { }

    public virtual void Scanner_Deactivate() { }

    public virtual void SetScannerConfig(IDictionary<string, object> config) { }

    /// <summary>
    /// Undoes Init. It removes only listeners that were created, and it clears the ScannerService
    /// delegates so that a background activity is not called back.
    /// </summary>
    public virtual void Release()
    {
      try
      {
        isActive = false;
        if (globalLayoutListener != null) Window.DecorView.ViewTreeObserver.RemoveOnGlobalLayoutListener(globalLayoutListener);
        if (globalFocusChangeListener != null) Window.DecorView.ViewTreeObserver.RemoveOnGlobalFocusChangeListener(globalFocusChangeListener);
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
      try
      {
        if (ScannerService.Instance.Activate != null) ScannerService.Instance.Activate = null;
        if (ScannerService.Instance.Deactivate != null) ScannerService.Instance.Deactivate = null;
        if (ScannerService.Instance.SetConfig != null) ScannerService.Instance.SetConfig = null;
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Back toggles the keyboard and consumes the key. While an input field has focus, keys get
    /// default handling so that typing works. Otherwise KeyEventHandler sees the key first, and the
    /// default handling only runs if it declines.
    /// </summary>
    public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
    {
      try
      {
        if (keyCode == Keycode.Back)
        {
          GlobalLayoutListener.ToggleKeyboard();
          return true;
        }
        if (GlobalLayoutListener.InputFieldFocused()) return base.OnKeyDown(keyCode, e);
        if (KeyEventHandler.Instance.InvokeKeyDown(e.KeyCode)) return true;
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
      return base.OnKeyDown(keyCode, e);
    }

    public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
      Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
      base.OnRequestPermissionsResult(requestCode, permissions, grantResults);


      List<string> deniedPermissions = new List<string>();
      // Results are only matched to names when both arrays are non-empty and of equal length,
      // because the loop pairs them by index.
      if (grantResults.Length > 0 && grantResults.Length == permissions.Length)
      {
        for (int i = 0; i < grantResults.Length; i++)
        {
          // Check if denied
          if (grantResults[i] == Permission.Denied)
          {
            deniedPermissions.Add(permissions[i]);
          }
          else if (permissions[i] == Android.Manifest.Permission.ReadPhoneState)
          {
            GlobalContext.Instance.SerialnoPermission = true;
          }
        }
      }

      // When any permission is denied, an explanation is shown and then the full original list is
      // requested again with request code 2. This reply also comes back to this method.
      if (deniedPermissions.Any())
      {
        var dialog = new DialogService_Android();
        await dialog.DisplayAlert("Error", "We need these permissions to validate license and for all features to work", "OK");
        ActivityCompat.RequestPermissions(this, permissions.ToArray(), 2);
      }
    }
  }

  /// <summary>
  /// Activity fixed to portrait for a scanner driven through a static ScannerUtility. Results
  /// arrive as broadcasts with the action below, which CaptureResultReceiver handles.
  /// </summary>
  [Activity(Label = "CaptureStartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
  public class CaptureStartActivity : BxStartActivity
  {
    private readonly CaptureResultReceiver captureResultReceiver = new CaptureResultReceiver();
    private static readonly Com.Dorvivex.Scanner.Utility.ScannerUtility scannerUtility = Com.Dorvivex.Scanner.Utility.ScannerUtility.ScannerInerface;

    /// <summary>
    /// Action name set on the scanner in OnCreate and matched by the receiver. Both sides have to
    /// use the same value.
    /// </summary>
    private const string ScanResultIntent = "BxScanResult";
    private const string BarcodeDataKey = "barcodeStringData";
    private const string BarcodeTypeKey = "barcodeNAME";

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      // The serial is read from a system property only on Android Q and later.
      if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Q)
      {
        SetSerialNo();
      }

      // Switches the scanner to broadcast output, so scans are delivered as intents instead of
      // keyboard input.
      scannerUtility.SetScanResultBroadcast(this, ScanResultIntent, "");
      scannerUtility.SetOutputMode(this, Com.Dorvivex.Scanner.Utility.ScannerEumn.OutputMode.Broadcast);
    }

    /// <summary>
    /// Reads the device serial through reflection on the hidden
    /// android.os.SystemProperties.get(String) method. Only non-blank values are stored, and any
    /// failure leaves the serial unchanged.
    /// </summary>
    public void SetSerialNo()
    {
      try
      {
        var c = Java.Lang.Class.ForName("android.os.SystemProperties");
        if (c != null)
        {
          var mGet = c.GetDeclaredMethod("get", new Java.Lang.Class[] { new Java.Lang.String().Class });
          if (mGet != null)
          {
            var serial = (String)mGet.Invoke(null, new Java.Lang.Object[] { "persist.quectel.sn" });
            if (!String.IsNullOrWhiteSpace(serial))
            {
              DeviceInfo_Android.SetDeviceSerial(serial);
            }
          }
        }
      }
      catch
      {

      }
    }

    /// <summary>
    /// Opens the scanner, applies the stored configuration and starts listening for results before
    /// base.Init registers the scanner hooks. This is done again on every resume because Release
    /// closes everything on pause.
    /// </summary>
    public override void Init()
    {
      try
      {
        scannerUtility.Open(this);

        SetScannerConfig(null);

        var filter = new IntentFilter();
        filter.AddAction(ScanResultIntent);
        RegisterReceiver(captureResultReceiver, filter);


        base.Init();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    public override void Release()
    {
      try
      {
        // Reverses Init: closes the scanner, stops the receiver, then removes the base listeners
        // and hooks.
        scannerUtility.Close(this);
        UnregisterReceiver(captureResultReceiver);
        base.Release();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Opens the scanner only when scannerActive is false, so repeated requests do not reopen it.
    /// </summary>
    public override void Scanner_Activate()
    {
      try
      {
        if (!scannerActive)
        {
          scannerUtility.Open(this);
          scannerActive = true;
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    public override void Scanner_Deactivate()
    {
      try
      {
        if (scannerActive)
        {
          scannerUtility.Close(this);
          scannerActive = false;
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Writes fixed parameters first, then the ones chosen by config. A null config is replaced by
    /// the stored "scannerconfig" section. For each option, a blank lookup writes a fixed fallback
    /// instead of the boolean mapping.
    /// </summary>
    public override void SetScannerConfig(IDictionary<string, object> config)
    {
      try
      {
        scannerUtility.SetParam_zebra(this, 138, 0); //EnablePermanence
        scannerUtility.SetReleaseScan(this, true);
        scannerUtility.SetParam_zebra(this, 8, 1); //UpcA
        scannerUtility.SetParam_zebra(this, 14, 1); //UpcE
        scannerUtility.SetParam_zebra(this, 0, 1); //UpcE0
        scannerUtility.SetParam_zebra(this, 1, 1); //Upce1
        scannerUtility.SetParam_zebra(this, 3, 1); //EAN13
        scannerUtility.SetParam_zebra(this, 574, 1); //ReadUFNC1
        scannerUtility.SetParam_zebra(this, 6, 1); //EAN8
        scannerUtility.SetParam_zebra(this, 22, 2); //Code128 length1
        scannerUtility.SetParam_zebra(this, 23, 55); //Code128 length2
        scannerUtility.SetParam_zebra(this, 15, 0);
        scannerUtility.SetParam_zebra(this, 18, 2); //Code39 length1
        scannerUtility.SetParam_zebra(this, 19, 55); //Code39 length2
        scannerUtility.SetParam_zebra(this, 338, 1); //EAN13 cc-a
        scannerUtility.SetParam_zebra(this, 339, 1); //EAN13 cc-b
        scannerUtility.SetParam_zebra(this, 94, 0); //Global camera mode

        if (config == null)
        {
          config = GetScannerConfig();
        }
        
        // Example: EAN8TransmitCheckDigit set to false writes 0 to parameter 1881. A blank value
        // writes 1.
        if (!String.IsNullOrWhiteSpace(config.Get("EAN8TransmitCheckDigit", true))) 
          scannerUtility.SetParam_zebra(this, 1881, config.Get<bool>("EAN8TransmitCheckDigit", true) ? 1 : 0); //EAN8 D2
        else
          scannerUtility.SetParam_zebra(this, 1881, 1);
        if (!String.IsNullOrWhiteSpace(config.Get("EAN13TransmitCheckDigit", true)))
          scannerUtility.SetParam_zebra(this, 1882, config.Get<bool>("EAN13TransmitCheckDigit", true) ? 1 : 0); //EAN13 D2
        else
          scannerUtility.SetParam_zebra(this, 1882, 1);
        // This mapping has three outcomes: true writes 2, false writes 1 and blank writes 0.
        if (!String.IsNullOrWhiteSpace(config.Get("UpcATranslateToEan13", true)))
          scannerUtility.SetParam_zebra(this, 34, config.Get<bool>("UpcATranslateToEan13", true) ? 2 : 1); //UpcA enable
        else 
          scannerUtility.SetParam_zebra(this, 34, 0);
        if (!String.IsNullOrWhiteSpace(config.Get("UpcATransmitCheckDigit", true))) 
          scannerUtility.SetParam_zebra(this, 40, config.Get<bool>("UpcATransmitCheckDigit", true) ? 1 : 0); //UpcA D2
        else
          scannerUtility.SetParam_zebra(this, 40, 1);
        // No blank check here, so the value always comes from the boolean lookup.
        scannerUtility.SetParam_zebra(this, 82, config.Get<bool>("I2of5TranslateToEan13", true) ? 1 : 0); //Interleaved translate to EAN13
        if (!String.IsNullOrWhiteSpace(config.Get("I2of5TransmitCheckDigit", true)))
          scannerUtility.SetParam_zebra(this, 44, config.Get<bool>("I2of5TransmitCheckDigit", true) ? 1 : 0); //Interleaved D2
        else
          scannerUtility.SetParam_zebra(this, 44, 1);
        if (!String.IsNullOrWhiteSpace(config.Get("QrCodeEnabled", true))) 
          scannerUtility.SetParam_zebra(this, 293, config.Get<bool>("QrCodeEnabled", true) ? 1 : 0);
        else
          scannerUtility.SetParam_zebra(this, 293, 1);
        if (!String.IsNullOrWhiteSpace(config.Get("DatamatrixEnabled", true)))
          scannerUtility.SetParam_zebra(this, 292, config.Get<bool>("DatamatrixEnabled", true) ? 1 : 0);
        else
          scannerUtility.SetParam_zebra(this, 292, 1);
        if (!String.IsNullOrWhiteSpace(config.Get("CodabarEnabled", true)))
          scannerUtility.SetParam_zebra(this, 7, config.Get<bool>("CodabarEnabled", true) ? 1 : 0);
        else
          scannerUtility.SetParam_zebra(this, 7, 1);
        // The mapping is inverted: true writes 0 and false writes 1.
        if (!String.IsNullOrWhiteSpace(config.Get("CodabarTransmitStartStop", true))) 
          scannerUtility.SetParam_zebra(this, 55, config.Get<bool>("CodabarTransmitStartStop", true) ? 0 : 1);
        else
          scannerUtility.SetParam_zebra(this, 55, 1);
        scannerUtility.SetParam_zebra(this, 402, config.Get<bool>("CenterDecode", true) ? 2 : 0); //Global Center decoding
        scannerUtility.EnableScanOnRelease(this, config.Get<bool>("ScanOnRelease", true));
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Copies the "scannerconfig" section of GlobalContext.Config into an object-valued dictionary.
    /// A missing section, a null section or an error gives an empty dictionary, so SetScannerConfig
    /// never receives null.
    /// </summary>
    private IDictionary<string, object> GetScannerConfig()
    {
      IDictionary<string, object> scannerconfig = null;
      try
      {
        if (GlobalContext.Instance.Config.ContainsKey("scannerconfig"))
        {
          var sc = GlobalContext.Instance.Config["scannerconfig"];
          scannerconfig = sc?.ToDictionary(k => k.Key, k => (object)k.Value);
        }
      }
      catch { }
      return scannerconfig ?? new Dictionary<string, object>(0);
    }

    /// <summary>
    /// Nested so that it can use the private action and extra-key constants. Each matching
    /// broadcast passes the barcode text and type name to ScannerService.
    /// </summary>
    public class CaptureResultReceiver : Android.Content.BroadcastReceiver
    {
      public override void OnReceive(Context context, Intent intent)
      {
        try
        {
          if (intent.Action == ScanResultIntent)
          {
            string scanResult = intent.GetStringExtra(BarcodeDataKey);
            string barcodetype = intent.GetStringExtra(BarcodeTypeKey);
            ScannerService.Instance.InvokeScanned(scanResult, barcodetype);
          }
        }
        catch (Exception ex)
        {
          ErrorReportService.ReportException(ex);
        }
      }
    }
  }


  /// <summary>
  /// Handles two broadcasts. A data broadcast is passed on as a scan. A service-connected broadcast
  /// reads the user preferences and output configuration, changes them and writes them back, so the
  /// settings not set here keep their current values.
  /// </summary>
  public class CipherlabRS30Receiver : BroadcastReceiver
  {
    public override void OnReceive(Context context, Intent intent)
    {
      try
      {
        //Barcode data 
        if (intent.Action == "com.cipherlab.barcodebaseapi.PASS_DATA_2_APP")
        {
          string dataString = intent.GetStringExtra("Decoder_Data");
          string codeType = intent.GetStringExtra("Decoder_CodeType");
          ScannerService.Instance.InvokeScanned(dataString, codeType);
        }
        else if (intent.Action == "com.cipherlab.barcodebaseapi.SERVICE_CONNECTED")
        {
          Com.Cipherlab.Barcode.Decoderparams.UserPreference userPreference = new Com.Cipherlab.Barcode.Decoderparams.UserPreference();
          // Uses the static readerManager set in the activity's OnCreate. The receiver is only
          // registered later, in Init, so the field is already assigned when a broadcast arrives.
          CipherlabRS30StartActivity.readerManager.Get_UserPreferences(userPreference);
          // Code ID characters are turned off, keyboard emulation is turned off and the automatic
          // enter is disabled. Scans then only reach the app through the data broadcast.
          userPreference.TransmitCodeIdChar = Com.Cipherlab.Barcode.Decoder.TransmitCodeIDType.None;
          CipherlabRS30StartActivity.readerManager.Set_UserPreferences(userPreference);
          Com.Cipherlab.Barcode.Decoderparams.ReaderOutputConfiguration readerOutputConfiguration = new Com.Cipherlab.Barcode.Decoderparams.ReaderOutputConfiguration();
          CipherlabRS30StartActivity.readerManager.Get_ReaderOutputConfiguration(readerOutputConfiguration);
          readerOutputConfiguration.EnableKeyboardEmulation = Com.Cipherlab.Barcode.Decoder.KeyboardEmulationType.None;
          readerOutputConfiguration.AutoEnterChar = Com.Cipherlab.Barcode.Decoder.OutputEnterChar.None;
          readerOutputConfiguration.AutoEnterWay = Com.Cipherlab.Barcode.Decoder.OutputEnterWay.Disable;
          CipherlabRS30StartActivity.readerManager.Set_ReaderOutputConfiguration(readerOutputConfiguration);
          CipherlabRS30StartActivity.readerManager.SetActive(true);
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }
  }

  [Activity(Label = "CipherlabRS30StartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
  public class CipherlabRS30StartActivity : BxStartActivity
  {
    /// <summary>
    /// Static so that CipherlabRS30Receiver can reach the reader without holding a reference to the
    /// activity.
    /// </summary>
    public static Com.Cipherlab.Barcode.ReaderManager readerManager;
    private CipherlabRS30Receiver dataReceiver;
    private IntentFilter filter;

    /// <summary>
    /// The receiver and its filter are built once here, and Init and Release register and
    /// unregister them on each resume and pause.
    /// </summary>
    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      dataReceiver = new CipherlabRS30Receiver();
      filter = new IntentFilter();
      filter.AddAction("com.cipherlab.barcodebaseapi.SERVICE_CONNECTED");
      filter.AddAction("com.cipherlab.barcodebaseapi.PASS_DATA_2_APP");

      readerManager = Com.Cipherlab.Barcode.ReaderManager.InitInstance(this);
    }

    public override void Init()
    {
      try
      {
        RegisterReceiver(dataReceiver, filter);
        base.Init();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    protected override void OnDestroy()
    {
      try
      {
        // The reader is released before base.OnDestroy, which runs Release and unregisters the
        // receiver.
        readerManager.Release();
        base.OnDestroy();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    public override void Release()
    {
      try
      {
        UnregisterReceiver(dataReceiver);
        base.Release();
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    /// <summary>
    /// Does nothing until readerManager exists. scannerActive prevents repeated SetActive(true)
    /// calls.
    /// </summary>
    public override void Scanner_Activate()
    {
      try
      {
        if (readerManager != null && !scannerActive)
        {
          readerManager.SetActive(true);
          scannerActive = true;
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }

    public override void Scanner_Deactivate()
    {
      try
      {
        if (readerManager != null && scannerActive)
        {
          readerManager.SetActive(false);
          scannerActive = false;
        }
      }
      catch (Exception ex)
      {
        ErrorReportService.ReportException(ex);
      }
    }
  }
}
