// Stand-in for Datalogic's device SDK: BarcodeManager is the stand-in device's decoder. A pull of
// the scan trigger calls OnRead on each read listener added; it reads every barcode as it is, so
// the settings that ScannerProperties edits change nothing; SYSTEM gives the device's facts.
using System;
using System.Collections.Generic;
using System.Linq;
using ScanTrigger;

namespace Com.Datalogic.Decode
{
    public interface IReadListener
    {
        void OnRead(IDecodeResult decodeResult);
    }

    public interface IDecodeResult
    {
        string Text { get; }
        BarcodeID BarcodeID { get; }
    }

    /// <summary>A symbology, named as the scan names it.</summary>
    public sealed class BarcodeID
    {
        readonly string name;

        public BarcodeID(string name) => this.name = name;

        public override string ToString() => name;
    }

    public class BarcodeManager
    {
        readonly List<IReadListener> listeners = new List<IReadListener>();

        public BarcodeManager()
        {
            Scanners.Connect(Scan);
        }

        public int AddReadListener(IReadListener listener)
        {
            if (!listeners.Contains(listener)) listeners.Add(listener);
            return 0;
        }

        public int RemoveReadListener(IReadListener listener)
        {
            listeners.Remove(listener);
            return 0;
        }

        bool Scan(string barcode, string symbology)
        {
            var result = new DecodeResult(barcode, new BarcodeID(symbology));
            foreach (var listener in listeners.ToList()) listener.OnRead(result);
            return true;
        }

        class DecodeResult : IDecodeResult
        {
            public DecodeResult(string text, BarcodeID barcodeID)
            {
                Text = text;
                BarcodeID = barcodeID;
            }

            public string Text { get; }

            public BarcodeID BarcodeID { get; }
        }
    }
}

namespace Com.Datalogic.Decode.Configuration
{
    public enum LengthControlMode { Range }

    public enum BeamMode { ReleaseScan }

    /// <summary>One setting of the decoder.</summary>
    public class Property<T>
    {
        public void Set(T value) { }
    }

    /// <summary>A property group of the decoder's settings.</summary>
    public class PropertyGroup
    {
        public Property<bool> Enable { get; } = new Property<bool>();
        public Property<bool> SendChecksum { get; } = new Property<bool>();
        public Property<bool> EnableChecksum { get; } = new Property<bool>();
        public Property<bool> ConvertToEan13 { get; } = new Property<bool>();
        public Property<bool> PicklistEnable { get; } = new Property<bool>();
        public Property<bool> TargetModeEnable { get; } = new Property<bool>();
        public Property<BeamMode> TargetMode { get; } = new Property<BeamMode>();
        public Property<LengthControlMode> LengthMode { get; } = new Property<LengthControlMode>();
        public Property<int> Length1 { get; } = new Property<int>();
        public Property<int> Length2 { get; } = new Property<int>();
        public Property<string> LabelPrefix { get; } = new Property<string>();
        public Property<string> LabelSuffix { get; } = new Property<string>();
    }

    /// <summary>An edit of the decoder's settings, which the stand-in's decoder doesn't need.</summary>
    public class ScannerProperties
    {
        ScannerProperties() { }

        public static ScannerProperties Edit(Decode.BarcodeManager manager) => new ScannerProperties();

        public int Store(Decode.BarcodeManager manager, bool save) => 0;

        public PropertyGroup KeyboardWedge { get; } = new PropertyGroup();
        public PropertyGroup Format { get; } = new PropertyGroup();
        public PropertyGroup Code128 { get; } = new PropertyGroup();
        public PropertyGroup QrCode { get; } = new PropertyGroup();
        public PropertyGroup Datamatrix { get; } = new PropertyGroup();
        public PropertyGroup UpcA { get; } = new PropertyGroup();
        public PropertyGroup Ean13 { get; } = new PropertyGroup();
        public PropertyGroup Ean8 { get; } = new PropertyGroup();
        public PropertyGroup Aztec { get; } = new PropertyGroup();
        public PropertyGroup Interleaved25 { get; } = new PropertyGroup();
        public PropertyGroup Pdf417 { get; } = new PropertyGroup();
        public PropertyGroup ScannerOptions { get; } = new PropertyGroup();
    }
}

namespace Com.Datalogic.Device.Info
{
    public static class SYSTEM
    {
        /// <summary>The device SDK's version: 1.100 (0x10064), which reads the serial number.</summary>
        public static int DeviceSdkVersionInt => 0x10064;

        public static string SerialNumber => Android.OS.Build.GetSerial();
    }
}
