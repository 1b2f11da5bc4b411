using System.Collections.Generic;

namespace PelleRix
{
    /// <summary>
    /// Per-routine settings from the downloaded profile config, and the client UI components per
    /// screen.
    /// </summary>
    public interface IConfigService
    {
        string GetSetting(string routine, string setting);
        string GetSetting(string routine, string setting, bool originalCasing);
        List<IDictionary<string, object>> GetClientUI(string screen);
    }
}
