// Stand-in of the Android device and API for AgrarWetter: Android.Widget (text, buttons, images, layouts, tables,
// lists with adapters, video, RemoteViews) and Android.Media.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Emulator;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        string _text = "";

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var text = Attr(attrs, "text");
            if (text != null) Text = text.StartsWith("@string/") ? Device.Resources.GetString(Device.Resources.Resolve(text)) : text;
        }

        public string Text { get => _text; set => _text = value ?? ""; }
        /// <summary>
        /// The buffer type is ignored in this stub, whereas on Android it decides whether the
        /// stored text is plain, spannable or editable.
        /// </summary>
        public void SetText(string text, BufferType type) => Text = text;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { Checked = Attr(attrs, "checked") == "true"; }

        public bool Checked { get; set; }

        // A click toggles it, then the click listeners run.
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            // This stub always returns true, even with no click listener; Android's CompoundButton
            // returns what View.performClick reports, which is false when no listener is set.
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        Drawable _drawable;

        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var src = Attr(attrs, "src");
            if (src != null) SetImageResource(Device.Resources.Resolve(src));
        }

        public Drawable Drawable => _drawable;

        // The drawable must exist as a file (Resources.NotFoundException otherwise).
        public void SetImageResource(int resId) => _drawable = new Drawable { ResourceName = Device.Resources.DrawableName(resId) };
        public void SetImageBitmap(Bitmap bm) => _drawable = bm == null ? null : new BitmapDrawable(Context.Resources, bm);
        public void SetImageDrawable(Drawable drawable) => _drawable = drawable;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override void AddView(View child, int index)
        {
            if (ChildCount > 0) throw new InvalidOperationException("IllegalStateException: ScrollView can host only one direct child");
            base.AddView(child, index);
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override void AddView(View child, int index)
        {
            if (ChildCount > 0) throw new InvalidOperationException("IllegalStateException: HorizontalScrollView can host only one direct child");
            base.AddView(child, index);
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// This does nothing in this stub, which has no layout pass; Android's TableLayout lets the
        /// given column grow into spare row width.
        /// </summary>
        public void SetColumnStretchable(int columnIndex, bool isStretchable) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override ViewGroup.LayoutParams MakeParams(int width, int height) => new LayoutParams(width, height);
        internal override bool Fits(ViewGroup.LayoutParams p) => p is LayoutParams;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public int Span { get; set; } = 1;
        }
    }

    public class TabHost : FrameLayout
    {
        public TabHost(Context context) : base(context) { }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// The parent argument is dropped, so these args have no Parent, unlike
            /// Xamarin.Android's ItemClickEventArgs, which exposes it.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { View = view; Position = position; Id = id; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
        {
            public AdapterContextMenuInfo(View targetView, int position, long id) { TargetView = targetView; Position = position; Id = id; }
            public View TargetView { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    // The rows are the list's children, made by the adapter (GetView with the previous row at that position).
    // Like Android, it keeps the adapter's count from the last notification; a layout of the shown list that finds
    // another count throws.
    public class ListView : AdapterView
    {
        BaseAdapter _adapter;
        int _itemCount;

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Changed -= Rebuild;
                _adapter = value;
                if (_adapter != null) _adapter.Changed += Rebuild;
                Rebuild();
            }
        }

        public void InvalidateViews()
        {
            if (Visibility != ViewStates.Gone && _adapter != null && _adapter.Count != _itemCount)
                throw new InvalidOperationException("IllegalStateException: The content of the adapter has changed but ListView did not receive a notification.");
            Rebuild();
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            var click = ItemClick;
            if (click == null) return false;
            click(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        void Rebuild()
        {
            var old = Children.ToList();
            RemoveAllViews();
            if (_adapter == null) return;
            _itemCount = _adapter.Count;
            // A row is built for every position at once here; Android's ListView asks the adapter
            // only for the rows on screen and recycles them while scrolling.
            for (var i = 0; i < _adapter.Count; i++)
            {
                var row = _adapter.GetView(i, i < old.Count ? old[i] : null, this)
                    ?? throw new InvalidOperationException("NullPointerException: the adapter " + _adapter.GetType().Name + " gave no view for row " + i);
                AddView(row);
            }
        }
    }

    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        /// <summary>
        /// This does nothing in this stub; on Android it ties the controller's overlay to the given
        /// view.
        /// </summary>
        public void SetAnchorView(View view) { }
    }

    // After Start the video is fetched over HTTP; Prepared or Error follows on the UI thread.
    public class VideoView : View
    {
        internal Net.Uri Uri;
        internal string State;

        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler Prepared;
        public event EventHandler<Media.MediaPlayer.ErrorEventArgs> Error;

        /// <summary>
        /// The controller is ignored here; Android shows its playback buttons over the video.
        /// </summary>
        public void SetMediaController(MediaController controller) { }
        public void SetVideoURI(Net.Uri uri) { Uri = uri; State = null; }

        public void Start()
        {
            if (Uri == null || State != null) return;
            State = "preparing";
            Device.FetchAsync(Uri.ToString(), answer =>
            {
                // The video counts as ready as soon as the HTTP fetch gives a status below 400;
                // Android prepares only after opening and decoding the media.
                if (answer.Error == null && answer.Status < 400)
                {
                    State = "playing";
                    Prepared?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    State = "error";
                    Error?.Invoke(this, new Media.MediaPlayer.ErrorEventArgs());
                }
            });
        }
    }

    // Kept by the AppWidgetManager and applied to a freshly inflated layout whenever the widget is shown.
    public class RemoteViews : Java.Lang.Object
    {
        internal readonly int LayoutId;
        readonly List<(int Id, Action<View> Apply)> _actions = new List<(int, Action<View>)>();

        /// <summary>
        /// The package name is ignored and the layout is inflated with whatever context Apply gets,
        /// whereas Android loads the layout from the named package.
        /// </summary>
        public RemoteViews(string packageName, int layoutId) { LayoutId = layoutId; }

        public void SetViewVisibility(int viewId, ViewStates visibility) => _actions.Add((viewId, v => v.Visibility = visibility));
        public void SetTextViewText(int viewId, string text) => _actions.Add((viewId, v => As<TextView>(v).Text = text));
        public void SetImageViewBitmap(int viewId, Bitmap bitmap) => _actions.Add((viewId, v => As<ImageView>(v).SetImageBitmap(bitmap)));
        public void SetOnClickPendingIntent(int viewId, PendingIntent pendingIntent) => _actions.Add((viewId, v => v.Click += (s, e) => pendingIntent.Send()));

        static T As<T>(View v) where T : View => v as T ?? throw new InvalidOperationException("ActionException: view " + Device.IdName(v.Id) + " is no " + typeof(T).Name);

        internal View Apply(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(LayoutId, null);
            foreach (var (id, apply) in _actions)
                apply(root.FindViewById(id) ?? throw new InvalidOperationException("ActionException: can't find view: 0x" + id.ToString("x") + " (" + Device.IdName(id) + ")"));
            return root;
        }
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        /// <summary>
        /// This carries no data here; Xamarin.Android's version carries the error codes (What,
        /// Extra) and a Handled flag.
        /// </summary>
        public class ErrorEventArgs : EventArgs { }
    }
}
