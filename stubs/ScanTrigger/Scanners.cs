// Stand-in for the handheld's scan trigger: the launcher's `scan` pulls it, and the scanner that is
// connected (a vendor SDK stand-in, the device's broadcast, the camera) delivers the barcode through
// the listener, event or intent that the running app registered with it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScanTrigger
{
    public static class Scanners
    {
        static readonly List<Func<string, string, bool>> scanners = new List<Func<string, string, bool>>();

        /// <summary>
        /// A scanner takes a barcode and its symbology and tells whether it took the scan (a
        /// disabled scanner takes it and delivers nothing, as its trigger does nothing).
        /// </summary>
        public static void Connect(Func<string, string, bool> scanner)
        {
            lock (scanners)
            {
                if (!scanners.Contains(scanner)) scanners.Add(scanner);
            }
        }

        public static void Disconnect(Func<string, string, bool> scanner)
        {
            lock (scanners) scanners.Remove(scanner);
        }

        /// <summary>The device is switched off: no scanner is connected.</summary>
        public static void Reset()
        {
            lock (scanners) scanners.Clear();
        }

        /// <summary>The last connected scanner that takes it gets the scan; false when none does.</summary>
        public static bool Pull(string barcode, string symbology)
        {
            Func<string, string, bool>[] connected;
            lock (scanners) connected = scanners.AsEnumerable().Reverse().ToArray();
            return connected.Any(scanner => scanner(barcode, symbology));
        }
    }
}
