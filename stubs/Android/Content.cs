// Stand-in of the Android device and API for AgrarWetter: Android.Content (Context, Intent, shared preferences,
// receivers), Android.Content.Res (resources read from the app's Resource class and files), Android.Content.PM,
// Android.Preferences and Android.OS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Android.Emulator;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string WindowService = "window";
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string AlarmService = "alarm";

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case WindowService: return Device.WindowManager;
                case LocationService: return Device.LocationManager;
                case InputMethodService: return Device.InputMethodManager;
                case ConnectivityService: return Device.ConnectivityManager;
                case AlarmService: return Device.AlarmManager;
                default: return null;
            }
        }

        public PM.PackageManager PackageManager => Device.PackageManager;
        public string PackageName => Device.PackageManager.Package;
        public Res.Resources Resources => Device.Resources;
        public string GetString(int resId) => Resources.GetString(resId);
        public Context ApplicationContext => Device.Application;
        public Java.IO.File FilesDir
        {
            get { var d = Path.Combine(Device.DataFolder, "files"); Directory.CreateDirectory(d); return new Java.IO.File(d); }
        }

        // From a context that is no activity the new activity starts with no caller.
        public virtual void StartActivity(Intent intent) => Device.StartActivity(intent, null, null);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionDial = "android.intent.action.DIAL";

        OS.Bundle _extras;

        public Intent() { }
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }

        public string Action { get; private set; }
        public Net.Uri Data { get; private set; }
        public Type Component { get; private set; }
        public OS.Bundle Extras => _extras == null ? null : new OS.Bundle(_extras);

        public Intent PutExtra(string name, string value) { Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Put(name, value); return this; }
        public Intent PutExtra(string name, int[] value) { Put(name, value); return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public int GetIntExtra(string name, int defaultValue) => _extras == null ? defaultValue : _extras.GetInt(name, defaultValue);
        public string GetStringExtra(string name) => _extras?.GetString(name);

        void Put(string name, object value) { (_extras ??= new OS.Bundle()).Values[name] = value; }

        internal Intent Copy() => new Intent { Action = Action, Data = Data, Component = Component, _extras = _extras == null ? null : new OS.Bundle(_extras) };

        public override string ToString() =>
            "Intent { " + string.Join(" ", new[] { Action == null ? null : "act=" + Action, Data == null ? null : "dat=" + Data,
                Component == null ? null : "cmp=" + Component.FullName, _extras == null ? null : "extras=" + _extras }.Where(s => s != null)) + " }";
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    // The preferences file of the device's data folder: <data>/shared_prefs/<package>_preferences.json.
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly object Removed = new object();
        readonly string _file;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal SharedPreferences(string file)
        {
            _file = file;
            if (!System.IO.File.Exists(file)) return;
            // Every JSON number is read with GetInt32, so only int, bool and string values survive
            // a reload, and there is no long or float getter as Android has.
            foreach (var p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(System.IO.File.ReadAllText(file)))
                _values[p.Key] = p.Value.ValueKind switch
                {
                    JsonValueKind.Number => p.Value.GetInt32(),
                    JsonValueKind.True => true,
                    JsonValueKind.False => false,
                    _ => (object)p.Value.GetString(),
                };
        }

        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                if (!_values.TryGetValue(key, out var v)) return defValue;
                if (v is T t) return t;
                throw new InvalidCastException("java.lang.ClassCastException: the preference " + key + " holds a " + v.GetType().Name + ", not a " + typeof(T).Name);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _prefs;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            internal Editor(SharedPreferences prefs) { _prefs = prefs; }

            public ISharedPreferencesEditor PutInt(string key, int value) => Set(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Set(key, (object)value ?? Removed);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Set(key, value);
            public ISharedPreferencesEditor Remove(string key) => Set(key, Removed);
            ISharedPreferencesEditor Set(string key, object value) { lock (_changes) _changes[key] = value; return this; }

            /// <summary>
            /// Always returns true here; a failed write throws instead of giving Android's false.
            /// The editor also keeps its changes after Commit, where Android clears them, so a
            /// second Commit writes them again.
            /// </summary>
            public bool Commit()
            {
                lock (_prefs._values)
                {
                    lock (_changes)
                        foreach (var c in _changes)
                            if (c.Value == Removed) _prefs._values.Remove(c.Key); else _prefs._values[c.Key] = c.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(_prefs._file));
                    var tmp = _prefs._file + ".tmp";
                    System.IO.File.WriteAllText(tmp, JsonSerializer.Serialize(_prefs._values, new JsonSerializerOptions { WriteIndented = true }));
                    System.IO.File.Move(tmp, _prefs._file, true);
                }
                return true;
            }
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Label { get; set; }
    }
}

namespace Android.Content.Res
{
    // Resources by id through the app's Resource class (nested classes per kind: Id, Layout, String, Drawable, Xml ...)
    // and the files copied next to the app assembly: Resources/values/*.xml, layout/NAME.axml, drawable/NAME.*, xml/NAME.xml.
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, List<string>>> _names = new Dictionary<string, Dictionary<int, List<string>>>();
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        readonly Dictionary<int, XElement> _layouts = new Dictionary<int, XElement>();
        internal readonly string Folder;

        internal Resources(Assembly app, string folder)
        {
            Folder = folder;
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null)
                ?? throw new InvalidOperationException("The app " + app.GetName().Name + " has no Resource class.");
            foreach (var kind in resource.GetNestedTypes())
            {
                var ids = _ids[kind.Name] = new Dictionary<string, int>();
                var names = _names[kind.Name] = new Dictionary<int, List<string>>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    ids[f.Name] = id;
                    if (!names.TryGetValue(id, out var list)) names[id] = list = new List<string>();
                    list.Add(f.Name);
                }
            }
            var values = Path.Combine(folder, "values");
            if (Directory.Exists(values))
                foreach (var file in Directory.GetFiles(values, "*.xml"))
                    foreach (var s in XDocument.Load(file).Root.Elements("string"))
                        _strings[(string)s.Attribute("name")] = Unescape(s.Value);
        }

        public string GetString(int id)
        {
            var name = Name("String", id);
            return _strings.TryGetValue(name, out var s) ? s : throw new NotFoundException("String resource ID #0x" + id.ToString("x") + " (" + name + ") is not in values/Strings.xml");
        }

        public Util.DisplayMetrics DisplayMetrics
        {
            get { var m = new Util.DisplayMetrics(); Device.Display.GetMetrics(m); return m; }
        }

        internal bool TryId(string kind, string name, out int id)
        {
            id = 0;
            return _ids.TryGetValue(kind, out var ids) && ids.TryGetValue(name, out id);
        }

        internal int Id(string kind, string name) =>
            TryId(kind, name, out var id) ? id : throw new NotFoundException("No resource " + kind + "." + name + " in the app's Resource class");

        internal string Name(string kind, int id) => Names(kind, id).FirstOrDefault()
            ?? throw new NotFoundException(kind + " resource ID #0x" + id.ToString("x") + " is not in the app's Resource class");

        internal IEnumerable<string> Names(string kind, int id) =>
            _names.TryGetValue(kind, out var n) && n.TryGetValue(id, out var list) ? list : Enumerable.Empty<string>();

        // "@string/x", "@+id/x", "@drawable/x", "@layout/x", "@xml/x" -> id
        internal int Resolve(string reference)
        {
            var r = reference.TrimStart('@').TrimStart('+');
            var slash = r.IndexOf('/');
            if (slash < 0 || r.Contains(':')) throw new NotFoundException("Unsupported resource reference " + reference);
            var kind = r.Substring(0, slash);
            return Id(char.ToUpperInvariant(kind[0]) + kind.Substring(1), r.Substring(slash + 1));
        }

        internal string File(string folder, string kind, int id, string extension)
        {
            var dir = Path.Combine(Folder, folder);
            foreach (var name in Names(kind, id))
            {
                var exact = Path.Combine(dir, name + extension);
                if (System.IO.File.Exists(exact)) return exact;
                if (Directory.Exists(dir))
                {
                    var other = Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileName(f).Split('.')[0], name, StringComparison.OrdinalIgnoreCase)
                        && (extension == "" || f.EndsWith(extension, StringComparison.OrdinalIgnoreCase)));
                    if (other != null) return other;
                }
            }
            throw new NotFoundException(kind + " resource " + Name(kind, id) + " (#0x" + id.ToString("x") + ") has no file in Resources/" + folder);
        }

        // A drawable must exist as a file; gives its resource name.
        internal string DrawableName(int id)
        {
            var file = File("drawable", "Drawable", id, "");
            return Names("Drawable", id).First(n => string.Equals(n, Path.GetFileName(file).Split('.')[0], StringComparison.OrdinalIgnoreCase));
        }

        internal XElement Layout(int id)
        {
            lock (_layouts)
            {
                if (!_layouts.TryGetValue(id, out var root))
                    _layouts[id] = root = XDocument.Load(File("layout", "Layout", id, ".axml")).Root;
                return root;
            }
        }

        internal XElement Xml(int id) => XDocument.Load(File("xml", "Xml", id, ".xml")).Root;

        // Android's string rules: unquoted runs of whitespace become one space and are trimmed at the ends, "..." keeps
        // its whitespace, \n \t \' \" \\ are escapes.
        static string Unescape(string raw)
        {
            const char Space = '\u0001';
            var sb = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < raw.Length; i++)
            {
                var c = raw[i];
                if (c == '\\' && i + 1 < raw.Length)
                {
                    var n = raw[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else if (c == '"') quoted = !quoted;
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (sb.Length == 0 || sb[sb.Length - 1] != Space) sb.Append(Space);
                }
                else sb.Append(c);
            }
            return sb.ToString().Trim(Space).Replace(Space, ' ');
        }
    }
}

namespace Android.Content.PM
{
    [Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 128 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    // Package name and version from Properties/AndroidManifest.xml next to the app assembly.
    public class PackageManager : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly PackageInfo _info;

        internal PackageManager(string manifestFile)
        {
            if (!System.IO.File.Exists(manifestFile)) throw new InvalidOperationException("No manifest at " + manifestFile);
            var root = XDocument.Load(manifestFile).Root;
            _info = new PackageInfo
            {
                PackageName = (string)root.Attribute("package") ?? throw new InvalidOperationException("The manifest names no package"),
                VersionName = (string)root.Attribute(A + "versionName"),
                VersionCode = int.TryParse((string)root.Attribute(A + "versionCode"), out var code) ? code : 0,
            };
        }

        internal string Package => _info.PackageName;

        /// <summary>
        /// Only the app's own package is known here, and the flags are ignored. Another name throws
        /// InvalidOperationException rather than Android's PackageManager.NameNotFoundException, so
        /// a catch for that type will not see it.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) =>
            packageName == _info.PackageName ? _info : throw new InvalidOperationException("PackageManager.NameNotFoundException: " + packageName);
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Content.ISharedPreferences GetDefaultSharedPreferences(Content.Context context) => Device.Preferences;
    }
}

namespace Android.OS
{
    public interface IBinder { }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values;

        public Bundle() { Values = new Dictionary<string, object>(); }
        internal Bundle(Bundle other) { Values = new Dictionary<string, object>(other.Values); }

        public void PutInt(string key, int value) => Values[key] = value;
        public int GetInt(string key) => GetInt(key, 0);
        public int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public void PutString(string key, string value) => Values[key] = value;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
        public void PutIntArray(string key, int[] value) => Values[key] = value;
        public int[] GetIntArray(string key) => Values.TryGetValue(key, out var v) ? v as int[] : null;

        public override string ToString() =>
            "Bundle[{" + string.Join(", ", Values.Select(p => p.Key + "=" + (p.Value is int[] a ? "[" + string.Join(", ", a) + "]" : p.Value))) + "}]";
    }
}
