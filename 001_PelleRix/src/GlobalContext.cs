using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelleRix
{
    /// <summary>
    /// Process-wide state shared by the app and its platform head: the downloaded profile config,
    /// translations, custom barcodes and client UI, the device config, and the slots through
    /// which one part calls another.
    /// </summary>
    public class GlobalContext
    {
        private const string DeviceConfigFile = "BxDeviceConfig.json";

        private GlobalContext()
        {
        }

        public static GlobalContext Instance { get; } = new GlobalContext();

        /// <summary>
        /// Where BxDeviceConfig.json is written; set when the app starts.
        /// </summary>
        public IFileService FileService { get; set; }

        private IDictionary<string, IDictionary<string, string>> config = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Sections by routine name, matched without regard to case whether the config was
        /// downloaded or read back from BxConfig.json. Setting it tells ConfigChanged.
        /// </summary>
        public IDictionary<string, IDictionary<string, string>> Config
        {
            get => config;
            set
            {
                config = new Dictionary<string, IDictionary<string, string>>(value ?? new Dictionary<string, IDictionary<string, string>>(), StringComparer.OrdinalIgnoreCase);
                ConfigChanged?.Invoke(config);
            }
        }

        public Action<IDictionary<string, IDictionary<string, string>>> ConfigChanged { get; set; }

        public IDictionary<string, IDictionary<string, IDictionary<string, string>>> Translations { get; set; }
        public List<IDictionary<string, object>> CustomBarcodes { get; set; } = new List<IDictionary<string, object>>();
        public List<IDictionary<string, object>> ClientUIComponents { get; set; } = new List<IDictionary<string, object>>();
        public DateTime? ConfigDate { get; set; }
        public DateTime? DataDate { get; set; }
        public bool OfflinePicking { get; set; }

        /// <summary>
        /// Values chosen on this device (#BXSetDeviceConfig or the device-config comboboxes); they
        /// go onto the orders sent and are kept in BxDeviceConfig.json.
        /// </summary>
        public ObservableDictionary<string, object> DeviceConfig { get; set; } = new ObservableDictionary<string, object>();

        public void SetDeviceConfig(string key, object value)
        {
            DeviceConfig[key] = value;
            FileService?.WriteFile(DeviceConfigFile, JsonConvert.SerializeObject(DeviceConfig));
        }

        public void ClearDeviceConfig()
        {
            DeviceConfig.Clear();
            if (FileService?.FileExists(DeviceConfigFile) == true)
            {
                FileService.DeleteFile(DeviceConfigFile);
            }
        }

        public Action<int> StartStatusTimerAction { get; set; }
        public Action SendStatus { get; set; }
        public Action UpdateApp { get; set; }
        /// <summary>The profile setting employees:SelectEmployeeAfterScreenLock: the employee is chosen again after the screen is unlocked.</summary>
        public bool SelectEmployeeAfterScreenLock => new ConfigService().GetSetting("employees", "SelectEmployeeAfterScreenLock") == "true";
        /// <summary>True when employees:Timeout names minutes and the last user activity is older than that.</summary>
        public bool EmployeeTimedOut => Int32.TryParse(new ConfigService().GetSetting("employees", "Timeout"), out int minutes) && minutes > 0 && (DateTime.Now - LastActivityDate).TotalMinutes > minutes;
        public DateTime LastActivityDate { get; set; } = DateTime.Now;

        public Action<string> SetSerialno { get; set; }
        public Action<string> SetSerialnoWarning { get; set; }
        public Action SerialnoPermissionGranted { get; set; }

        private bool serialnoPermission;
        /// <summary>
        /// Set by the platform when the phone-state permission is granted; the page that waits
        /// for it hears of it through SerialnoPermissionGranted.
        /// </summary>
        public bool SerialnoPermission
        {
            get => serialnoPermission;
            set
            {
                serialnoPermission = value;
                if (value)
                {
                    SerialnoPermissionGranted?.Invoke();
                }
            }
        }
    }
}
