// Stand-in of the Android device and API for AgrarWetter: Android.App (Application, Activity and its life cycle as
// the device drives it, dialogs, PendingIntent, the manifest attributes).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Emulator;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Application : Context
    {
        public Application() { }
        public Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer) { }
        public virtual void OnCreate() { }
    }

    public class Activity : Context
    {
        Window _window;
        LayoutInflater _inflater;
        internal View Focused;
        internal bool Created, Resumed, Destroyed, Finishing;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal Action<Result, Intent> ResultTo;   // who gets the result when this activity finishes

        public Intent Intent { get; set; }
        public LayoutInflater LayoutInflater => _inflater ??= LayoutInflater.From(this);
        public Window Window => _window ??= new Window(this);
        public bool IsFinishing => Finishing;

        public View CurrentFocus
        {
            // Falls back to the first child of the window root when no attached view is marked
            // focused, where Android gives null if no view holds focus.
            get
            {
                var decor = Window.DecorView;
                if (Focused != null && Focused.IsIn(decor)) return Focused;
                return decor.ChildCount > 0 ? decor.GetChildAt(0) : null;
            }
        }

        /// <summary>
        /// Always returns true here, where Android returns false for a feature it does not support;
        /// the thrown type also differs from Android's AndroidRuntimeException.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            if (Window.DecorView.ChildCount > 0)
                throw new InvalidOperationException("AndroidRuntimeException: requestFeature() must be called before adding content");
            return true;
        }

        public virtual void SetContentView(int layoutResID)
        {
            Window.DecorView.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.DecorView, true);
        }

        public virtual void SetContentView(View view)
        {
            Window.DecorView.RemoveAllViews();
            Window.DecorView.AddView(view);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        /// <summary>
        /// Always passes a null Bundle, where Android passes the saved state when an activity is
        /// recreated.
        /// </summary>
        internal void DispatchCreate() => OnCreate(null);
        internal void DispatchResume() => OnResume();
        internal void DispatchPause() => OnPause();
        internal void DispatchDestroy() => OnDestroy();
        internal void DispatchActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void RunOnUiThread(Action action)
        {
            if (Device.OnUiThread) action(); else Device.Post(action);
        }

        public override void StartActivity(Intent intent) => Device.StartActivity(intent, this, null);

        public void StartActivityForResult(Intent intent, int requestCode) =>
            Device.StartActivity(intent, this, requestCode < 0 ? null : (r, d) => { if (!Destroyed) DispatchActivityResult(requestCode, r, d); });

        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public void Finish()
        {
            if (Finishing) return;
            Finishing = true;
            if (Created) Device.Post(() => Device.RemoveActivity(this));   // else the start sees it after OnCreate
        }

        public void RegisterForContextMenu(View view) => view.ContextMenuOwner = this;
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    // A dialog lies over its owner activity from Show until Dismiss (or one of its buttons is pressed).
    public class Dialog : Java.Lang.Object
    {
        internal readonly Context Owner;
        internal readonly FrameLayout Content;
        internal bool Showing;
        bool _cancelable = true;

        public Dialog(Context context)
        {
            Owner = context;
            Content = new FrameLayout(context) { IsWindowRoot = true };
        }

        public string Title { get; private set; }
        public bool IsShowing { get { lock (Device.Gate) return Showing; } }
        internal bool Cancelable => _cancelable;

        public void SetTitle(string title) => Title = title;
        public void SetCancelable(bool flag) => _cancelable = flag;

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.From(Owner).Inflate(layoutResID, Content, true);
        }

        public View FindViewById(int id) => Content.FindViewById(id);

        public void Show()
        {
            lock (Device.Gate)
            {
                if (Showing) return;
                // Android throws WindowManager.BadTokenException when a dialog is shown for a
                // context that is not a running activity; this stub silently shows nothing.
                if (!(Owner is Activity a) || a.Destroyed) return;   // no window to lie over: nothing is shown
                Showing = true;
                Device.ShowDialog(this);
            }
        }

        public void Dismiss()
        {
            lock (Device.Gate)
            {
                if (!Showing) return;
                Showing = false;
                Device.HideDialog(this);
            }
        }
    }

    public class AlertDialog : Dialog
    {
        internal const int ButtonPositive = -1, ButtonNegative = -2, ButtonNeutral = -3;
        internal readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons =
            new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        public AlertDialog(Context context) : base(context) { }

        internal string Message { get; private set; }
        public void SetMessage(string message) => Message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(ButtonPositive, text, handler);

        internal void AddButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.RemoveAll(b => b.Which == which);
            Buttons.Add((which, text, handler));
            Buttons.Sort((x, y) => Order(x.Which).CompareTo(Order(y.Which)));
        }

        static int Order(int which) => which == ButtonPositive ? 0 : which == ButtonNeutral ? 1 : 2;

        // The handler runs, then the dialog closes.
        internal void Press(int which)
        {
            var b = Buttons.First(x => x.Which == which);
            try { b.Handler?.Invoke(this, new DialogClickEventArgs(which)); }
            finally { Dismiss(); }
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;
            public Builder(Context context) { _dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { _dialog.SetMessage(message); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.AddButton(ButtonPositive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.AddButton(ButtonNegative, text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.AddButton(ButtonNeutral, text, handler); return this; }
            public AlertDialog Create() => _dialog;
            public AlertDialog Show() { _dialog.Show(); return _dialog; }
        }
    }

    /// <summary>
    /// Has no spinner, progress value or indeterminate setting here, whereas Android's
    /// ProgressDialog shows a progress indicator beside its message.
    /// </summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
    }

    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent _intent;
        readonly bool _broadcast;
        PendingIntent(Intent intent, bool broadcast) { _intent = intent.Copy(); _broadcast = broadcast; }

        internal Intent Intent => _intent;

        // As Android matches them: the same kind, and the intents' action, data and class (extras aside).
        internal bool Matches(PendingIntent other) =>
            _broadcast == other._broadcast && _intent.Action == other._intent.Action && _intent.Component == other._intent.Component
            && _intent.Data?.ToString() == other._intent.Data?.ToString();

        /// <summary>
        /// The request code and flags are ignored here. Android counts the request code in a
        /// PendingIntent's identity and honours NoCreate, CancelCurrent, UpdateCurrent and OneShot;
        /// this stub does none of that.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent, false);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent, true);

        // From any thread: starts the activity, or delivers the broadcast on the UI thread to a new receiver.
        public void Send()
        {
            if (_broadcast) Device.SendBroadcast(_intent.Copy());
            else Device.StartActivity(_intent.Copy(), null, null);
        }
    }

    public enum AlarmType { Rtc = 1 }

    // The device keeps one alarm per PendingIntent: setting it again replaces the earlier one; at its time
    // (wall clock, in milliseconds) the device sends it.
    public class AlarmManager : Java.Lang.Object
    {
        internal AlarmManager() { }
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => Device.SetAlarm(triggerAtMillis, operation);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public bool AllowTaskReparenting { get; set; }
        public string TaskAffinity { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Theme { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
        public string Value { get; set; }
    }
}
