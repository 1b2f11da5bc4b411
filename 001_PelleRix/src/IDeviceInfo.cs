using System.Collections.Generic;
using Xamarin.Essentials;

namespace PelleRix
{
    /// <summary>
    /// Facts about the handheld, given by the platform head.
    /// </summary>
    public interface IDeviceInfo
    {
        string Device { get; }
        string Model { get; }
        string Version { get; }
        string Serialno { get; }
        string SWVersion { get; }
        string Firmware { get; }
        List<string> IPAddresses { get; }
        double BatteryLevel { get; }
        DevicePlatform Platform { get; }
    }
}
