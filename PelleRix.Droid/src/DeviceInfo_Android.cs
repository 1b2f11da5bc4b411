/*
 * Reports Android device facts for IDeviceInfo: build identifiers, app version, IPv4 addresses,
 * battery percentage and a serial number. The serial comes from a static value pushed in by
 * SetDeviceSerial. When none was pushed, it is read from Build on versions below Android 10. Every
 * property is recomputed on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Essentials;
using ErrorReportService = PelleRix.ErrorReportService;

namespace PelleRix.Droid
{
    public class DeviceInfo_Android : IDeviceInfo
    {
        public string Device => Build.Device;

        public string Model => Build.Model;

        public string Version => Build.VERSION.Release;

        public string Serialno => GetSerialno();

        public string SWVersion => GetSWVersion();

        public string Firmware => Build.Display;

        public List<string> IPAddresses => GetIPAddresses();

        /// <summary>
        /// ChargeLevel is a fraction, so 0.42 becomes 42.
        /// </summary>
        public double BatteryLevel => Battery.ChargeLevel * 100;

        public DevicePlatform Platform => DevicePlatform.Android;


        /// <summary>
        /// Static, so a serial set by the scanner activity is seen by every DeviceInfo_Android
        /// instance.
        /// </summary>
        private static string DeviceSerial { get; set; }


        public static void SetDeviceSerial(string serial)
        {
            try
            {
                // The literal "unknown" is dropped, so it never replaces a stored serial or
                // reaches SetSerialno.
                if (serial.EqualsIgnoreCase("unknown", false))
                {
                    return;
                }

                DeviceSerial = serial;

                // Observers are notified only after the value is stored; any exception in this
                // method is silently discarded.
                GlobalContext.Instance.SetSerialno?.Invoke(serial);
            }
            catch
            {
            }
        }

        private string GetSWVersion()
        {
            try
            {
                // On failure the version is reported as an empty string rather than null.
                return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);

                return "";
            }
        }

        private string GetSerialno()
        {
            var serialNo = DeviceSerial;

            // get serial number if not set from external service already
            if (string.IsNullOrWhiteSpace(serialNo))
            {
                try
                {
                    // On API 29 and later nothing is read here, so without a pushed serial the
                    // result stays null or blank.
                    if (Android.OS.Build.VERSION.SdkInt < BuildVersionCodes.Q)
                    {
                        // prior to API level 23 serial number is available from Build.Serial without permission. 
                        // if API level is 23 or above the READ_PHONE_STATE permission is required.
                        if ((int)Android.OS.Build.VERSION.SdkInt < 23 || GlobalContext.Instance.SerialnoPermission == true)
                        {
                            // Example: API 28 with permission uses GetSerial, while API 22 uses
                            // Build.Serial with no permission check.
                            if ((int)Android.OS.Build.VERSION.SdkInt >= 26) // 26 = Android 8                                    
                            {
                                serialNo = Build.GetSerial();
                            }
                            else
                            {
                                serialNo = Build.Serial;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorReportService.ReportException(ex);
                }
            }

            return serialNo;
        }

        private List<string> GetIPAddresses()
        {
            try
            {
                // Only IPv4 addresses of the host name are kept, and any lookup error returns an
                // empty list.
                var iPAddresses = Dns.GetHostAddresses(Dns.GetHostName()).Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(x => x.ToString()).ToList();

                return iPAddresses;
            }
            catch
            {
                return new List<string>();
            }
        }
    }
}
