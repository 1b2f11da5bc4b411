// Stand-in for Prism.Forms' navigation (Prism 7.0 API, which takes the concrete
// NavigationParameters). PageNavigationService keeps the application's stack of pages itself and
// shows its top page as Application.MainPage, so navigation needs no platform renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(Ioc.IContainerRegistry containerRegistry);
    }
}

namespace Prism.Navigation
{
    public enum NavigationMode { Back, New }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(NavigationParameters parameters);
        void OnNavigatedTo(NavigationParameters parameters);
    }

    public interface INavigatingAware
    {
        void OnNavigatingTo(NavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware, INavigatingAware { }

    public interface IConfirmNavigation
    {
        bool CanNavigate(NavigationParameters parameters);
    }

    public interface INavigationService
    {
        /// <summary>"X" or "X/Y" are pushed on the stack; "/X" or "PelleRix:///X" start a new one.</summary>
        Task NavigateAsync(string name, NavigationParameters parameters = null);
        /// <summary>Pops the top page; false when it is the only one or it refuses to be left.</summary>
        Task<bool> GoBackAsync(NavigationParameters parameters = null);
        /// <summary>The stack as a path of the names navigated with, for example "/MenuPage/OrderPage".</summary>
        string GetNavigationUriPath();
    }

    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        readonly List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();

        internal NavigationMode NavigationMode { get; set; }

        /// <summary>Prism has this as an extension method; 001 also calls it where only the
        /// qualified name of NavigationParameters is in scope.</summary>
        public NavigationMode GetNavigationMode() => NavigationMode;

        public object this[string key] => entries.FirstOrDefault(e => e.Key == key).Value;

        public void Add(string key, object value) => entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => entries.Any(e => e.Key == key);

        public T GetValue<T>(string key) => TryGetValue(key, out T value) ? value : default;

        /// <summary>False when the key is missing or its value doesn't convert to T.</summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            value = default;
            if (!ContainsKey(key)) return false;
            var stored = this[key];
            if (stored is T typed) { value = typed; return true; }
            if (stored == null) return default(T) == null;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                value = (T)(type.IsEnum ? Enum.Parse(type, stored.ToString()) : Convert.ChangeType(stored, type));
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is ArgumentException || e is OverflowException)
            {
                return false;
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// One stack of pages per application, as Prism's modal navigation has: a page pushes on top of
    /// it and going back pops its top, whichever page's view model asks.
    /// </summary>
    public class PageNavigationService : INavigationService
    {
        readonly Application application;
        readonly Func<string, Page> createPage;
        readonly List<KeyValuePair<string, Page>> stack = new List<KeyValuePair<string, Page>>();

        /// <param name="createPage">Makes the page registered for navigation under a name.</param>
        public PageNavigationService(Application application, Func<string, Page> createPage)
        {
            this.application = application;
            this.createPage = createPage;
        }

        /// <summary>As Prism's, a failure (an unknown name, a view model that can't be resolved)
        /// faults the returned task.</summary>
        public Task NavigateAsync(string name, NavigationParameters parameters = null) => Run(() => Navigate(name, parameters));

        public Task<bool> GoBackAsync(NavigationParameters parameters = null) => Run(() => GoBack(parameters));

        static Task<T> Run<T>(Func<T> navigation)
        {
            try
            {
                return Task.FromResult(navigation());
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        bool Navigate(string name, NavigationParameters parameters)
        {
            parameters = parameters ?? new NavigationParameters();
            parameters.NavigationMode = NavigationMode.New;
            var scheme = name.IndexOf("://", StringComparison.Ordinal);
            var path = scheme < 0 ? name : name.Substring(scheme + 3);
            var current = stack.LastOrDefault().Value;
            if (current != null && !CanNavigate(current, parameters)) return false;
            var pages = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(segment => new KeyValuePair<string, Page>(segment, createPage(segment))).ToList();
            foreach (var page in pages) Notify<INavigatingAware>(page.Value, aware => aware.OnNavigatingTo(parameters));
            if (path.StartsWith("/")) stack.Clear();
            stack.AddRange(pages);
            application.MainPage = stack.Last().Value;
            if (current != null) Notify<INavigatedAware>(current, aware => aware.OnNavigatedFrom(parameters));
            foreach (var page in pages) Notify<INavigatedAware>(page.Value, aware => aware.OnNavigatedTo(parameters));
            return true;
        }

        bool GoBack(NavigationParameters parameters)
        {
            parameters = parameters ?? new NavigationParameters();
            parameters.NavigationMode = NavigationMode.Back;
            if (stack.Count < 2) return false;
            var current = stack.Last().Value;
            var previous = stack[stack.Count - 2].Value;
            if (!CanNavigate(current, parameters)) return false;
            Notify<INavigatingAware>(previous, aware => aware.OnNavigatingTo(parameters));
            stack.RemoveAt(stack.Count - 1);
            application.MainPage = previous;
            Notify<INavigatedAware>(current, aware => aware.OnNavigatedFrom(parameters));
            Notify<INavigatedAware>(previous, aware => aware.OnNavigatedTo(parameters));
            return true;
        }

        public string GetNavigationUriPath() => string.Concat(stack.Select(page => "/" + page.Key));

        static bool CanNavigate(Page page, NavigationParameters parameters) =>
            (!(page is IConfirmNavigation pageConfirms) || pageConfirms.CanNavigate(parameters)) &&
            (!(page.BindingContext is IConfirmNavigation viewModelConfirms) || viewModelConfirms.CanNavigate(parameters));

        /// <summary>Calls the page, then its view model, where they implement TAware.</summary>
        static void Notify<TAware>(Page page, Action<TAware> call) where TAware : class
        {
            if (page is TAware pageAware) call(pageAware);
            if (page.BindingContext is TAware viewModelAware) call(viewModelAware);
        }
    }
}
