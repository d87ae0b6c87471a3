// Stand-in of the Android device and API for AgrarWetter: the phone itself (namespace Android.Emulator) — the UI
// thread with its SynchronizationContext, the activity stack, dialogs, context menu, widgets, alarms, network and
// location, and the small device API for the phone console and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Emulator
{
    public static partial class Device
    {
        internal static readonly object Gate = new object();
        static UiLoop _ui;
        static readonly System.Globalization.CultureInfo Locale = new System.Globalization.CultureInfo("de-DE");   // the phone is set to German
        static HttpClient _http;
        static readonly List<Activity> Stack = new List<Activity>();
        static readonly List<Dialog> Dialogs = new List<Dialog>();
        static readonly List<Intent> SystemList = new List<Intent>();
        static readonly List<Exception> CrashList = new List<Exception>();
        static readonly SortedDictionary<int, WidgetSlot> Widgets = new SortedDictionary<int, WidgetSlot>();
        static List<AppWidgetProviderInfo> _providers;
        static ContextMenuImpl _menu;
        static int _lastWidgetId;
        static volatile bool _online = true;
        static System.Net.IWebProxy _proxy;

        internal static Assembly App;
        internal static string DataFolder;
        internal static Resources Resources;
        internal static PackageManager PackageManager;
        internal static Android.App.Application Application;
        internal static SharedPreferences Preferences;
        internal static readonly Display Display = new Display();
        internal static readonly WindowManager WindowManager = new WindowManager();
        internal static readonly InputMethodManager InputMethodManager = new InputMethodManager();
        internal static readonly ConnectivityManager ConnectivityManager = new ConnectivityManager();
        internal static readonly AppWidgetManager WidgetManager = new AppWidgetManager();
        internal static readonly AlarmManager AlarmManager = new AlarmManager();
        static readonly List<Alarm> AlarmList = new List<Alarm>();
        internal static LocationManager LocationManager = new LocationManager();
        internal static readonly IBinder WindowToken = new Token();
        internal static volatile bool LocationOn;
        internal static volatile Location Fix;

        sealed class Token : Java.Lang.Object, IBinder { }

        sealed class Alarm
        {
            public PendingIntent Operation;
            public long Due;
            public Timer Timer;
        }

        sealed class WidgetSlot
        {
            public AppWidgetProviderInfo Info;
            public RemoteViews Views;
        }

        // ---- boot ----

        // A fresh device: UI thread, resources of the app, its Resource ids, its [Application], an HttpClient; online, location off.
        public static void Boot(string dataFolder, Assembly app)
        {
            Shutdown();
            App = app;
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            var folder = Path.GetDirectoryName(app.Location);
            Resources = new Resources(app, Path.Combine(folder, "Resources"));
            PackageManager = new PackageManager(Path.Combine(folder, "Properties", "AndroidManifest.xml"));
            // Android keeps the default shared preferences as XML in
            // shared_prefs/<package>_preferences.xml; this device gives the file the same base
            // name but a .json ending.
            Preferences = new SharedPreferences(Path.Combine(DataFolder, "shared_prefs", PackageManager.Package + "_preferences.json"));
            Online = true;
            LocationOn = false;
            Fix = null;
            LocationManager = new LocationManager();
            _lastWidgetId = 0;
            _providers = null;
            _http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
            _ui = new UiLoop();
            Ui(() =>
            {
                Runtime.ResourceIdManager.UpdateIdValues();
                var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                if (type != null && !typeof(Android.App.Application).IsAssignableFrom(type))
                    throw new InvalidOperationException("[Application] " + type.FullName + " is no Android.App.Application");
                Application = type == null ? new Android.App.Application()
                    : (Android.App.Application)(type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Runtime.JniHandleOwnership) }, null)
                        ?? throw new InvalidOperationException("[Application] " + type.FullName + " has no (IntPtr, JniHandleOwnership) constructor"))
                      .Invoke(new object[] { IntPtr.Zero, Runtime.JniHandleOwnership.DoNotTransfer });
                Application.OnCreate();
            });
            WaitIdle();
        }

        // Ends the UI thread and drops activities, dialogs and widgets.
        public static void Shutdown()
        {
            var ui = _ui;
            _ui = null;
            ui?.Stop();
            lock (Gate)
            {
                Stack.Clear();
                Dialogs.Clear();
                SystemList.Clear();
                _systemShown = 0;
                CrashList.Clear();
                Widgets.Clear();
                _menu = null;
                foreach (var alarm in AlarmList) alarm.Timer.Dispose();
                AlarmList.Clear();
            }
            _http?.Dispose();
            _http = null;
            Application = null;
            Runtime.ResourceIdManager.Reset();
        }

        // Starts the [Activity(MainLauncher = true)] activity.
        public static void Launch()
        {
            Booted();
            var main = App.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)]");
            StartActivity(new Intent(Intent.ActionMain).SetClass(Application, main), null, null);
            WaitIdle();
        }

        static void Booted()
        {
            if (_ui == null) throw new InvalidOperationException("The device has not booted.");
        }

        // ---- state ----

        // Off, the app's web requests fail too: the default proxy then names a closed loopback port.
        public static bool Online
        {
            get => _online;
            set
            {
                if (_online == value) return;
                _online = value;
                if (value) System.Net.WebRequest.DefaultWebProxy = _proxy;
                else { _proxy = System.Net.WebRequest.DefaultWebProxy; System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:1"); }
            }
        }

        public static void SetLocation(double latitude, double longitude)
        {
            Ui(() =>
            {
                LocationOn = true;
                Fix = new Location(latitude, longitude, Java.Lang.JavaSystem.CurrentTimeMillis());
                LocationManager.FixChanged();
            });
            WaitIdle();
        }

        public static void ClearLocation() { LocationOn = true; Fix = null; }
        public static void DisableLocation() { LocationOn = false; Fix = null; }

        public static Activity TopActivity { get { lock (Gate) return Stack.LastOrDefault(); } }
        public static IReadOnlyList<Activity> Activities { get { lock (Gate) return Stack.ToList(); } }
        public static IReadOnlyList<Intent> SystemIntents { get { lock (Gate) return SystemList.ToList(); } }
        public static IReadOnlyList<Exception> Crashes { get { lock (Gate) return CrashList.ToList(); } }
        public static IMenu ContextMenu { get { lock (Gate) return _menu; } }
        public static IReadOnlyList<int> WidgetIds { get { lock (Gate) return Widgets.Keys.ToList(); } }
        public static IReadOnlyList<(Intent Intent, DateTime Due)> Alarms
        {
            get { lock (Gate) return AlarmList.Select(a => (a.Operation.Intent, DateTimeOffset.FromUnixTimeMilliseconds(a.Due).LocalDateTime)).ToList(); }
        }

        public static Dialog TopDialog
        {
            get { lock (Gate) { var top = Stack.LastOrDefault(); return Dialogs.LastOrDefault(d => d.Showing && d.Owner == top); } }
        }

        public static string IdName(int id) => Resources?.Names("Id", id).FirstOrDefault();

        public static int IdOf(string idName) =>
            Resources != null && Resources.TryId("Id", idName, out var id) ? id : throw new InvalidOperationException("The app has no id named " + idName);

        // ---- the UI thread ----

        internal static bool OnUiThread => _ui?.OnThread ?? false;
        internal static void Post(Action action, long delayMillis = 0) => _ui?.Enqueue(action, delayMillis);

        public static T Ui<T>(Func<T> f)
        {
            Booted();
            var result = default(T);
            _ui.Invoke(() => result = f());
            return result;
        }

        public static void Ui(Action a) => Ui(() => { a(); return 0; });

        // The UI queue empty (delayed posts included) and no counted operation outstanding.
        public static bool WaitIdle(int timeoutMs = 30000)
        {
            var ui = _ui;
            if (ui == null) return true;
            if (ui.OnThread) throw new InvalidOperationException("WaitIdle can't be called on the UI thread");
            return ui.WaitIdle(timeoutMs);
        }

        /// <summary>
        /// Android ends the app's process on an uncaught exception on the main thread. Here a crash
        /// from a UI-loop item or a guarded user action is only unwrapped, added to Crashes and
        /// written to stderr. The loop, the activity stack and later calls then go on as before.
        /// </summary>
        internal static void Crash(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            lock (Gate) CrashList.Add(e);
            Console.Error.WriteLine("FATAL EXCEPTION: main\n" + e);
        }

        static void Guard(Action appCode)
        {
            try { appCode(); } catch (Exception e) { Crash(e); }
        }

        sealed class UiLoop : SynchronizationContext
        {
            readonly object _lock = new object();
            readonly List<(long Due, long Seq, Action Run)> _queue = new List<(long, long, Action)>();
            readonly Thread _thread;
            long _seq;
            int _operations;
            bool _running, _stopped;

            public UiLoop()
            {
                _thread = new Thread(Loop) { IsBackground = true, Name = "main", CurrentCulture = Locale, CurrentUICulture = Locale };
                _thread.Start();
            }

            public bool OnThread => Thread.CurrentThread == _thread;

            public void Enqueue(Action action, long delayMillis)
            {
                lock (_lock)
                {
                    if (_stopped) return;
                    var item = (Environment.TickCount64 + Math.Max(0, delayMillis), ++_seq, action);
                    var at = _queue.FindIndex(q => q.Due > item.Item1);
                    _queue.Insert(at < 0 ? _queue.Count : at, item);
                    Monitor.PulseAll(_lock);
                }
            }

            void Loop()
            {
                SetSynchronizationContext(this);
                while (true)
                {
                    Action next;
                    lock (_lock)
                    {
                        while (true)
                        {
                            if (_stopped) return;
                            if (_queue.Count > 0 && _queue[0].Due <= Environment.TickCount64) break;
                            Monitor.Wait(_lock, _queue.Count > 0 ? (int)Math.Max(1, _queue[0].Due - Environment.TickCount64) : Timeout.Infinite);
                        }
                        next = _queue[0].Run;
                        _queue.RemoveAt(0);
                        _running = true;
                    }
                    try { next(); }
                    catch (Exception e) { Crash(e); }
                    finally { lock (_lock) { _running = false; Monitor.PulseAll(_lock); } }
                }
            }

            public void Invoke(Action a)
            {
                if (OnThread) { a(); return; }
                Exception error = null;
                using var done = new ManualResetEventSlim();
                Enqueue(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } }, 0);
                if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("The UI thread did not run the call within 2 minutes");
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            }

            public bool WaitIdle(int timeoutMs)
            {
                var deadline = Environment.TickCount64 + timeoutMs;
                lock (_lock)
                {
                    while (!_stopped && (_queue.Count > 0 || _operations > 0 || _running))
                    {
                        var left = deadline - Environment.TickCount64;
                        if (left <= 0) return false;
                        Monitor.Wait(_lock, (int)Math.Min(left, 50));
                    }
                    return true;
                }
            }

            public void Stop()
            {
                lock (_lock) { _stopped = true; _queue.Clear(); Monitor.PulseAll(_lock); }
                if (!OnThread) _thread.Join(5000);
            }

            public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state), 0);
            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
            public override void OperationStarted() { lock (_lock) _operations++; }
            public override void OperationCompleted() { lock (_lock) { _operations--; Monitor.PulseAll(_lock); } }
            public override SynchronizationContext CreateCopy() => this;
        }

        // ---- network ----

        internal sealed class HttpAnswer
        {
            public int Status;
            public byte[] Body;
            public Exception Error;
        }

        // A GET through the device's HttpClient; fails while the device is offline.
        internal static HttpAnswer Fetch(string url)
        {
            try
            {
                if (!_online) throw new IOException("Network is unreachable");
                var http = _http ?? throw new InvalidOperationException("The device has not booted.");
                using var response = Task.Run(() => http.GetAsync(url)).GetAwaiter().GetResult();
                return new HttpAnswer { Status = (int)response.StatusCode, Body = Task.Run(() => response.Content.ReadAsByteArrayAsync()).GetAwaiter().GetResult() };
            }
            catch (Exception e) { return new HttpAnswer { Error = e }; }
        }

        // Counted as an outstanding operation; the answer is handled on the UI thread.
        internal static void FetchAsync(string url, Action<HttpAnswer> then)
        {
            var ui = _ui;
            if (ui == null) return;
            ui.OperationStarted();
            Task.Run(() =>
            {
                var answer = Fetch(url);
                ui.Enqueue(() => then(answer), 0);
                ui.OperationCompleted();
            });
        }

        // ---- activities ----

        // Queues the start; an intent without a component is handed to the system (recorded).
        internal static void StartActivity(Intent intent, Activity caller, Action<Result, Intent> resultTo)
        {
            Booted();
            if (intent.Component == null)
            {
                // Android resolves an intent without a component against the intent filters of
                // installed activities, including the app's own, and throws
                // ActivityNotFoundException when none matches. Here such an intent is only copied
                // into SystemIntents, and nothing is started or thrown.
                lock (Gate) SystemList.Add(intent.Copy());
                return;
            }
            var type = intent.Component;
            if (!typeof(Activity).IsAssignableFrom(type) || type.GetCustomAttribute<ActivityAttribute>() == null)
                throw new InvalidOperationException("ActivityNotFoundException: Unable to find explicit activity class " + type.FullName + "; have you declared this activity ([Activity])?");
            var copy = intent.Copy();
            Post(() => Start(type, copy, resultTo));
        }

        static void Start(Type type, Intent intent, Action<Result, Intent> resultTo)
        {
            var previous = TopActivity;
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            activity.ResultTo = resultTo;
            if (previous != null && previous.Resumed) { previous.Resumed = false; previous.DispatchPause(); }
            lock (Gate) Stack.Add(activity);
            try { activity.DispatchCreate(); }
            catch
            {
                lock (Gate) Stack.Remove(activity);
                activity.Destroyed = true;
                ResumeTop();
                throw;
            }
            activity.Created = true;
            if (activity.Finishing) { RemoveActivity(activity); return; }
            activity.Resumed = true;
            activity.DispatchResume();
            if (previous != null && !previous.Finishing && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
            {
                previous.Finishing = true;
                RemoveActivity(previous);
            }
        }

        // Finishing: paused, gone with its dialogs, its result to whoever asked for it, the new top resumed, destroyed.
        internal static void RemoveActivity(Activity a)
        {
            bool wasTop;
            lock (Gate)
            {
                if (!Stack.Contains(a)) return;
                wasTop = Stack.Last() == a;
            }
            if (a.Resumed) { a.Resumed = false; a.DispatchPause(); }
            lock (Gate)
            {
                Stack.Remove(a);
                foreach (var d in Dialogs.Where(d => d.Owner == a).ToList()) { d.Showing = false; Dialogs.Remove(d); }
                if (_menu?.Owner == a) _menu = null;
            }
            a.Destroyed = true;
            try
            {
                a.ResultTo?.Invoke(a.ResultCode, a.ResultData);
                if (wasTop) ResumeTop();
            }
            finally { a.DispatchDestroy(); }
        }

        static void ResumeTop()
        {
            var top = TopActivity;
            if (top != null && top.Created && !top.Resumed && !top.Finishing) { top.Resumed = true; top.DispatchResume(); }
        }

        internal static void ShowDialog(Dialog d) { Dialogs.Remove(d); Dialogs.Add(d); }
        internal static void HideDialog(Dialog d) => Dialogs.Remove(d);

        // ---- user actions: each runs on the UI thread, then waits until idle ----

        static void Act(Action onUi)
        {
            Ui(onUi);
            WaitIdle();
        }

        // In the top dialog if showing and holding it, else the top activity's window; a shown match first.
        public static View Find(string idName) => Ui(() => Locate(idName));

        static View Locate(string idName)
        {
            var id = IdOf(idName);
            var dialog = TopDialog;
            var inDialog = dialog == null ? null : First(dialog.Content, id);
            if (inDialog != null) return inDialog;
            var top = TopActivity;
            return top == null ? null : First(top.Window.DecorView, id);
        }

        static View First(View root, int id)
        {
            var all = new List<View>();
            void Walk(View v)
            {
                if (v.Id == id) all.Add(v);
                if (v is ViewGroup g) foreach (var c in g.Children) Walk(c);
            }
            Walk(root);
            return all.FirstOrDefault(v => v.Shown) ?? all.FirstOrDefault();
        }

        static T Target<T>(string idName) where T : View
        {
            var v = Locate(idName) ?? throw new InvalidOperationException("No view " + idName + " on the screen of " + (TopActivity?.GetType().Name ?? "(home screen)"));
            if (!(v is T t)) throw new InvalidOperationException("The view " + idName + " is a " + v.GetType().Name + ", not a " + typeof(T).Name);
            if (!v.Shown) throw new InvalidOperationException("The view " + idName + " is not visible");
            return t;
        }

        public static void Click(string idName) => Act(() => { var v = Target<View>(idName); Guard(() => v.PerformClick()); });

        public static void Click(string idName, int childIndex) => Act(() =>
        {
            var g = Target<ViewGroup>(idName);
            var shown = g.Children.Where(c => c.Visibility == ViewStates.Visible).ToList();
            if (childIndex < 0 || childIndex >= shown.Count) throw new InvalidOperationException(idName + " has " + shown.Count + " visible children, no child " + childIndex);
            Guard(() => shown[childIndex].PerformClick());
        });

        public static void Click(View view) => Act(() => Guard(() => view.PerformClick()));

        public static void Type(string idName, string text) => Act(() =>
        {
            var e = Target<EditText>(idName);
            e.Text = text;
            e.RequestFocus();
        });

        static (ListView List, View Row) Row(string listIdName, int position)
        {
            var list = Target<ListView>(listIdName);
            if (position < 0 || position >= list.ChildCount) throw new InvalidOperationException(listIdName + " has " + list.ChildCount + " rows, no row " + position);
            return (list, list.GetChildAt(position));
        }

        public static void ClickItem(string listIdName, int position) => Act(() =>
        {
            var (list, row) = Row(listIdName, position);
            Guard(() => list.PerformItemClick(row, position, list.Adapter?.GetItemId(position) ?? position));
        });

        public static void LongPressItem(string listIdName, int position) => Act(() =>
        {
            var (list, row) = Row(listIdName, position);
            var owner = list.ContextMenuOwner ?? throw new InvalidOperationException(listIdName + " is not registered for a context menu");
            var info = new AdapterView.AdapterContextMenuInfo(row, position, list.Adapter?.GetItemId(position) ?? position);
            var menu = new ContextMenuImpl(owner, info);
            Guard(() =>
            {
                owner.OnCreateContextMenu(menu, list, info);
                if (menu.Items.Count > 0) lock (Gate) _menu = menu;
            });
        });

        public static void PickContextItem(int index) => Act(() =>
        {
            ContextMenuImpl menu;
            lock (Gate) { menu = _menu ?? throw new InvalidOperationException("No context menu is open"); _menu = null; }
            var items = menu.Items;
            if (index < 0 || index >= items.Count) { lock (Gate) _menu = menu; throw new InvalidOperationException("The context menu has " + items.Count + " entries, no entry " + index); }
            Guard(() => menu.Owner.OnContextItemSelected(items[index]));
        });

        public static void PressButton(string text) => Act(() =>
        {
            var dialog = TopDialog as AlertDialog ?? throw new InvalidOperationException("No dialog with buttons is showing");
            var button = dialog.Buttons.FirstOrDefault(b => b.Text == text);
            if (button.Text == null) throw new InvalidOperationException("The dialog has no button \"" + text + "\" (it has " + string.Join(", ", dialog.Buttons.Select(b => "\"" + b.Text + "\"")) + ")");
            Guard(() => dialog.Press(button.Which));
        });

        // Closes the context menu or a cancelable dialog, else finishes the top activity.
        public static void Back() => Act(() =>
        {
            lock (Gate) if (_menu != null) { _menu = null; return; }
            var dialog = TopDialog;
            if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); return; }
            var top = TopActivity ?? throw new InvalidOperationException("No activity to go back from (home screen)");
            top.Finish();
        });

        // ---- widgets ----

        static List<AppWidgetProviderInfo> Providers()
        {
            if (_providers != null) return _providers;
            var list = new List<AppWidgetProviderInfo>();
            foreach (var t in App.GetTypes())
            {
                var receiver = t.GetCustomAttribute<BroadcastReceiverAttribute>();
                var meta = t.GetCustomAttributes<MetaDataAttribute>().FirstOrDefault(m => m.Name == AppWidgetManager.MetaDataAppwidgetProvider);
                if (receiver == null || meta == null || !typeof(AppWidgetProvider).IsAssignableFrom(t)) continue;
                if (!t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(AppWidgetManager.ActionAppwidgetUpdate))) continue;
                var xmlId = Resources.Resolve(meta.Resource ?? throw new InvalidOperationException(t.FullName + ": the widget provider's MetaData names no Resource"));
                var xml = Resources.Xml(xmlId);
                if (xml.Name.LocalName != "appwidget-provider") throw new InvalidOperationException(meta.Resource + " is no appwidget-provider");
                list.Add(new AppWidgetProviderInfo(t, receiver.Label, Resources.Name("Xml", xmlId), xml));
            }
            return _providers = list;
        }

        // "2x2" / "4x2": the provider whose xml or label names it; its configure activity is started for a result.
        public static int AddWidget(string kind)
        {
            Booted();
            int id = 0;
            Ui(() =>
            {
                var matches = Providers().Where(p => p.XmlName.Contains(kind, StringComparison.OrdinalIgnoreCase) || (p.Label ?? "").Contains(kind, StringComparison.OrdinalIgnoreCase)).ToList();
                if (matches.Count != 1) throw new InvalidOperationException("No single widget provider for \"" + kind + "\" (providers: " + string.Join(", ", Providers().Select(p => p.Provider.Name + " " + p.XmlName)) + ")");
                var info = matches[0];
                Type configure = null;
                if (info.ConfigureClass != null)
                {
                    configure = App.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, info.ConfigureClass, StringComparison.OrdinalIgnoreCase))
                        ?? throw new InvalidOperationException("The widget's configure activity " + info.ConfigureClass + " is not in the app");
                    if (!configure.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(AppWidgetManager.ActionAppwidgetConfigure)))
                        throw new InvalidOperationException(configure.FullName + " has no IntentFilter for " + AppWidgetManager.ActionAppwidgetConfigure);
                }
                lock (Gate) { id = ++_lastWidgetId; Widgets[id] = new WidgetSlot { Info = info }; }
                var widgetId = id;
                if (configure != null)
                    StartActivity(new Intent(AppWidgetManager.ActionAppwidgetConfigure).SetClass(Application, configure).PutExtra(AppWidgetManager.ExtraAppwidgetId, widgetId), null,
                        (result, data) => { if (result != Result.Ok) DeleteWidget(widgetId); });
                else
                    SendBroadcast(new Intent(AppWidgetManager.ActionAppwidgetUpdate).SetClass(Application, info.Provider).PutExtra(AppWidgetManager.ExtraAppwidgetIds, new[] { widgetId }));
            });
            WaitIdle();
            return id;
        }

        static void DeleteWidget(int id)
        {
            WidgetSlot slot;
            lock (Gate) if (!Widgets.TryGetValue(id, out slot)) return;
            // Android also sends ACTION_APPWIDGET_DISABLED after the last instance of a provider's
            // widget is deleted. This device only sends the per-widget deleted broadcast, so that
            // broadcast reaches the provider for each removal, the last one included.
            SendBroadcast(new Intent(AppWidgetManager.ActionAppwidgetDeleted).SetClass(Application, slot.Info.Provider).PutExtra(AppWidgetManager.ExtraAppwidgetId, id));
            Post(() => { lock (Gate) Widgets.Remove(id); });
        }

        public static void RemoveWidget(int widgetId) => Act(() =>
        {
            lock (Gate) if (!Widgets.ContainsKey(widgetId)) throw new InvalidOperationException("No widget " + widgetId);
            DeleteWidget(widgetId);
        });

        public static void TapWidget(int widgetId, string idName) => Act(() =>
        {
            var view = WidgetRoot(widgetId);
            var target = First(view, IdOf(idName)) ?? throw new InvalidOperationException("Widget " + widgetId + " has no view " + idName);
            if (!target.Shown) throw new InvalidOperationException("The view " + idName + " of widget " + widgetId + " is not visible");
            Guard(() => target.PerformClick());
        });

        // Its layout with its RemoteViews applied ("Problem loading widget" where they don't apply, as on a phone).
        public static View WidgetView(int widgetId) => Ui(() => WidgetRoot(widgetId));

        static View WidgetRoot(int widgetId)
        {
            WidgetSlot slot;
            lock (Gate) if (!Widgets.TryGetValue(widgetId, out slot)) throw new InvalidOperationException("No widget " + widgetId);
            try
            {
                return slot.Views != null ? slot.Views.Apply(Application) : LayoutInflater.From(Application).Inflate(slot.Info.InitialLayout, null);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Widget " + widgetId + ": " + e.Message);
                return new TextView(Application) { Text = "Problem loading widget" };
            }
        }

        internal static void UpdateWidget(int id, RemoteViews views)
        {
            lock (Gate) if (Widgets.TryGetValue(id, out var slot)) slot.Views = views;
        }

        internal static AppWidgetProviderInfo WidgetInfo(int id)
        {
            lock (Gate) return Widgets.TryGetValue(id, out var slot) ? slot.Info : null;
        }

        // Replaces the alarm of a matching PendingIntent; sent when due.
        internal static void SetAlarm(long triggerAtMillis, PendingIntent operation)
        {
            var alarm = new Alarm { Operation = operation, Due = triggerAtMillis };
            lock (Gate)
            {
                foreach (var old in AlarmList.Where(a => a.Operation.Matches(operation)).ToList())
                {
                    old.Timer.Dispose();
                    AlarmList.Remove(old);
                }
                AlarmList.Add(alarm);
                alarm.Timer = new Timer(_ =>
                {
                    lock (Gate) if (!AlarmList.Remove(alarm)) return;
                    alarm.Timer.Dispose();
                    operation.Send();
                }, null, Math.Max(0, triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis()), Timeout.Infinite);
            }
        }

        // Delivered on the UI thread to a new instance of the intent's receiver class (a declared [BroadcastReceiver]).
        internal static void SendBroadcast(Intent intent)
        {
            var type = intent.Component;
            // Android delivers a broadcast without a component to every receiver whose intent
            // filter matches it. Here any broadcast that lacks an explicit class is dropped with a
            // log line, and so is one whose class is not a declared [BroadcastReceiver].
            if (type == null || !typeof(BroadcastReceiver).IsAssignableFrom(type) || type.GetCustomAttribute<BroadcastReceiverAttribute>() == null)
            {
                Console.Error.WriteLine("Broadcast " + intent + ": no declared receiver, dropped");
                return;
            }
            Post(() => ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application, intent));
        }
    }
}
