// Stand-in for Point Mobile's scan service (PM80, PM90): there is no JVM, so it plays the SDK's Java
// classes device.sdk.ScanManager and device.common.DecodeResult through the JNI stand-in
// (JNIEnv.Play). A pull of the scan trigger, while the trigger is enabled and the result goes out as
// a broadcast, broadcasts device.common.USERMSG; aDecodeGetResult then fills the DecodeResult that
// the app passes with the barcode (its toString) and the symbology (its symName). It also plays
// device.sdk.Information, whose serial number is the device's (the launcher's --serial).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using ScanTrigger;

namespace Android.Launcher
{
    static class PointMobileScanner
    {
        const int BroadcastOutput = 0;
        const int KeyboardOutput = 2;

        static readonly Dictionary<IntPtr, (string Barcode, string SymName)> results = new Dictionary<IntPtr, (string, string)>();
        static (string Barcode, string SymName) last;
        static int resultType;
        static bool triggerEnabled;

        /// <summary>The device starts with its trigger enabled and its results typed as keys.</summary>
        public static void Connect()
        {
            results.Clear();
            resultType = KeyboardOutput;
            triggerEnabled = true;
            JNIEnv.Play("device/sdk/ScanManager", (scanManager, member, argument) =>
            {
                switch (member)
                {
                    case "aDecodeSetResultType":
                        resultType = (int)argument;
                        break;
                    case "aDecodeSetTriggerEnable":
                        triggerEnabled = (int)argument == 1;
                        break;
                    case "aDecodeGetResult":
                        results[argument] = last;
                        break;
                }
                return null;
            });
            JNIEnv.Play("device/common/DecodeResult", (decodeResult, member, argument) =>
            {
                results.TryGetValue(decodeResult, out var result);
                switch (member)
                {
                    case "recycle":
                        results.Remove(decodeResult);
                        return decodeResult;
                    case "symName":
                        return result.SymName;
                    case "toString":
                        return result.Barcode;
                }
                return null;
            });
            JNIEnv.Play("device/sdk/Information", (information, member, argument) =>
                member == "getSerialNumber" ? Android.Host.AndroidHost.Serial : null);
            Scanners.Connect((barcode, symbology) =>
            {
                if (triggerEnabled && resultType == BroadcastOutput)
                {
                    last = (barcode, symbology);
                    Android.App.Application.Context.SendBroadcast(new Intent("device.common.USERMSG"));
                }
                return true;
            });
        }
    }
}
