/*
 * Reads settings held in GlobalContext. GetSetting finds a value by routine and setting name, both
 * lowered, and returns it lowered unless originalCasing is true; GetClientUI picks the UI
 * component entries for one screen. A failed lookup gives an empty result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelleRix
{
    public class ConfigService : IConfigService
    {
        public string GetSetting(string routine, string setting)
        {
            return GetSetting(routine, setting, false);
        }

        public string GetSetting(string routine, string setting, bool originalCasing)
        {
            // These run before the try, so a null routine or setting throws to the caller.
            routine = routine.ToLower();
            setting = setting.ToLower();

            string returnVal = ""; // Default value

            try
            {
                // ContainsKey gets the lowered routine, so a routine key stored with capitals is
                // found only if the dictionary's comparer ignores case.
                if (GlobalContext.Instance.Config.ContainsKey(routine))
                {
                    // A missing setting yields the default pair, whose null Value becomes "" at
                    // the return.
                    returnVal = GlobalContext.Instance.Config[routine].FirstOrDefault(kvp => kvp.Key?.ToLower() == setting).Value;
                    if (originalCasing == false)
                    {
                        returnVal = returnVal?.ToLower();
                    }
                }
            }
            catch (Exception)
            {
            }

            return returnVal ?? "";
        }

        public List<IDictionary<string, object>> GetClientUI(string screen)
        {
            var returnValue = new List<IDictionary<string, object>>();
            
            try
            {
                // Screen names match ignoring case; if anything throws, the empty list made above
                // is returned.
                returnValue = GlobalContext.Instance.ClientUIComponents.Where(c => string.Equals(c.Get("screen"), screen, StringComparison.OrdinalIgnoreCase))?.ToList();
            }
            catch
            {
            }

            return returnValue;
        }
    }
}
