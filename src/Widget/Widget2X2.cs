/*
 * Drives a 2x2 home-screen weather widget as an Android broadcast receiver. Update broadcasts
 * reach UpdateWidget, whether they come from the system, the refresh icon or this class's own
 * alarm. UpdateWidget reads the widget's stored location id and hands a new WidgetWeather worker
 * three callbacks: ShowGetLocation and ShowLoadingData for progress states, and
 * OnGetWidgetWeatherComplete for the outcome. The outcome is drawn by ShowWeather or ShowError,
 * and each of them wires the tap targets and schedules the next update, one hour after success or
 * five minutes after an error. Removing a widget deletes its stored preferences.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Net;
using Uri = Android.Net.Uri;

namespace AgrarWetter.Widget
{
    /// <summary>
    /// Registered for the widget update action, with provider metadata taken from the 2x2 XML
    /// resource. The class keeps no instance state: every drawing helper is static and works from
    /// the context and widget id alone.
    /// </summary>
    [BroadcastReceiver(Label = "Agrar Wetter 2x2")]
    [IntentFilter(new[] { AppWidgetManager.ActionAppwidgetUpdate })]
    [MetaData(AppWidgetManager.MetaDataAppwidgetProvider, Resource = "@xml/widget_provider_2x2")]
    internal class Widget2X2 : AppWidgetProvider
    {
        private const string URIScheme = "welvazo_widget";                

        // Delay before the next automatic refresh after a successful load: 1000 × 60 × 60 =
        // 3,600,000 ms.
        private const long UpdateTimeSuc = 1000*60*60; // 1 Stunde
        // Retry delay after an error: 1000 × 60 × 5 = 300,000 ms.
        private const long UpdateTimeErr = 1000*60*5; // 5 Minuten

        // Receives the ids the system asks to refresh, or a one-element array from OnReceive, and
        // handles each id independently. The manager passed in is carried along, but the drawing
        // helpers look up their own instance through AppWidgetManager.GetInstance.
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            foreach (var appWidgetId in appWidgetIds)
            {
                UpdateWidget(context, appWidgetManager, appWidgetId);
            }
        }

        // Intercepts delete and update actions that carry a single widget id under the key
        // "appWidgetId", which is the value of AppWidgetManager.ExtraAppwidgetId. The refresh icon
        // and the alarm both put exactly one id, so this is how they reach OnUpdate. A missing id
        // reads as 0, which Android uses as the invalid widget id. Such intents, like every other
        // action, go to the base class for its normal dispatch, for example the system update that
        // carries an id array.
        public override void OnReceive(Context context, Intent intent)
        {
            var action = intent.Action;
            switch (action)
            {
                case AppWidgetManager.ActionAppwidgetDeleted:
                    {
                        var widgetId = intent.Extras.GetInt("appWidgetId", 0);
                        if (widgetId != 0)
                            OnDeleted(context, new[] {widgetId});
                        else
                            base.OnReceive(context, intent);

                        break;
                    }

                // Path taken by the broadcasts built in SetPendingIntents and SetUpdateTimer.
                case AppWidgetManager.ActionAppwidgetUpdate:
                    {
                        var widgetId = intent.Extras.GetInt("appWidgetId", 0);
                        if (widgetId != 0)
                            OnUpdate(context, AppWidgetManager.GetInstance(context), new[] {widgetId});
                        else
                            base.OnReceive(context, intent);

                        break;
                    }

                default:
                    base.OnReceive(context, intent);
                    break;
            }
        }

        // Clears the location preference stored for each removed widget, then lets the base class
        // finish.
        public override void OnDeleted(Context context, int[] appWidgetIds)
        {
            foreach (var appWidgetId in appWidgetIds)
            {
                ConfigureWidget.DeleteWidgetPreferences(appWidgetId);
            }

            base.OnDeleted(context, appWidgetIds);
        }

        #region Update

        // Entry point for a refresh: looks up the location id that ConfigureWidget saved for this
        // widget and delegates to the overload below.
        public static void UpdateWidget(Context context, AppWidgetManager appWidgetManager, int widgetId)
        {
            var locId = ConfigureWidget.LoadWidgetPreferences(widgetId);
            UpdateWidget(context, appWidgetManager, widgetId, locId);
        }

        // Starts a fresh WidgetWeather load for the given location. This method draws nothing
        // itself; the widget's appearance is set only by the three callbacks passed to the worker,
        // for locating, loading and the final result.
        public static void UpdateWidget(Context context, AppWidgetManager appWidgetManager, int widgetId, int locationId)
        {
            var worker = new WidgetWeather();
            worker.LoadWeather(context, widgetId, OnGetWidgetWeatherComplete, locationId, ShowLoadingData, ShowGetLocation);
        }

        // Result callback. result is read only when success is true; otherwise the error view is
        // drawn for the reported WidgetError.
        private static void OnGetWidgetWeatherComplete(Context context, int widgetId, WidgetWeather result, bool success, WidgetError error)
        {
            if (!success)
            {
                ShowError(context, widgetId, error);
                return;
            }

            ShowWeather(context, widgetId, result);
        }

        // Builds a full error layout: every weather view is hidden and the info text shows a
        // message chosen from widgetError. Settings and refresh stay tappable so the user can
        // reconfigure or retry by hand. The app-start target is not wired, and a retry is
        // scheduled after UpdateTimeErr.
        private static void ShowError(Context context, int widgetId, WidgetError widgetError)
        {
            var manager = AppWidgetManager.GetInstance(context);

            var updateViews = new RemoteViews(context.PackageName, Resource.Layout.Widget2X2);

            // Stays empty for any WidgetError value not listed below, which leaves a blank info
            // line.
            var errorText = string.Empty;

            // For example, NetworkError picks the Error_NetworkError string, while the generic
            // Error case reuses the error title text.
            switch (widgetError)
            {
                case WidgetError.NetworkError:
                    errorText = context.GetString(Resource.String.Error_NetworkError);
                    break;
                case WidgetError.LocationError:
                    errorText = context.GetString(Resource.String.Error_LocationError);
                    break;
                case WidgetError.NoDataError:
                    errorText = context.GetString(Resource.String.Error_NoDataError);
                    break;
                case WidgetError.Error:
                    errorText = context.GetString(Resource.String.Error_Title);
                    break;
            }

            // A new RemoteViews starts from the layout defaults, so every view that must not show
            // is hidden explicitly rather than relying on what an earlier state displayed.
            updateViews.SetViewVisibility(Resource.Id.Watch, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.ImageView, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewLocation, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewTemperature, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewWeather, ViewStates.Gone);

            updateViews.SetViewVisibility(Resource.Id.TextViewInfo, ViewStates.Visible);
            updateViews.SetTextViewText(Resource.Id.TextViewInfo, errorText);

            // The flags are edit, refresh and startApp.
            SetPendingIntents(updateViews, context, widgetId, true, true, false);

            // Builds the same refresh PendingIntent as the icon, so this alarm replaces any
            // earlier one for this widget instead of adding a second.
            SetUpdateTimer(context, widgetId, UpdateTimeErr);

            manager.UpdateAppWidget(widgetId, updateViews);
        }

        // Success view. It fills the location name, icon, temperature and description from the
        // loaded WidgetWeather, and hides the info text and the Watch indicator. It then makes all
        // three tap targets live and schedules the next refresh after UpdateTimeSuc.
        private static void ShowWeather(Context context, int widgetId, WidgetWeather weather)
        {
            var manager = AppWidgetManager.GetInstance(context);

            var updateViews = new RemoteViews(context.PackageName, Resource.Layout.Widget2X2);

            updateViews.SetViewVisibility(Resource.Id.TextViewInfo, ViewStates.Gone);

            updateViews.SetTextViewText(Resource.Id.TextViewLocation, weather.Name);
            updateViews.SetViewVisibility(Resource.Id.TextViewLocation, ViewStates.Visible);

            updateViews.SetViewVisibility(Resource.Id.Watch, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.ImageView, ViewStates.Visible);
            // The icon is downloaded synchronously on the current thread. Any failure yields null
            // from GetBitmapFromUrl, and that null is passed on as is.
            updateViews.SetImageViewBitmap(Resource.Id.ImageView, GetBitmapFromUrl(weather.ImageUri));

            updateViews.SetViewVisibility(Resource.Id.TextViewTemperature, ViewStates.Visible);
            updateViews.SetTextViewText(Resource.Id.TextViewTemperature, weather.Temperature);

            updateViews.SetViewVisibility(Resource.Id.TextViewWeather, ViewStates.Visible);
            updateViews.SetTextViewText(Resource.Id.TextViewWeather, weather.Description);

            // LayoutLoading is shown because it is also the tap target that opens LoaderActivity,
            // which is wired below with startApp true.
            updateViews.SetViewVisibility(Resource.Id.LayoutLoading, ViewStates.Visible);

            SetPendingIntents(updateViews, context, widgetId, true, true, true);

            SetUpdateTimer(context, widgetId, UpdateTimeSuc);

            manager.UpdateAppWidget(widgetId, updateViews);
        }

        

        // Progress state while the worker determines the position. It hides the weather views and
        // LayoutLoading, and shows the Watch indicator with a fixed German status text. No tap
        // intents or timer are set here; ShowWeather and ShowError attach those.
        public static void ShowGetLocation(Context context, int widgetId)
        {
            var manager = AppWidgetManager.GetInstance(context);

            var updateViews = new RemoteViews(context.PackageName, Resource.Layout.Widget2X2);

            updateViews.SetViewVisibility(Resource.Id.ImageView, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewWeather, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewLocation, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.LayoutLoading, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewTemperature, ViewStates.Gone);

            updateViews.SetViewVisibility(Resource.Id.TextViewInfo, ViewStates.Visible);
            updateViews.SetTextViewText(Resource.Id.TextViewInfo, "Bestimme Position...");

            updateViews.SetViewVisibility(Resource.Id.Watch, ViewStates.Visible);

            manager.UpdateAppWidget(widgetId, updateViews);            
        }
        // Progress state while weather data is fetched. It differs from ShowGetLocation only in
        // its text and in leaving LayoutLoading at its layout-default visibility.
        public static void ShowLoadingData(Context context, int widgetId)
        {
            var manager = AppWidgetManager.GetInstance(context);

            var updateViews = new RemoteViews(context.PackageName, Resource.Layout.Widget2X2);

            updateViews.SetViewVisibility(Resource.Id.ImageView, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewWeather, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewLocation, ViewStates.Gone);
            updateViews.SetViewVisibility(Resource.Id.TextViewTemperature, ViewStates.Gone);

            updateViews.SetViewVisibility(Resource.Id.TextViewInfo, ViewStates.Visible);
            updateViews.SetTextViewText(Resource.Id.TextViewInfo, "Lade Daten...");

            updateViews.SetViewVisibility(Resource.Id.Watch, ViewStates.Visible);

            manager.UpdateAppWidget(widgetId, updateViews);  
        }

        private static void SetPendingIntents(RemoteViews views, Context context, int widgetId, bool edit, bool refresh, bool startApp)
        {
            if (edit)
            {
                var intent = new Intent(context, typeof(ConfigureWidget));
                intent.PutExtra(AppWidgetManager.ExtraAppwidgetId, widgetId);
                intent.SetData(Uri.WithAppendedPath(Uri.Parse(URIScheme + "://widget/id/edit/"), widgetId.ToString()));
                var pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);
                views.SetOnClickPendingIntent(Resource.Id.ImageViewSettings, pendingIntent);
            }

            if (refresh)
            {
                // Broadcasts the update action back to this receiver, where OnReceive finds the
                // single id and calls OnUpdate for it.
                var intent = new Intent(context, typeof(Widget2X2));
                intent.SetAction(AppWidgetManager.ActionAppwidgetUpdate);               
                intent.PutExtra(AppWidgetManager.ExtraAppwidgetId, widgetId);
                intent.SetData(Uri.WithAppendedPath(Uri.Parse(URIScheme + "://widget/id/refresh/"), widgetId.ToString()));
                var pendingIntent = PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.UpdateCurrent);
                views.SetOnClickPendingIntent(Resource.Id.ImageViewRefresh, pendingIntent);
            }

            if (startApp)
            {
                // Opens LoaderActivity with the main action when the content area is tapped.
                var intent = new Intent(context, typeof(LoaderActivity));
                intent.SetAction(Intent.ActionMain);
                intent.PutExtra(AppWidgetManager.ExtraAppwidgetId, widgetId);
                intent.SetData(Uri.WithAppendedPath(Uri.Parse(URIScheme + "://widget/id/main/"), widgetId.ToString()));
                var pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);
                views.SetOnClickPendingIntent(Resource.Id.LayoutLoading, pendingIntent);
            }
        }

        // Schedules one broadcast of the refresh intent, timeToWaitInMillis after the current
        // wall-clock time. AlarmType.Rtc does not wake a sleeping device, so a due refresh is
        // delivered once the device wakes. Each drawn result or error schedules its own successor,
        // which keeps refreshes going.
        private static void SetUpdateTimer(Context context, int appWidgetId, long timeToWaitInMillis)
        {
            var intent = new Intent(context, typeof(Widget2X2));
            intent.SetAction(AppWidgetManager.ActionAppwidgetUpdate);
            intent.PutExtra(AppWidgetManager.ExtraAppwidgetId, appWidgetId);
            intent.SetData(Uri.WithAppendedPath(Uri.Parse(URIScheme + "://widget/id/refresh/"), appWidgetId.ToString()));
            var refreshPendingIntent = PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.UpdateCurrent);

            var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            // Example: with UpdateTimeErr the trigger time is now + 300,000 ms, five minutes
            // ahead.
            alarmManager.Set(AlarmType.Rtc, Java.Lang.JavaSystem.CurrentTimeMillis() + timeToWaitInMillis, refreshPendingIntent);
        }

        // Opens urlString, decodes the stream into a bitmap and disposes the URL and stream
        // afterwards, all in one blocking call. Any exception, such as a malformed URL, a network
        // failure or a decode error, is swallowed and becomes null. DecodeStream itself also
        // returns null for data it cannot decode.
        private static Bitmap GetBitmapFromUrl(string urlString)
        {
            try
            {
                using (var url = new URL(urlString))
                using (var stream = url.OpenStream())
                    return BitmapFactory.DecodeStream(stream);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
