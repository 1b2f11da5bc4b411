/*
 * Sets up the device's barcode scanner SDK for this Android start activity and passes decoded
 * barcodes to ScannerService. OnCreate stores the device serial, creates the shared static
 * ScanManager and DecodeResult, and registers ScanResultReceiver for the "device.common.USERMSG"
 * broadcast. Init switches the scanner to broadcast output with no terminator, enables decoding
 * and turns the trigger on through Scanner_Activate. Release switches output back to keyboard
 * mode. Scanner_Activate and Scanner_Deactivate check the scannerActive flag, so the trigger is
 * only toggled on a real state change, and each method hands any exception to ErrorReportService
 * instead of throwing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Views;
using Android.Webkit;
using System;
using PelleRix;
using Xamarin.Forms;
using Device.Common;
using Device.Sdk;
using System.Diagnostics;


namespace PelleRix.Droid
{
    [Activity(Label = "GalteTecPM80StartActivity",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]

    public class GalteTecPM80StartActivity : BxStartActivity
    {
        // sdk 사용 전 준비(장비에서 필요)
        public class ScanResultReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Fetches the latest decode into the shared static decodeResult and raises
            /// ScannerService's scanned event with its text and symbology name; while scanManager
            /// is null, for example after OnDestroy clears it, broadcasts are ignored.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                try
                {
                    if (scanManager != null)
                    {
                        if (intent.Action == "device.common.USERMSG")
                        {
                            // The SDK writes each decode into the same DecodeResult instance, so
                            // every broadcast reuses one object rather than allocating a new one.
                            scanManager.ADecodeGetResult(decodeResult.Recycle());
                            // A failed read carries the symbology name READ_FAIL, compared
                            // ignoring case; such scans are dropped so subscribers only receive
                            // decoded barcodes.
                            if (decodeResult.SymName != null && decodeResult.SymName.Equals("READ_FAIL", StringComparison.OrdinalIgnoreCase))
                            {
                                return;
                            }

                            string barcode = decodeResult?.ToString();
                            string barcodeType = decodeResult?.SymName;

                            ScannerService.Instance.InvokeScanned(barcode, barcodeType);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and swallowed so that a bad scan cannot throw out of the
                    // broadcast callback.
                    ErrorReportService.ReportException(ex);
                }
            }

        }

        /// <summary>
        /// Static so the nested receiver can read them directly; all instances of this activity
        /// share one manager and one result object.
        /// </summary>
        private static ScanManager scanManager;
        private static DecodeResult decodeResult;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Runs before scanner setup; a failure here is reported inside SetSerialno and does
            // not stop OnCreate.
            SetSerialno();

            //BarcodeManager 클래스 인스턴스 생성
            scanManager = new ScanManager();
            decodeResult = new DecodeResult();

            // 바코드를 스캔하면 view 에 보여주기 위한 Broadcast Receiver
            IntentFilter filter = new IntentFilter();
            filter.AddAction("device.common.USERMSG");
            // This receiver only gets scans after Init sets the result type to the user-message
            // broadcast.
            this.RegisterReceiver(new ScanResultReceiver(), filter); // view에 보여주기 위한 Broadcast Receiver
        }

        /// <summary>
        /// GalteTecPM80 단말에서 시리얼번호 설정
        /// </summary>
        public  void SetSerialno()
        {
            try
            {
                Information info = new Information();
                var serial = info.SerialNumber;
                // A blank or whitespace serial is skipped, so any previously stored device serial
                // is kept.
                if (!string.IsNullOrWhiteSpace(serial))
                {
                    DeviceInfo_Android.SetDeviceSerial(serial);
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        /// <summary>
        /// 스캔 활성
        /// </summary>
        public override void Init()
        {
            try
            {
                //BarcodeManager 클래스 인스턴스 생성
                if (scanManager == null)
                {
                    scanManager = new ScanManager();
                }

                // Broadcast output sends scans to ScanResultReceiver instead of typing them as
                // keystrokes.
                scanManager.ADecodeSetResultType(ScanConst.ResultType.DcdResultUsermsg); // use broadcast output    // 브로드캐스트 타입 = intent, 키보드 = key
                scanManager.ADecodeSetTerminator(ScanConst.Terminator.DcdTerminatorNone); // NONE_ENTER_DEFAULT
                scanManager.ADecodeSetDecodeEnable(1); // enable decode if it’s disabled 

                // Turns the trigger on only if scannerActive is still false, so calling Init again
                // does not enable it twice.
                Scanner_Activate();

                base.Init();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        /// <summary>
        /// Enables the hardware trigger, creating a ScanManager first if none exists, for example
        /// after OnDestroy has cleared it.
        /// </summary>
        private void InitScanner()
        {
            try
            {
                //BarcodeManager 클래스 인스턴스 생성
                if (scanManager == null)
                {
                    scanManager = new ScanManager();
                }
                scanManager.ADecodeSetTriggerEnable(1);
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }
        /// <summary>
        /// Counterpart of InitScanner: disables the trigger, so no scans arrive until
        /// Scanner_Activate runs again.
        /// </summary>
        private void DeinitScanner()
        {
            try
            {
                //BarcodeManager 클래스 인스턴스 생성
                if (scanManager == null)
                {
                    scanManager = new ScanManager();
                }
                scanManager.ADecodeSetTriggerEnable(0);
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
                // The receiver stays registered but ignores later broadcasts once this is null;
                // Init or Release will build a new ScanManager.
                scanManager = null;
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }


        /// <summary>
        /// 스캐너 이벤트 해제
        /// </summary>
        public override void Release()
        {
            try
            {
                //BarcodeManager 클래스 인스턴스 생성
                if (scanManager == null)
                {
                    scanManager = new ScanManager();
                }

                // Decoding and the trigger are left unchanged, and scannerActive is not reset.
                scanManager.ADecodeSetResultType(2); // use keyboard output
                scanManager.ADecodeSetTerminator(5); // NONE_ENTER_DEFAULT
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Scanner_Activate()
        {
            try
            {
                // scannerActive lives in the base class; it is set only after InitScanner returns.
                if (scannerActive == false)
                {
                    InitScanner();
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
                // Only an active scanner is switched off, so repeated calls are harmless.
                if (scannerActive == true)
                {
                    DeinitScanner();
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
