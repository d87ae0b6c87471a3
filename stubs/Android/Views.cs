// Stand-in of the Android device and API for AgrarWetter: Android.Views (View, ViewGroup, Window, the layout
// inflater reading the app's layout/*.axml, menus, display), Android.Views.Animations, Android.Views.InputMethods
// and Android.Util.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Emulator;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { OptionsPanel = 0, NoTitle = 1, Progress = 2, LeftIcon = 3, RightIcon = 4, IndeterminateProgress = 5, ContextMenu = 6, CustomTitle = 7 }

    public class View : Java.Lang.Object
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        internal Activity ContextMenuOwner;
        internal Color? Background;
        internal Animation Animation;
        internal bool IsWindowRoot;

        public View(Context context) { Context = context; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var id = Attr(attrs, "id");
            if (id != null) Id = Device.Resources.Resolve(id);
            switch (Attr(attrs, "visibility"))
            {
                case null: case "visible": break;
                case "invisible": Visibility = ViewStates.Invisible; break;
                case "gone": Visibility = ViewStates.Gone; break;
                case var v: throw new InvalidOperationException("InflateException: android:visibility=\"" + v + "\"");
            }
        }

        internal static string Attr(IAttributeSet attrs, string name) => attrs?.GetAttributeValue(AndroidNs, name);

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        public bool Selected { get; set; }
        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            var click = Click;
            if (click == null) return false;
            click(this, EventArgs.Empty);
            return true;
        }

        public void SetBackgroundColor(Color color) => Background = color;
        public void StartAnimation(Animation animation) => Animation = animation;
        public bool Post(Action action) { Device.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Device.Post(action, delayMillis); return true; }

        public bool RequestFocus()
        {
            // Always reports success here, even for a view that cannot take focus; Android returns
            // false in that case.
            if (Context is Activity a) a.Focused = this;
            return true;
        }

        // A view attached to a window (an activity's or a dialog's) has its token.
        public IBinder WindowToken => Root.IsWindowRoot ? Device.WindowToken : null;

        public View FindViewById(int id) => Find(id);
        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>
        /// Measure does nothing and MeasuredHeight is always 0 here, where Android computes the
        /// view's measured size.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }
        public int MeasuredHeight => 0;

        internal View Root { get { var v = this; while (v.Parent != null) v = v.Parent; return v; } }

        internal bool IsIn(View ancestor)
        {
            for (var v = this; v != null; v = v.Parent) if (v == ancestor) return true;
            return false;
        }

        // Visible itself and in every container up to the root.
        internal bool Shown
        {
            get { for (var v = this; v != null; v = v.Parent) if (v.Visibility != ViewStates.Visible) return false; return true; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        internal IReadOnlyList<View> Children => _children;

        public void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            if (child == null) throw new ArgumentNullException(nameof(child), "Cannot add a null child view to a ViewGroup");
            if (child.Parent != null) throw new InvalidOperationException("IllegalStateException: The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (!Fits(child.LayoutParameters))
                child.LayoutParameters = MakeParams(child.LayoutParameters?.Width ?? LayoutParams.WrapContent, child.LayoutParameters?.Height ?? LayoutParams.WrapContent);
            // An index past the end appends here; Android throws IndexOutOfBoundsException for it.
            _children.Insert(index < 0 || index > _children.Count ? _children.Count : index, child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view)) view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children) c.Parent = null;
            _children.Clear();
        }

        // The parent's kind of LayoutParams (TableRow gives TableRow.LayoutParams).
        internal virtual LayoutParams MakeParams(int width, int height) => new LayoutParams(width, height);
        internal virtual bool Fits(LayoutParams p) => p != null;

        internal override View Find(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children)
            {
                var v = c.Find(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { DecorView = new FrameLayout(context) { IsWindowRoot = true }; }
        public FrameLayout DecorView { get; }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        /// <summary>
        /// A ProgressBar in a layout becomes a plain View here, with none of Android's ProgressBar
        /// members.
        /// </summary>
        static readonly Dictionary<string, Type> Platform = new Dictionary<string, Type>
        {
            ["View"] = typeof(View), ["ProgressBar"] = typeof(View), ["TextView"] = typeof(TextView), ["EditText"] = typeof(EditText),
            ["Button"] = typeof(Button), ["ImageButton"] = typeof(ImageButton), ["ImageView"] = typeof(ImageView), ["CheckBox"] = typeof(CheckBox),
            ["ListView"] = typeof(ListView), ["LinearLayout"] = typeof(LinearLayout), ["RelativeLayout"] = typeof(RelativeLayout),
            ["FrameLayout"] = typeof(FrameLayout), ["ScrollView"] = typeof(ScrollView), ["HorizontalScrollView"] = typeof(HorizontalScrollView),
            ["TableLayout"] = typeof(TableLayout), ["TableRow"] = typeof(TableRow), ["VideoView"] = typeof(VideoView),
            ["WebView"] = typeof(Webkit.WebView), ["android.support.v4.view.ViewPager"] = typeof(Support.V4.View.ViewPager),
        };

        readonly Context _context;
        LayoutInflater(Context context) { _context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        // With attachToRoot the inflated view is added to root and root is returned (as Android does).
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var res = Device.Resources;
            var xml = res.Layout(resource);
            var where = "layout/" + res.Name("Layout", resource);
            var view = Build(xml, where);
            if (root == null) return view;
            view.LayoutParameters = root.MakeParams(Size(xml, "layout_width"), Size(xml, "layout_height"));
            if (!attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement e, string where)
        {
            // merge, include and fragment tags are not handled here and fail as unknown classes,
            // while Android expands them.
            var type = ViewType(e.Name.LocalName)
                ?? throw new InvalidOperationException("InflateException: Binary XML file " + where + ": Error inflating class " + e.Name.LocalName + " (no such view class)");
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null)
                ?? throw new InvalidOperationException("InflateException: Binary XML file " + where + ": Error inflating class " + e.Name.LocalName + " (no constructor (Context, IAttributeSet))");
            View view;
            try { view = (View)ctor.Invoke(new object[] { _context, new XmlAttributes(e) }); }
            catch (TargetInvocationException x) { throw new InvalidOperationException("InflateException: Binary XML file " + where + ": Error inflating class " + e.Name.LocalName + ": " + x.InnerException.Message, x.InnerException); }
            foreach (var c in e.Elements())
            {
                if (!(view is ViewGroup group)) throw new InvalidOperationException("InflateException: Binary XML file " + where + ": " + e.Name.LocalName + " is no ViewGroup and cannot hold " + c.Name.LocalName);
                var child = Build(c, where);
                child.LayoutParameters = group.MakeParams(Size(c, "layout_width"), Size(c, "layout_height"));
                group.AddView(child);
            }
            return view;
        }

        static Dictionary<string, Type> _custom;

        static Type ViewType(string name)
        {
            if (Platform.TryGetValue(name, out var t)) return t;
            if (!name.Contains('.')) return null;
            lock (Platform)
            {
                if (_custom == null || !_custom.ContainsKey(name.ToLowerInvariant()))
                    _custom = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                        .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(y => y != null).ToArray(); } })
                        .Where(y => typeof(View).IsAssignableFrom(y) && y.FullName != null)
                        .GroupBy(y => y.FullName.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First());
                return _custom.TryGetValue(name.ToLowerInvariant(), out t) ? t : null;
            }
        }

        static int Size(XElement e, string name)
        {
            var v = (string)e.Attribute(XName.Get(name, View.AndroidNs));
            switch (v)
            {
                case null: case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
                case "match_parent": case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
            }
            var digits = new string(v.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            var n = double.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;
            // px is kept as it is and every other unit, in, mm and pt included, is scaled by
            // 240/160 as dp at high density: 10dp gives 15, 10px gives 10 and 10mm also 15, where
            // Android converts physical units by their size; a @dimen reference gives 0 here
            // instead of its resource value.
            return (int)(v.EndsWith("px") ? n : n * 240 / 160);
        }

        sealed class XmlAttributes : Java.Lang.Object, IAttributeSet
        {
            readonly XElement _e;
            public XmlAttributes(XElement e) { _e = e; }
            public string GetAttributeValue(string namespaceUri, string name) => (string)_e.Attribute(XName.Get(name, namespaceUri ?? ""));
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay => Device.Display;
    }

    public class Display : Java.Lang.Object
    {
        internal Display() { }
        /// <summary>
        /// The display is fixed here at 480 by 800 pixels and high density, whatever a real device
        /// would report.
        /// </summary>
        public int Width => 480;
        public int Height => 800;

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = Width;
            outMetrics.HeightPixels = Height;
            outMetrics.DensityDpi = DisplayMetricsDensity.High;
        }
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface IContextMenu : IMenu { }
    public interface IContextMenuContextMenuInfo { }

    public interface IMenuItem
    {
        int ItemId { get; }
        IContextMenuContextMenuInfo MenuInfo { get; }
        string Title { get; }
    }

    // The context menu the device opens on a long press; entries keep their order, then the order they were added in.
    internal sealed class ContextMenuImpl : Java.Lang.Object, IContextMenu
    {
        internal readonly Activity Owner;
        readonly IContextMenuContextMenuInfo _info;
        readonly List<(int Order, Entry Item)> _items = new List<(int, Entry)>();

        internal ContextMenuImpl(Activity owner, IContextMenuContextMenuInfo info) { Owner = owner; _info = info; }

        internal IReadOnlyList<IMenuItem> Items => _items.OrderBy(i => i.Order).Select(i => (IMenuItem)i.Item).ToList();

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) => Add(groupId, itemId, order, Device.Resources.GetString(titleRes));

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Entry(itemId, title, _info);
            _items.Add((order, item));
            return item;
        }

        sealed class Entry : Java.Lang.Object, IMenuItem
        {
            public Entry(int id, string title, IContextMenuContextMenuInfo info) { ItemId = id; Title = title; MenuInfo = info; }
            public int ItemId { get; }
            public string Title { get; }
            public IContextMenuContextMenuInfo MenuInfo { get; }
        }
    }
}

namespace Android.Views.Animations
{
    public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    public interface IInterpolator { }
    public class LinearInterpolator : Java.Lang.Object, IInterpolator { }

    // Kept on the view; no animation actually runs.
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public IInterpolator Interpolator { get; set; }
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
        public int RepeatCount { get; set; }
    }

    public class RotateAnimation : Animation
    {
        /// <summary>
        /// All angles and pivot settings are dropped here.
        /// </summary>
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public enum DisplayMetricsDensity { Low = 120, Medium = 160, Default = 160, Tv = 213, High = 240, Xhigh = 320 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetricsDensity DensityDpi { get; set; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }
}
