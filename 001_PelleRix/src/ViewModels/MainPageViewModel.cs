/*
 * Decides at startup whether to open the menu or the login page. If BxCredentials.json exists and
 * LoadLoginModel finds BxLoginModel.json, it restores cached JSON files into GlobalContext and
 * CurrentSession and navigates to MenuPage with a "startup" parameter. Otherwise, or on any
 * exception, it navigates to LoginPage. Each loader skips a missing or blank file, which leaves
 * the previous value in place.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelleRix.ViewModels
{
    public class MainPageViewModel : BindableBase, INavigatedAware
    {
        private readonly INavigationService navigationService;
        private readonly IFileService fileService;
        
        public MainPageViewModel(
            INavigationService navigationService, 
            IFileService fileService)
        {
            this.navigationService = navigationService;
            this.fileService = fileService;
        }

        public void OnNavigatedFrom(NavigationParameters parameters)
        {
        }

        /// <summary>
        /// LoadLoginModel runs first because it is part of the gate. LoadConfig,
        /// LoadCustomBarcodes, LoadTranslations and LoadClientUIComponents have no catch of their
        /// own, so a malformed file there sends the user to LoginPage. The date and device-config
        /// loaders swallow their own errors and never block startup.
        /// </summary>
        public async void OnNavigatedTo(NavigationParameters parameters)
        {
            try
            {
                if (fileService.FileExists("BxCredentials.json") && LoadLoginModel())
                {
                    LoadConfig();
                    LoadCustomBarcodes();
                    LoadTranslations();
                    LoadClientUIComponents();
                    LoadConfigDate();
                    LoadDataDate();
                    LoadDeviceConfig();
                    var parameters2 = new NavigationParameters() { { "startup", "" } };
                    // The "startup" parameter separates this entry from the "login" parameter sent
                    // after an interactive login.
                    await navigationService.NavigateAsync("PelleRix:///MenuPage", parameters2);
                }
                else
                {
                    await navigationService.NavigateAsync("PelleRix:///LoginPage");
                }
            }
            catch (Exception)
            {
                await navigationService.NavigateAsync("PelleRix:///LoginPage");
            }
        }

        /// <summary>
        /// The config is a section-to-key-to-value map, for example config["system"]["sounds"]. The
        /// same object is also passed to SetPrintLabelShortcut.
        /// </summary>
        public void LoadConfig()
        {
            var fileName = "BxConfig.json";
            if (fileService.FileExists(fileName))
            {
                string configJson = fileService.ReadFile(fileName);
                if (string.IsNullOrWhiteSpace(configJson)) return;
                var config = JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, string>>>(configJson);
                GlobalContext.Instance.Config = config;
                CurrentSession.Instance.SetPrintLabelShortcut(config);
            }
        }

        public void LoadCustomBarcodes()
        {
            var fileName = "BxCustomBarcodes.json";
            if (fileService.FileExists(fileName))
            {
                string customBarcodes = fileService.ReadFile(fileName);
                if (!string.IsNullOrWhiteSpace(customBarcodes))
                {
                    GlobalContext.Instance.CustomBarcodes = JsonConvert.DeserializeObject<List<IDictionary<string, object>>>(customBarcodes);
                }
            }
        }

        public void LoadTranslations()
        {
            var fileName = "BxTranslations.json";
            if (fileService.FileExists(fileName))
            {
                var translationsJson = fileService.ReadFile(fileName);
                if (!string.IsNullOrWhiteSpace(translationsJson))
                {
                    // Translations are three levels of string dictionaries.
                    GlobalContext.Instance.Translations = JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, IDictionary<string, string>>>>(translationsJson);
                }
            }
        }

        public void LoadClientUIComponents()
        {
            var fileName = "BxClientUI.json";
            if (fileService.FileExists(fileName))
            {
                var clientUIJson = fileService.ReadFile(fileName);
                if (!string.IsNullOrWhiteSpace(clientUIJson))
                {
                    GlobalContext.Instance.ClientUIComponents = JsonConvert.DeserializeObject<List<IDictionary<string, object>>>(clientUIJson);
                }
            }
        }

        /// <summary>
        /// Returns true whenever the file exists, even if it is blank. In that case LoginSettings
        /// keeps its prior value before BxSID is cleared.
        /// </summary>
        public bool LoadLoginModel()
        {
            bool loginModelloaded = false;
            var fileName = "BxLoginModel.json";
            if (fileService.FileExists(fileName))
            {
                var loginModelJson = fileService.ReadFile(fileName);
                if (!string.IsNullOrWhiteSpace(loginModelJson))
                {
                    CurrentSession.Instance.LoginSettings = JsonConvert.DeserializeObject<LoginModel>(loginModelJson);
                }
                // BxSID is emptied on every load, so restored settings carry no session id from
                // the previous run.
                CurrentSession.Instance.LoginSettings.BxSID = "";
                loginModelloaded = true;
            }
            return loginModelloaded;
        }

        public void LoadConfigDate()
        {
            try
            {
                var fileName = "BxConfigDate.json";
                if (fileService.FileExists(fileName))
                {
                    var date = fileService.ReadFile(fileName);
                    if (!string.IsNullOrWhiteSpace(date))
                    {
                        // The file holds a JSON string or null, read as a nullable DateTime.
                        // LoadDataDate works the same way for BxDataDate.json.
                        GlobalContext.Instance.ConfigDate = JsonConvert.DeserializeObject<DateTime?>(date);
                    }
                }
            }
            catch
            {
                // Do nothing
            }
        }

        public void LoadDataDate()
        {
            try
            {
                var fileName = "BxDataDate.json";
                if (fileService.FileExists(fileName))
                {
                    var date = fileService.ReadFile(fileName);
                    if (!string.IsNullOrWhiteSpace(date))
                    {
                        GlobalContext.Instance.DataDate = JsonConvert.DeserializeObject<DateTime?>(date);
                    }
                }
            }
            catch
            {
                // Do nothing
            }
        }

        public void LoadDeviceConfig()
        {
            try
            {
                var fileName = "BxDeviceConfig.json";
                if (fileService.FileExists(fileName))
                {
                    var configJson = fileService.ReadFile(fileName);
                    if (string.IsNullOrWhiteSpace(configJson)) return;
                    // Device config is restored as an ObservableDictionary, unlike the plain
                    // dictionaries used for the other files.
                    var config = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(configJson);
                    GlobalContext.Instance.DeviceConfig = config;
                }
            }
            catch
            {
                // Do nothing
            }
        }
    }
}
