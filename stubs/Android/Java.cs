// Stand-in of the Android device and API for AgrarWetter: the Java runtime pieces the app touches
// (Java.Lang, Java.Interop, Java.Net, Java.IO) and Android.Runtime.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// Does nothing in this stub; Xamarin's Java.Lang.Object.Dispose releases the reference to
        /// its Java peer.
        /// </summary>
        public void Dispose() { }

        public static implicit operator Object(int value) => new Integer(value);
    }

    internal sealed class Integer : Object
    {
        internal readonly int Value;
        internal Integer(int value) { Value = value; }
        public override string ToString() => Value.ToString();
        public override bool Equals(object o) => o is Integer i && i.Value == Value;
        public override int GetHashCode() => Value;
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Java.Interop
{
    public static class JavaObjectExtensions
    {
        /// <summary>
        /// A plain CLR cast here; Xamarin's JavaCast can wrap the same Java instance in another
        /// bound type.
        /// </summary>
        public static T JavaCast<T>(this Java.Lang.Object o) where T : class => (T)(object)o;
    }
}

namespace Java.Net
{
    public class URL : Java.Lang.Object, IDisposable
    {
        readonly string _spec;

        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, UriKind.Absolute, out _))
                throw new InvalidOperationException("java.net.MalformedURLException: " + spec);
            _spec = spec;
        }

        // HTTP GET through the device's HttpClient; a failed answer throws as java.io.IOException would.
        public Stream OpenStream()
        {
            var answer = Android.Emulator.Device.Fetch(_spec);
            if (answer.Error != null) throw new IOException("java.io.IOException: " + _spec, answer.Error);
            if (answer.Status >= 400) throw new IOException("java.io.FileNotFoundException: " + _spec + " (HTTP " + answer.Status + ")");
            return new MemoryStream(answer.Body, false);
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public static class ResourceIdManager
    {
        static bool _done;

        // Calls the app's Resource.UpdateIdValues() once per boot (the designer's Resource ctor calls this too).
        public static void UpdateIdValues()
        {
            if (_done) return;
            var app = Android.Emulator.Device.App ?? throw new InvalidOperationException("The device has not booted.");
            _done = true;
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null)
                ?? throw new InvalidOperationException("The app " + app.GetName().Name + " has no Resource class with UpdateIdValues.");
            resource.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }

        internal static void Reset() => _done = false;
    }
}
