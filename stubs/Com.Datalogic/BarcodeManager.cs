// Stand-in for Datalogic's device SDK: BarcodeManager is the stand-in device's decoder. A pull of
// the scan trigger calls OnRead on each read listener added; ScannerProperties edits and stores the
// decoder's settings; SYSTEM gives the device's facts.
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

        internal Dictionary<string, object> Settings { get; } = new Dictionary<string, object>();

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
    public enum LengthControlMode { None, OneFixed, TwoFixed, Range }

    public enum BeamMode { TriggerOn, ReleaseScan }

    /// <summary>One setting of the decoder, named by its group and property.</summary>
    public class Property<T>
    {
        readonly Dictionary<string, object> values;
        readonly string name;

        internal Property(Dictionary<string, object> values, string name)
        {
            this.values = values;
            this.name = name;
        }

        public T Get() => values.TryGetValue(name, out var value) ? (T)value : default;

        public void Set(T value) => values[name] = value;
    }

    /// <summary>A property group: its properties are made on first use.</summary>
    public class PropertyGroup
    {
        readonly Dictionary<string, object> values;
        readonly string group;

        internal PropertyGroup(Dictionary<string, object> values, string group)
        {
            this.values = values;
            this.group = group;
        }

        public Property<bool> Enable => Bool(nameof(Enable));
        public Property<bool> SendChecksum => Bool(nameof(SendChecksum));
        public Property<bool> EnableChecksum => Bool(nameof(EnableChecksum));
        public Property<bool> ConvertToEan13 => Bool(nameof(ConvertToEan13));
        public Property<bool> PicklistEnable => Bool(nameof(PicklistEnable));
        public Property<bool> TargetModeEnable => Bool(nameof(TargetModeEnable));
        public Property<BeamMode> TargetMode => new Property<BeamMode>(values, group + "." + nameof(TargetMode));
        public Property<LengthControlMode> LengthMode => new Property<LengthControlMode>(values, group + "." + nameof(LengthMode));
        public Property<int> Length1 => new Property<int>(values, group + "." + nameof(Length1));
        public Property<int> Length2 => new Property<int>(values, group + "." + nameof(Length2));
        public Property<string> LabelPrefix => new Property<string>(values, group + "." + nameof(LabelPrefix));
        public Property<string> LabelSuffix => new Property<string>(values, group + "." + nameof(LabelSuffix));

        Property<bool> Bool(string name) => new Property<bool>(values, group + "." + name);
    }

    /// <summary>An edit of the decoder's settings, written back by Store.</summary>
    public class ScannerProperties
    {
        readonly Dictionary<string, object> values;

        ScannerProperties(Dictionary<string, object> values) => this.values = values;

        public static ScannerProperties Edit(Decode.BarcodeManager manager) =>
            new ScannerProperties(new Dictionary<string, object>(manager.Settings));

        public int Store(Decode.BarcodeManager manager, bool save)
        {
            foreach (var value in values) manager.Settings[value.Key] = value.Value;
            return 0;
        }

        public PropertyGroup KeyboardWedge => Group(nameof(KeyboardWedge));
        public PropertyGroup Format => Group(nameof(Format));
        public PropertyGroup Code128 => Group(nameof(Code128));
        public PropertyGroup QrCode => Group(nameof(QrCode));
        public PropertyGroup Datamatrix => Group(nameof(Datamatrix));
        public PropertyGroup UpcA => Group(nameof(UpcA));
        public PropertyGroup Ean13 => Group(nameof(Ean13));
        public PropertyGroup Ean8 => Group(nameof(Ean8));
        public PropertyGroup Aztec => Group(nameof(Aztec));
        public PropertyGroup Interleaved25 => Group(nameof(Interleaved25));
        public PropertyGroup Pdf417 => Group(nameof(Pdf417));
        public PropertyGroup ScannerOptions => Group(nameof(ScannerOptions));

        PropertyGroup Group(string name) => new PropertyGroup(values, name);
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
