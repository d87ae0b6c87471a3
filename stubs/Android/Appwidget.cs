// Stand-in of the Android device and API for AgrarWetter: Android.Appwidget (the widget manager, providers known
// from their [BroadcastReceiver] and [MetaData] attributes and their xml, AppWidgetProvider's dispatch).
using System;
using System.Xml.Linq;
using Android.Content;
using Android.Emulator;
using Android.Widget;

namespace Android.Appwidget
{
    public class AppWidgetManager : Java.Lang.Object
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
        public const string ActionAppwidgetDeleted = "android.appwidget.action.APPWIDGET_DELETED";
        public const string ActionAppwidgetConfigure = "android.appwidget.action.APPWIDGET_CONFIGURE";
        public const string MetaDataAppwidgetProvider = "android.appwidget.provider";
        public const string ExtraAppwidgetId = "appWidgetId";
        public const string ExtraAppwidgetIds = "appWidgetIds";

        internal AppWidgetManager() { }

        public static AppWidgetManager GetInstance(Context context) => Device.WidgetManager;

        // Kept for the widget; the device shows it by applying it to a fresh inflation of its layout.
        public void UpdateAppWidget(int appWidgetId, RemoteViews views) => Device.UpdateWidget(appWidgetId, views);

        public AppWidgetProviderInfo GetAppWidgetInfo(int appWidgetId) => Device.WidgetInfo(appWidgetId);
    }

    public class AppWidgetProviderInfo : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        internal AppWidgetProviderInfo(Type provider, string label, string xmlName, XElement xml)
        {
            Provider = provider;
            Label = label;
            XmlName = xmlName;
            var layout = (string)xml.Attribute(A + "initialLayout") ?? throw new InvalidOperationException("xml/" + xmlName + " names no initialLayout");
            InitialLayout = Device.Resources.Resolve(layout);
            Device.Resources.Layout(InitialLayout);
            ConfigureClass = (string)xml.Attribute(A + "configure");
        }

        public int InitialLayout { get; }
        internal readonly Type Provider;
        internal readonly string Label, XmlName, ConfigureClass;
    }

    public class AppWidgetProvider : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var extras = intent.Extras;
            // Only the update and deleted actions are dispatched here; Android's AppWidgetProvider
            // also handles the enabled, disabled and options-changed actions through OnEnabled,
            // OnDisabled and OnAppWidgetOptionsChanged.
            switch (intent.Action)
            {
                case AppWidgetManager.ActionAppwidgetUpdate:
                    var ids = extras?.GetIntArray(AppWidgetManager.ExtraAppwidgetIds);
                    // Falling back to a single appWidgetId is this stub's own; Android's OnReceive
                    // reads only the appWidgetIds array for an update.
                    if (ids == null && extras != null && extras.GetInt(AppWidgetManager.ExtraAppwidgetId, 0) != 0)
                        ids = new[] { extras.GetInt(AppWidgetManager.ExtraAppwidgetId) };
                    if (ids != null && ids.Length > 0) OnUpdate(context, AppWidgetManager.GetInstance(context), ids);
                    break;
                case AppWidgetManager.ActionAppwidgetDeleted:
                    if (extras != null && extras.GetInt(AppWidgetManager.ExtraAppwidgetId, 0) != 0)
                        OnDeleted(context, new[] { extras.GetInt(AppWidgetManager.ExtraAppwidgetId) });
                    break;
            }
        }

        public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
        public virtual void OnDeleted(Context context, int[] appWidgetIds) { }
    }
}
