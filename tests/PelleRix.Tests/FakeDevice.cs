using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Navigation;

namespace PelleRix.Tests
{
    /// <summary>Navigation, main thread, dialogs and keyboard of a page under test: runs at once, records.</summary>
    internal class FakeDevice : INavigationService, IDeviceService, IDialogService, IKeyboardService
    {
        /// <summary>
        /// Both alert overloads and both warning overloads append "title: message" here, and tests
        /// compare against that exact text.
        /// </summary>
        public List<string> Alerts { get; } = new List<string>();
        /// <summary>The answer to every question.</summary>
        public bool Answer { get; set; } = true;
        /// <summary>
        /// The parameters passed to the last GoBackAsync, or null when none were passed.
        /// </summary>
        public NavigationParameters Returned { get; set; }
        public int BackCount { get; private set; }

        public List<(string Name, NavigationParameters Parameters)> Navigated { get; } = new List<(string, NavigationParameters)>();

        public Task NavigateAsync(string name, NavigationParameters parameters = null) { Navigated.Add((name, parameters)); return Task.CompletedTask; }
        public Task<bool> GoBackAsync(NavigationParameters parameters = null) { BackCount++; Returned = parameters; return Task.FromResult(true); }
        /// <summary>
        /// A fixed path, so code that reads the current route always sees MenuPage as the top.
        /// </summary>
        public string GetNavigationUriPath() => "/MenuPage";
        public string GetSerialno() => "TEST-0001";
        public Task OpenUri(Uri uri) => Task.CompletedTask;
        /// <summary>
        /// The action runs at once on the calling thread, so its effects are visible before the
        /// test's next assertion.
        /// </summary>
        public void RunOnMainThread(Action action) => action();
        public Task DisplayAlert(string title, string message, string cancelButton, bool sound = false) { Alerts.Add(title + ": " + message); return Task.CompletedTask; }
        public Task<bool> DisplayAlert(string title, string message, string acceptButton, string cancelButton, bool sound = false) { Alerts.Add(title + ": " + message); return Task.FromResult(Answer); }
        public Task DisplayWarning(string title, string message, string cancelButton, bool sound = false) => DisplayAlert(title, message, cancelButton, sound);
        public Task<bool> DisplayWarning(string title, string message, string acceptButton, string cancelButton, bool sound = false) => DisplayAlert(title, message, acceptButton, cancelButton, sound);
        public void PlayNotificationSound() { }
        public void HideKeyboard() { }
    }
}
