// Stand-in for the handheld and its launcher: sets the device's values from its model, starts the
// app's [Activity(MainLauncher = true)] class and runs the main Looper on its own thread, the main
// thread. Each command (page, set, tap, longpress, select, scan, key, answer, back, lock, unlock)
// runs there (while a dialog is in front, only page, scan, answer, back, key Back, lock and unlock);
// once the app is idle it answers the screen: the page, its view model's values, lists and
// commands, any dialog and toasts.
// Tests start it in-process: new Launcher(model, dataFolder, baseUrl), Send(command), Screen.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;
using Prism.Unity;
using ScanTrigger;
using Xamarin.Forms;

namespace Android.Launcher
{
    public sealed class Launcher : IDisposable
    {
        const int IdleTimeoutMillis = 20000;
        // A person's pace: the app drops a tap or key that comes within 300 ms of the last one, or
        // of a command's creation (BxCommand, LastKeyDown), and reading the screen creates them.
        const int PaceMillis = 350;

        readonly BlockingCollection<(string Line, TaskCompletionSource<string> Screen)> commands = new BlockingCollection<(string, TaskCompletionSource<string>)>();
        readonly LooperSynchronizationContext context = new LooperSynchronizationContext();
        readonly List<string> errors = new List<string>();
        readonly Thread mainThread;
        readonly string model;
        readonly string serial;
        readonly IDictionary<string, string> hosts;

        /// <param name="dataFolder">The app's files (its Personal folder).</param>
        /// <param name="baseUrl">The backend (BX_API_URL); null keeps the environment's.</param>
        /// <param name="serial">The device's serial number; null leaves it unknown.</param>
        /// <param name="hosts">The device's name lookup: host to base address (e.g. http://127.0.0.1:5080).</param>
        public Launcher(string model, string dataFolder, string baseUrl, string serial = null, IDictionary<string, string> hosts = null)
        {
            this.model = model;
            this.serial = serial;
            this.hosts = hosts ?? new Dictionary<string, string>();
            System.IO.Directory.CreateDirectory(dataFolder);
            System.Environment.SetEnvironmentVariable("HOME", dataFolder);
            // .NET on Linux finds the Personal folder at XDG_DOCUMENTS_DIR (HOME/Documents, "" when
            // that is missing, which put the app's files in the working folder).
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", dataFolder);
            if (baseUrl != null) System.Environment.SetEnvironmentVariable("BX_API_URL", baseUrl);
            var started = new TaskCompletionSource<string>();
            mainThread = new Thread(() => Run(started)) { Name = "main", IsBackground = true };
            mainThread.Start();
            Screen = Wait(started.Task);
        }

        /// <summary>The screen as the last command left it.</summary>
        public string Screen { get; private set; }

        /// <summary>Runs one command line and answers the screen once the app is idle.</summary>
        public string Send(string line)
        {
            var screen = new TaskCompletionSource<string>();
            commands.Add((line, screen));
            return Screen = Wait(screen.Task);
        }

        public void Dispose()
        {
            if (!mainThread.IsAlive) return;
            Send("quit");
            mainThread.Join(IdleTimeoutMillis);
        }

        static string Wait(Task<string> screen) =>
            screen.Wait(3 * IdleTimeoutMillis) ? screen.Result : throw new TimeoutException("The launcher's main thread does not answer.");

        void Run(TaskCompletionSource<string> started)
        {
            SynchronizationContext.SetSynchronizationContext(context);
            Try(Start);
            started.SetResult(WaitIdle());
            while (true)
            {
                if (!commands.TryTake(out var command))
                {
                    Pump(20);
                    continue;
                }
                if (command.Line.Trim() == "quit")
                {
                    Try(() => { foreach (var activity in AndroidHost.Activities.Reverse()) AndroidHost.Destroy(activity); });
                    command.Screen.SetResult("");
                    return;
                }
                Try(() => Execute(command.Line.Trim()));
                command.Screen.SetResult(WaitIdle());
            }
        }

        /// <summary>A device of the model, switched on: the launcher icon starts the app.</summary>
        void Start()
        {
            foreach (var activity in AndroidHost.Activities.Reverse()) AndroidHost.Destroy(activity);
            AndroidHost.TakeToasts();
            Scanners.Reset();
            AndroidHost.Model = model;
            AndroidHost.Device = model.Replace(" ", "").ToLowerInvariant();
            AndroidHost.Serial = serial ?? "unknown";
            SystemProperties.Connect(serial);
            AndroidHost.Hosts.Clear();
            foreach (var host in hosts) AndroidHost.Hosts[host.Key] = host.Value;
            var manifest = XDocument.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            AndroidHost.PackageName = (string)manifest.Attribute("package");
            AndroidHost.VersionName = (string)manifest.Attribute(android + "versionName");
            AndroidHost.SystemFeatures.Add(PackageManager.FeatureCamera);
            DeviceScanner.Connect(model);
            var mainLauncher = typeof(PelleRix.Droid.MainActivity).Assembly.GetTypes()
                .Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            AndroidHost.Launch(mainLauncher);
        }

        void Execute(string line)
        {
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var verb = words.Length > 0 ? words[0] : "";
            var rest = words.Length > 1 ? words[1].Trim() : "";
            // back is the device's Back button: the key Back.
            if (verb == "back") (verb, rest) = ("key", "Back");
            var (name, value) = SplitFirst(rest);
            if (verb is "set" or "key") Thread.Sleep(PaceMillis);
            // A dialog in front takes every touch and key until one of its buttons is pressed; Back reaches it.
            if (AndroidHost.DialogShown && (verb is "set" or "tap" or "longpress" or "select" || verb == "key" && KeyNamed(rest) != Keycode.Back))
            {
                errors.Add($"the dialog \"{AndroidHost.DialogTitle}: {AndroidHost.DialogMessage}\" is in front: {verb} reaches only its buttons (answer <button text>) or back");
                return;
            }
            // With no activity running (the app closed), nothing of the app is on the screen to touch.
            if (AndroidHost.Current == null && verb is "set" or "tap" or "longpress" or "select")
            {
                errors.Add("no activity is running");
                return;
            }
            switch (verb)
            {
                case "page":
                    break;
                case "set":
                    Interact();
                    Set(name, value);
                    break;
                case "tap":
                    Interact();
                    Tap(name, value);
                    break;
                case "scan":
                    Scan(name, value);
                    break;
                case "key":
                    Key(KeyNamed(rest));
                    break;
                case "longpress":
                    Interact();
                    TapElement(rest, 600);
                    break;
                case "select":
                    Interact();
                    Select(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                    break;
                case "answer":
                    Interact();
                    if (!AndroidHost.PressDialogButton(rest)) errors.Add($"no dialog button '{rest}'");
                    break;
                case "lock":
                    AndroidHost.Pause(AndroidHost.Current ?? throw new InvalidOperationException("no activity is running"));
                    break;
                case "unlock":
                    AndroidHost.Resume(AndroidHost.Current ?? throw new InvalidOperationException("no activity is running"));
                    break;
                default:
                    errors.Add($"unknown command '{verb}': page | set <Property> <value> | tap <Command> [parameter] | longpress <text> | select <List>[i] ... | scan <barcode> [symbology] | key <KeyCode> | answer <button text> | back | lock | unlock | quit");
                    break;
            }
        }

        static (string, string) SplitFirst(string text)
        {
            var parts = text.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            return (parts.Length > 0 ? parts[0] : "", parts.Length > 1 ? parts[1] : null);
        }

        static Page CurrentPage => AndroidHost.Current == null ? null : Xamarin.Forms.Application.Current?.MainPage;

        static object ViewModel => CurrentPage?.BindingContext;

        /// <summary>A touch or key reaches the activity in front first.</summary>
        static void Interact() => AndroidHost.Current?.OnUserInteraction();

        /// <summary>
        /// Types into the entry or search bar whose text is bound to the property as a finger and
        /// the keyboard do: a touch focuses its native field, the text goes in, and Enter completes
        /// it. Without one, the view model's property is set.
        /// </summary>
        void Set(string property, string value)
        {
            value ??= "";
            var field = Descendants(CurrentPage).OfType<InputView>().FirstOrDefault(view =>
                (view is Entry || view is SearchBar) && BindingPath(view, InputView.TextProperty) == property && view.IsEnabled && view.IsVisible);
            if (field != null)
            {
                var editText = EditText(Xamarin.Forms.Platform.Android.Platform.GetRenderer(field)?.View)
                    ?? throw new InvalidOperationException($"the field bound to '{property}' has no native view");
                if (!editText.RequestFocus()) throw new InvalidOperationException($"the field bound to '{property}' takes no focus");
                Pump(0);
                editText.Text = value;
                editText.SetSelection(value.Length, value.Length);
                Pump(0);
                AndroidHost.PressKey(Keycode.Enter);
            }
            else
            {
                var info = ViewModel?.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (info?.CanWrite != true) throw new ArgumentException($"no entry or property '{property}'");
                info.SetValue(ViewModel, Convert(value, info.PropertyType));
            }
        }

        /// <summary>The text field of a native view: the view itself or the one it holds.</summary>
        static Widget.EditText EditText(Views.View view) =>
            view as Widget.EditText ?? (view is ViewGroup group
                ? Enumerable.Range(0, group.ChildCount).Select(i => EditText(group.GetChildAt(i))).FirstOrDefault(editText => editText != null)
                : null);

        internal static string BindingPath(BindableObject view, BindableProperty property)
        {
            var bindingContext = typeof(BindableObject).GetMethod("GetContext", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { property });
            var binding = bindingContext?.GetType().GetField("Binding")?.GetValue(bindingContext) as Binding;
            return binding?.Path;
        }

        static IEnumerable<Element> Descendants(Element element) =>
            element == null ? Enumerable.Empty<Element>() :
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

        /// <summary>The parameter is text, or an item of a list: Lines[2] is the third of Lines.</summary>
        void Tap(string name, string parameter)
        {
            var command = Members(ViewModel).FirstOrDefault(member => member.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && member.Value is ICommand).Value as ICommand;
            if (command == null)
            {
                TapElement(parameter == null ? name : name + " " + parameter);
                return;
            }
            object argument = parameter;
            var item = parameter == null ? null : System.Text.RegularExpressions.Regex.Match(parameter, @"^(\w+)\[(\d+)\]$");
            if (item?.Success == true)
            {
                var list = Members(ViewModel).First(member => member.Name == item.Groups[1].Value).Value as IEnumerable;
                argument = list.Cast<object>().ElementAt(int.Parse(item.Groups[2].Value));
            }
            else if (parameter != null)
            {
                var type = command.GetType();
                while (type != null && !type.IsGenericType) type = type.BaseType;
                if (type != null) argument = Convert(parameter, type.GetGenericArguments()[0]);
            }
            if (!command.CanExecute(argument)) throw new InvalidOperationException($"{name} can't be executed now");
            Thread.Sleep(PaceMillis);
            command.Execute(argument);
        }

        /// <summary>
        /// A finger on the visible element that shows the text (a menu tile, a toolbar item, an icon
        /// label, a button): its TapGestureRecognizer raises the tap as the control registered it,
        /// a button is clicked.
        /// </summary>
        void TapElement(string text, int holdMillis = 0)
        {
            // Of two showing the text the finger meets the one drawn last, on top (a dialog's OK over the toolbar's).
            var view = Tappables().LastOrDefault(tappable => tappable.Text.Equals(text, StringComparison.OrdinalIgnoreCase)).View
                ?? throw new ArgumentException($"no command or tappable text '{text}'");
            Thread.Sleep(PaceMillis);
            foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) recognizer.SendTapped(view);
            if (view is Button button) ((IButtonController)button).SendClicked();
            if (view is Switch toggle) toggle.IsToggled = !toggle.IsToggled;
            if (view is Frame) Touch(Xamarin.Forms.Platform.Android.Platform.GetRenderer(view).View, holdMillis);
        }

        /// <summary>
        /// A finger on a native view (a frame's renderer): down, held while the app runs for
        /// holdMillis, and up; the view's gesture detector tells a tap from a long press.
        /// </summary>
        void Touch(Views.View native, int holdMillis)
        {
            native.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0));
            Pump(holdMillis);
            native.DispatchTouchEvent(MotionEvent.Obtain(0, holdMillis, MotionEventActions.Up, 0, 0, 0));
        }

        static IEnumerable<(string Text, Xamarin.Forms.View View)> Tappables() =>
            VisibleDescendants(CurrentPage).OfType<Xamarin.Forms.View>().Where(view => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() || view is Button || view is Switch
                    || view is Frame && Xamarin.Forms.Platform.Android.Platform.GetRenderer(view) != null)
                .Select(view => (Shown(view), view))
                .Where(tappable => !string.IsNullOrEmpty(tappable.Item1));

        /// <summary>
        /// The text the element shows; an empty one (a combobox with nothing chosen yet) goes by the
        /// caption just before it, an icon that shows no text (the + button of an order menu) by
        /// its icon's name.
        /// </summary>
        static string Shown(Xamarin.Forms.View view) => new[] { view.GetType().GetProperty("Text")?.GetValue(view) as string }
            .Concat(VisibleDescendants(view).OfType<Label>().Select(label => label.Text))
            .Append(view.Parent is Layout<Xamarin.Forms.View> parent && parent.Children.IndexOf(view) is var index && index > 0 && parent.Children[index - 1] is Label caption ? caption.Text : null)
            .Append(view.GetType().GetProperty("Icon")?.GetValue(view) as string)
            .FirstOrDefault(text => !string.IsNullOrEmpty(text));

        internal static IEnumerable<Element> VisibleDescendants(Element element) =>
            element == null || element is VisualElement { IsVisible: false } ? Enumerable.Empty<Element>() :
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(VisibleDescendants));

        static object Convert(string value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object)) return value;
            if (type.IsEnum) return Enum.Parse(type, value, true);
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The scanner that the device has takes the scan. A phone has only its camera: Volume-Down
        /// opens it in the app, and it sees the barcode.
        /// </summary>
        void Scan(string barcode, string symbology)
        {
            if (Scanners.Pull(barcode, symbology ?? "")) return;
            Key(Keycode.VolumeDown);
            Pump(0);
            if (!Scanners.Pull(barcode, symbology ?? "")) errors.Add("no scanner took the scan");
        }

        /// <summary>
        /// A key by its Android key code or name: the names of the app's KeyCode (F1 to F12, Num0,
        /// letters, ...) as well as those the Android stand-in names.
        /// </summary>
        static Keycode KeyNamed(string name)
        {
            return Enum.TryParse(name, true, out Keycode code) ? code : (Keycode)(int)Enum.Parse<PelleRix.KeyEventHandler.KeyCode>(name, true);
        }

        /// <summary>
        /// A finger on rows of the visible list bound to a view model's list: "Lines[0] Lines[2]"
        /// taps the first and third rows of the list showing Lines. In a multi-select list a tap
        /// selects a row, or unselects it if it was selected; in a single-select list it selects it.
        /// The row's own TapGestureRecognizer (its template's) sees the finger too.
        /// </summary>
        static void Select(IEnumerable<string> rows)
        {
            foreach (var row in rows)
            {
                var match = System.Text.RegularExpressions.Regex.Match(row, @"^(\w+)\[(\d+)\]$");
                if (!match.Success) throw new ArgumentException($"'{row}' is no row: select Lines[0] Lines[2]");
                var view = VisibleDescendants(CurrentPage).OfType<SelectableItemsView>()
                    .FirstOrDefault(list => BindingPath(list, ItemsView.ItemsSourceProperty) == match.Groups[1].Value)
                    ?? throw new ArgumentException($"no list showing {match.Groups[1].Value}");
                var item = view.ItemsSource.Cast<object>().ElementAt(int.Parse(match.Groups[2].Value));
                Thread.Sleep(PaceMillis);
                if (view.SelectionMode != SelectionMode.Multiple) view.SelectedItem = item;
                else if (view.SelectedItems.Contains(item)) view.SelectedItems.Remove(item);
                else view.SelectedItems.Add(item);
                if (DrawnRows.Draw(view.ItemTemplate, item, view) is Xamarin.Forms.View drawn)
                    foreach (var recognizer in drawn.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) recognizer.SendTapped(drawn);
            }
        }

        /// <summary>A key press: the focused field sees it before the activity in front.</summary>
        static void Key(Keycode code) => AndroidHost.PressKey(code);

        int Pump(int waitMillis)
        {
            try
            {
                return AndroidHost.RunPending(waitMillis);
            }
            catch (Exception e)
            {
                errors.Add("crash: " + e);
                return 1;
            }
        }

        void Try(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                errors.Add((e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }

        /// <summary>
        /// Runs the main Looper until no work is due, no async work of the app is pending (unless it
        /// waits for the user's answer) and the view model is not busy (IsBusy, or IsLoading: its
        /// spinner); then answers the screen.
        /// </summary>
        string WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(IdleTimeoutMillis);
            int quiet = 0;
            while (quiet < 2 && DateTime.UtcNow < deadline)
            {
                bool ran = Pump(50) > 0;
                bool waitsForUser = AndroidHost.DialogShown;
                bool busy = context.Operations > 0 || Members(ViewModel).Any(member => (member.Name == "IsBusy" || member.Name == "IsLoading") && member.Value is true);
                quiet = !ran && (waitsForUser || !busy) ? quiet + 1 : 0;
            }
            if (quiet < 2) errors.Add($"still busy after {IdleTimeoutMillis / 1000} s");
            return Render();
        }

        static IEnumerable<(string Name, object Value)> Members(object viewModel)
        {
            if (viewModel == null) yield break;
            foreach (var property in viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).OrderBy(p => p.Name))
            {
                object value;
                try
                {
                    value = property.GetValue(viewModel);
                }
                catch
                {
                    continue;
                }
                yield return (property.Name, value);
            }
        }

        string Render()
        {
            var screen = new StringBuilder();
            var activity = AndroidHost.Current;
            var page = CurrentPage;
            var path = (Xamarin.Forms.Application.Current as PrismApplication)?.NavigationService.GetNavigationUriPath();
            screen.AppendLine(page == null ? "page: (none: no activity runs)" : $"page: {page.GetType().Name} {path} ({activity.GetType().Name}) {page.Title}".TrimEnd());
            var lists = new StringBuilder();
            var commandNames = new List<string>();
            foreach (var (name, value) in Members(page?.BindingContext))
            {
                if (value is ICommand command)
                    commandNames.Add(name + (CanExecute(command) ? "" : " (disabled)"));
                else if (IsSimple(value))
                    screen.AppendLine($"  {name} = {value}");
                else if (value is IEnumerable items && !(value is string))
                {
                    var all = items.Cast<object>().ToList();
                    if (all.Count == 0) continue;
                    if (value is IDictionary dictionary)
                    {
                        screen.AppendLine($"  {name} = {Describe(value)}");
                        continue;
                    }
                    lists.AppendLine($"  {name} ({all.Count}):");
                    foreach (var (item, i) in all.Take(20).Select((item, i) => (item, i)))
                        lists.AppendLine($"    [{i}] {Describe(item)}");
                }
            }
            screen.Append(lists);
            screen.Append(DrawnRows.Print(page));
            if (commandNames.Count > 0) screen.AppendLine("  commands: " + string.Join(", ", commandNames));
            var texts = Tappables().Select(tappable => tappable.Text).Distinct().ToList();
            if (texts.Count > 0) screen.AppendLine("  tappable: " + string.Join(" | ", texts));
            var focused = activity?.CurrentFocus;
            if (focused != null) screen.AppendLine("  focus: " + Descendants(page).OfType<InputView>().Select(view => BindingPath(view, InputView.TextProperty) is string path
                && EditText(Xamarin.Forms.Platform.Android.Platform.GetRenderer(view)?.View) == focused ? path : null).FirstOrDefault(path => path != null));
            if (AndroidHost.DialogShown)
                screen.AppendLine($"dialog: {AndroidHost.DialogTitle}: {AndroidHost.DialogMessage} [{string.Join("] [", AndroidHost.DialogButtons)}]");
            foreach (var toast in AndroidHost.TakeToasts()) screen.AppendLine("toast: " + toast);
            foreach (var error in errors) screen.AppendLine("error: " + error);
            errors.Clear();
            return screen.ToString().TrimEnd();
        }

        static bool CanExecute(ICommand command)
        {
            try
            {
                return command.CanExecute(null);
            }
            catch
            {
                return true;
            }
        }

        static bool IsSimple(object value) =>
            value != null && (value is string s ? s.Length > 0 : value.GetType().IsPrimitive || value is decimal || value is DateTime || value is Enum);

        static string Describe(object item)
        {
            string text;
            if (item is IDictionary dictionary)
                text = string.Join(", ", dictionary.Keys.Cast<object>().Where(key => IsSimple(dictionary[key])).Select(key => $"{key}={dictionary[key]}"));
            else if (item is IEnumerable<KeyValuePair<string, object>> pairs)
                text = string.Join(", ", pairs.Where(pair => IsSimple(pair.Value)).Select(pair => $"{pair.Key}={pair.Value}"));
            else if (IsSimple(item) || item.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object))
                text = item.ToString();
            else
                text = string.Join(", ", Members(item).Where(member => IsSimple(member.Value)).Select(member => $"{member.Name}={member.Value}"));
            return text.Length > 200 ? text.Substring(0, 200) + "..." : text;
        }
    }

    /// <summary>
    /// Async work of the main thread comes back to the main Looper, as on Android; async void work
    /// (commands, navigation handlers) is counted until it ends.
    /// </summary>
    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        int operations;

        public int Operations => Volatile.Read(ref operations);

        public override void Post(SendOrPostCallback callback, object state) =>
            new Handler(Looper.MainLooper).Post(() => callback(state));

        public override void Send(SendOrPostCallback callback, object state)
        {
            if (AndroidHost.IsMainThread)
            {
                callback(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(_ => { try { callback(state); } finally { done.Set(); } }, null);
            done.Wait();
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        public override SynchronizationContext CreateCopy() => this;
    }

    /// <summary>
    /// The scanners whose output the device itself broadcasts (the vendor SDK stand-ins connect their
    /// own): Newland's scanner service, Zebra's DataWedge (its profile for the app names the
    /// broadcast after the package) and Point Mobile's scan service.
    /// </summary>
    static class DeviceScanner
    {
        public static void Connect(string model)
        {
            var name = model.Replace(" ", "").ToLowerInvariant();
            if (new[] { "mt65", "mt90" }.Any(name.Contains))
                Broadcast("nlscan.action.SCANNER_RESULT", "SCAN_BARCODE1", null);
            else if (new[] { "mc22", "mc27", "mc33", "tc2", "tc5", "tc70", "tc73", "tc8000", "ec50", "ec55" }.Any(name.Contains))
                Broadcast(AndroidHost.PackageName + ".SCAN", "com.symbol.datawedge.data_string", "com.symbol.datawedge.label_type");
            else if (new[] { "pm80", "pm90" }.Any(name.Contains))
                PointMobileScanner.Connect();
        }

        static void Broadcast(string action, string dataKey, string symbologyKey)
        {
            Scanners.Connect((barcode, symbology) =>
            {
                var intent = new Intent(action);
                intent.PutExtra(dataKey, barcode);
                if (symbologyKey != null) intent.PutExtra(symbologyKey, symbology);
                Android.App.Application.Context.SendBroadcast(intent);
                return true;
            });
        }
    }
}
