/*
 * Screen size and density helpers built on WeatherApplication.AppContext, so they work only after
 * the application's OnCreate has run. Conversions between pixels and density-independent pixels
 * scale DensityDpi against the medium density of 160 dpi. Results are truncated to whole numbers.
 */
using Android.Content;
using Android.Views;
using Java.Interop;

namespace AgrarWetter.Utils.Units
{
    internal static class Units
    {
        public static int GetScreenWidth()
        {
            var display = WeatherApplication.AppContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            // Display.Width and Height are raw pixels.
            return display.Width;
        }

        public static int GetScreenHeight()
        {
            var display = WeatherApplication.AppContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            return display.Height;
        }

        public static int GetMeasuredHeightDp(View view)
        {
            var display = WeatherApplication.AppContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            
            var metrics = new Android.Util.DisplayMetrics();

            display.GetMetrics(metrics);

            var densityDpi = metrics.DensityDpi;

            // Measuring with 0,0 passes unspecified constraints, so the view reports its natural
            // size.
            view.Measure(0,0);
            var height = view.MeasuredHeight;
            // Multiplication happens before the integer division. A 300 px view at 320 dpi, for
            // example, gives 300 * 160 / 320 = 150.
            return height * (int) Android.Util.DisplayMetricsDensity.Medium/(int) densityDpi ;
        }

        public static int ConvertToDp(int px)
        {
            var wm = WeatherApplication.AppContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            var display = wm.DefaultDisplay;
            var metrics = new Android.Util.DisplayMetrics();

            display.GetMetrics(metrics);

            var dpi = metrics.DensityDpi;

            // Integer arithmetic drops the fraction: 100 px at 480 dpi gives 16000 / 480 = 33.
            return ((px*(int) Android.Util.DisplayMetricsDensity.Medium/(int) (dpi)));
        }

        public static int ConvertToPx(int dp)
        {
            var display = WeatherApplication.AppContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;

            var metrics = new Android.Util.DisplayMetrics();

            display.GetMetrics(metrics);

            var dpi = metrics.DensityDpi;

            // The inverse of ConvertToDp: 10 dp at 240 dpi gives 2400 / 160 = 15 px.
            return (dp*(int) (dpi)/(int) Android.Util.DisplayMetricsDensity.Medium);
        }

        public static int ConvertDpToPixel(float dp)
        {
            var resources = WeatherApplication.AppContext.Resources;
            var metrics = resources.DisplayMetrics;
            // Takes metrics from the app resources rather than the display. The arithmetic stays
            // in float until the final cast, so 10.5 dp at 240 dpi gives 2520 / 160 = 15.75,
            // truncated to 15.
            return (int) (dp*(int) metrics.DensityDpi/(int) Android.Util.DisplayMetricsDensity.Medium);
        }

        public static int ConvertPixelsToDp(float px)
        {
            var resources = WeatherApplication.AppContext.Resources;
            var metrics = resources.DisplayMetrics;
            // Also stays in float until the cast: 25 px at 480 dpi gives 4000 / 480 ≈ 8.33,
            // returned as 8.
            return (int) (px*(int) Android.Util.DisplayMetricsDensity.Medium/(int) metrics.DensityDpi);
        }
    }
}
