/*
 * Runs the same timed load as the map loader, but for weather movies at a fixed 600 by 600 pixel
 * size, publishing to WeatherApplication.ActWeatherMovies. Each Load resets the timeout flag,
 * queries the service and arms a new timer. The reply and timeout handlers synchronize on the
 * loader, so only one of them stores a result and invokes the callback.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;

namespace AgrarWetter.Utils.Loaders
{
    internal class WeatherMovieLoader 
    {
        private Action _callback;
        private bool _timeoutReached;
        private Timer _timer;

        public WeatherMovieLoader()
        {
            _timeoutReached = false;
        }

        public void Load()
        {
            // Without a callback, the only visible effect is the ActWeatherMovies update.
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
            weatherService.GetMovies(OnGetWeatherMoviesCompleted, 600, 600); // Size in pixel

            SetTimeout();
        }

        void SetTimeout()
        {
            if (_timer != null)
            {
                // Calling Load again while a request is pending disposes the old timer, and the
                // new request's flag and callback replace the old ones.
                _timer.Dispose();
            }

            _timer = new Timer(WeatherApplication.LoadingTimeout);
            _timer.Elapsed += (sender, args) =>
            {
                lock (this)
                {
                    if (!_timer.Enabled)
                    {
                        return;
                    }

                    _timer.Stop();
                    _timer.Dispose();
                    _timeoutReached = true;
                }

                // On timeout the list is set to null before the callback runs.
                WeatherApplication.ActWeatherMovies = null;

                if (_callback != null)
                {
                    _callback();
                }
            };
            _timer.Start();
        }

        void OnGetWeatherMoviesCompleted(List<WeatherMovie> result, Exception error)
        {
            lock (this)
            {
                // A reply arriving after the timeout has already fired is discarded.
                if (_timeoutReached)
                {
                    return;
                }

                _timer.Stop();
                _timer.Dispose();
            }

            try
            {
                // The result is stored even if the service reported an error. Exceptions thrown by
                // the callback are swallowed.
                WeatherApplication.ActWeatherMovies = result;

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
