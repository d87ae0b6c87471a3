/*
 * Loads the list of weather maps using the same reply-versus-timeout race as the other loaders.
 * LoadData asks the weather service for maps sized to the screen width and then starts a
 * LoadingTimeout timer. The reply handler and the timer's Elapsed handler both lock the loader, so
 * only the first to arrive publishes to WeatherApplication.ActWeatherMaps and runs the callback.
 * Load without a callback only updates that shared list.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Android.Content;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;
using AgrarWetter.Utils.Units;

namespace AgrarWetter.Utils.Loaders
{
    public class WeatherMapsLoader 
    {
        private readonly Context _context;
        private Action _callback;
        private bool _timeoutReached;
        private Timer _timer;

        public WeatherMapsLoader(Context context)
        {
            _context = context;
            _timeoutReached = false;
        }

        public void Load()
        {
           _callback = null;
            LoadData();
        }

        public void Load(Action callback)
        {
            _callback = callback;
            LoadData();
        }

        private void LoadData()
        {
            _timeoutReached = false;
            var weatherService = new WeatherService();
            // The screen width in pixels is passed as both maximum width and height. On a
            // 720-pixel-wide screen, for example, maps up to 720 by 720 are requested.
            var maxSize = Units.Units.GetScreenWidth();
            weatherService.GetMaps(OnGetWeatherMapsCompleted, maxSize, maxSize); // Size in pixel

            SetTimeout();
        }

        void SetTimeout()
        {
            if (_timer != null)
            {
                _timer.Dispose();
            }

            _timer = new Timer(WeatherApplication.LoadingTimeout);
            _timer.Elapsed += (sender, args) =>
            {
                lock (this)
                {
                    // Enabled is false once the reply handler has stopped the timer, which turns
                    // this late timeout into a no-op.
                    if (!_timer.Enabled)
                    {
                        return;
                    }

                    _timer.Stop();
                    _timer.Dispose();
                    _timeoutReached = true;
                }

                // A timeout clears any previously loaded maps before notifying, so callers see
                // null rather than an older list.
                WeatherApplication.ActWeatherMaps = null;

                if (_callback != null)
                {
                    _callback();
                }
            };
            _timer.Start();
        }

        void OnGetWeatherMapsCompleted(List<WeatherMap> result, Exception error)
        {
            lock (this)
            {
                if (_timeoutReached)
                {
                    return;
                }

                // Stopping the timer inside the lock is what makes a concurrently firing Elapsed
                // handler back off.
                _timer.Stop();
                _timer.Dispose();
            }


            // The error argument is not checked. Exceptions thrown by the callback are swallowed.
            try
            {

                WeatherApplication.ActWeatherMaps = result;

                if (_callback != null)
                {
                    _callback();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
