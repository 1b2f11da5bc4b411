using System;
using System.Collections.Generic;
using System.Linq;

namespace PelleRix
{
    /// <summary>
    /// Process-wide singleton that holds the login and the current navigation state.
    /// </summary>
    public class CurrentSession
    {
        private CurrentSession()
        {
            LoginSettings = new LoginModel();
        }

        public static CurrentSession Instance { get; } = new CurrentSession();

        public LoginModel LoginSettings { get; set; }

        public bool HardwareKeyboard { get; set; }

        public bool UsedOrderShortcut { get; set; }

        /// <summary>
        /// The current open routine, e.g. stockcount or wholesale. Used for barcodes.
        /// </summary>
        public string CurrentRoutine { get; set; }

        /// <summary>
        /// The current open screen, e.g. PickingList or SalesOrder. Used for barcodes.
        /// </summary>
        public string CurrentScreen { get; set; }

        /// <summary>
        /// The routine/screen history.
        /// </summary>
        public string NavigationStack { get; set; }

        /// <summary>
        /// Defaults to F4 until the config sets another key.
        /// </summary>
        public KeyCode PrintLabelShortcut { get; set; } = KeyCode.F4;

        /// <summary>
        /// Reads "printLabelShortcut" from the "print" section. A missing, blank or unknown key
        /// name leaves the current shortcut as it is. Parsing ignores case.
        /// </summary>
        public void SetPrintLabelShortcut(IDictionary<string, IDictionary<string, string>> config)
        {
            try
            {
                if (config.ContainsKey("print"))
                {
                    string printLabelShortcut = config["print"]?.ToDictionary(k => k.Key, k => (object)k.Value)?.Get("printLabelShortcut");
                    if (!string.IsNullOrWhiteSpace(printLabelShortcut) && Enum.TryParse(printLabelShortcut, true, out KeyCode keyCode))
                    {
                        PrintLabelShortcut = keyCode;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
