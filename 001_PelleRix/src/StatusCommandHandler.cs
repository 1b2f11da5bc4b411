/*
 * Dispatches commands from status replies to callbacks that other code assigns on a single shared
 * instance; RunCommands reads each command's name and data and invokes the matching callback.
 */
using System;
using System.Collections.Generic;

namespace PelleRix
{
    public class StatusCommandHandler
    {
        public static StatusCommandHandler Instance { get; } = new StatusCommandHandler();
        /// <summary>
        /// Each callback stays null until assigned, and null callbacks are skipped.
        /// </summary>
        public Action GetConfig { get; set; }
        public Action ReceiveData { get; set; }
        public Action<string> UpdateApp { get; set; }
        public Action<string> ShowMessage { get; set; }

        private StatusCommandHandler()
        {
        }

        /// <summary>
        /// Names are compared with EqualsIgnoreCase, unknown names are ignored, and "message" also
        /// needs non-blank data. The try surrounds the whole loop, so an exception from one command
        /// silently drops every command after it.
        /// </summary>
        public void RunCommands(List<IDictionary<string, dynamic>> commands)
        {
            try
            {
                if (commands?.Count > 0)
                {
                    foreach (var command in commands)
                    {
                        string name = command.Get("name", true, true);
                        string data = command.Get("data", true, false);

                        if (name.EqualsIgnoreCase("config", false))
                        {
                            GetConfig?.Invoke();
                        }
                        else if (name.EqualsIgnoreCase("data", false))
                        {
                            ReceiveData?.Invoke();
                        }
                        else if (name.EqualsIgnoreCase("update", false))
                        {
                            UpdateApp?.Invoke(data);
                        }
                        else if (name.EqualsIgnoreCase("message", false) && !string.IsNullOrWhiteSpace(data))
                        {
                            ShowMessage?.Invoke(data);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
