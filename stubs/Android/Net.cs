// Stand-in of the Android device and API for AgrarWetter: Android.Net (Uri, connectivity), Android.Webkit (WebView
// over HTTP), Android.Graphics (bitmaps from PNG bytes, colours, drawables), Android.Locations (one provider with a
// settable fix), and the used-only-in-a-using namespaces Android.Telephony and Android.Text.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Emulator;
using Android.OS;
using Android.Util;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _s;
        Uri(string s) { _s = s; }
        public static Uri Parse(string uriString) => uriString == null ? throw new ArgumentNullException(nameof(uriString)) : new Uri(uriString);
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) =>
            new Uri(baseUri._s.EndsWith("/") ? baseUri._s + System.Uri.EscapeDataString(pathSegment) : baseUri._s + "/" + System.Uri.EscapeDataString(pathSegment));
        public override string ToString() => _s;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected) { IsConnected = connected; }
        public bool IsConnected { get; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager() { }
        /// <summary>
        /// Always one entry here, whose IsConnected follows the device's online flag; Android lists
        /// one NetworkInfo per network type.
        /// </summary>
        public NetworkInfo[] GetAllNetworkInfo() => new[] { new NetworkInfo(Device.Online) };
    }
}

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    // LoadUrl: OnPageStarted is posted, the page is fetched over HTTP, then OnPageFinished on the UI thread.
    public class WebView : Views.View
    {
        WebViewClient _client;
        int _load;
        internal string State;
        internal int Status;
        internal long Size;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => _client = client;

        public void LoadUrl(string url)
        {
            var load = ++_load;
            Url = url;
            State = "loading";
            Device.Post(() => { if (load == _load) _client?.OnPageStarted(this, url, null); });
            Device.FetchAsync(url, answer =>
            {
                if (load != _load) return;
                Status = answer.Status;
                Size = answer.Body?.Length ?? 0;
                State = answer.Error == null && answer.Status < 400 ? "loaded" : "error";
                _client?.OnPageFinished(this, url);
            });
        }
    }
}

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
    }

    public static class BitmapFactory
    {
        static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        // A bitmap of a PNG's size; null when the bytes are no PNG (as Android gives null for what it can't decode).
        public static Bitmap DecodeStream(Stream stream)
        {
            if (stream == null) return null;
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            var b = buffer.ToArray();
            // JPEG, GIF and WebP data also give null here, while Android decodes them; only the
            // PNG header is read, never the pixels.
            if (b.Length < 24) return null;
            for (var i = 0; i < 8; i++) if (b[i] != Signature[i]) return null;
            if (b[12] != 'I' || b[13] != 'H' || b[14] != 'D' || b[15] != 'R') return null;
            int Int(int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
            return new Bitmap(Int(16), Int(20));
        }
    }

    public struct Color
    {
        public Color(int r, int g, int b) { R = (byte)r; G = (byte)g; B = (byte)b; A = 255; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }
        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);
        public override string ToString() => "#" + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal string ResourceName;
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// res is ignored here; Android uses it to set the drawable's target density.
        /// </summary>
        public BitmapDrawable(Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }
}

namespace Android.Locations
{
    public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2 }
    public enum Power { NoRequirement = 0, Low = 1, Medium = 2, High = 3 }
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        internal Location(double latitude, double longitude, long time) { Latitude = latitude; Longitude = longitude; Time = time; }
        public long Time { get; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public Power PowerRequirement { get; set; }
    }

    // One provider ("network"): off, on without a fix, or on with the fix the user set.
    public class LocationManager : Java.Lang.Object
    {
        internal const string Provider = "network";
        readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        internal LocationManager() { }

        /// <summary>
        /// criteria is ignored here; Android chooses among its providers by the requested accuracy
        /// and power.
        /// </summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => Device.LocationOn || !enabledOnly ? Provider : null;

        public Location GetLastKnownLocation(string provider)
        {
            Check(provider);
            return Device.LocationOn ? Device.Fix : null;
        }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            Check(provider);
            lock (_listeners) if (!_listeners.Contains(listener)) _listeners.Add(listener);
            // minTime and minDistance are ignored here; Android uses them to throttle updates.
            if (Device.LocationOn && Device.Fix != null) Deliver(listener);
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_listeners) _listeners.Remove(listener);
        }

        // A new fix goes to every listener, on the UI thread, with a fresh time.
        internal void FixChanged()
        {
            lock (_listeners) foreach (var l in _listeners) Deliver(l);
        }

        void Deliver(ILocationListener listener)
        {
            var fix = Device.Fix;
            Device.Post(() =>
            {
                bool still;
                lock (_listeners) still = _listeners.Contains(listener);
                if (still && Device.LocationOn && fix != null) listener.OnLocationChanged(new Location(fix.Latitude, fix.Longitude, Java.Lang.JavaSystem.CurrentTimeMillis()));
            });
        }

        static void Check(string provider)
        {
            if (provider != Provider) throw new ArgumentException("provider doesn't exist: " + provider);
        }
    }
}

namespace Android.Telephony
{
    public static class TelephonyManager { }
}

namespace Android.Text
{
    public static class TextUtils { }
}
