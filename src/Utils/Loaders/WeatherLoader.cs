/*
 * Fetches one weather location by id and races the service reply against a LoadingTimeout timer.
 * Load stores or clears the callback, and LoadData starts the query and then arms the timer. The
 * reply handler and the Elapsed handler both lock the loader, and the first one in stops the
 * timer, so the other returns without effect. The winner publishes to
 * WeatherApplication.ActWeatherLocation and runs the callback.
 */
using System;
using System.Timers;
using AgrarWetter.Classes;

namespace AgrarWetter.Utils.Loaders
{
    public class WeatherLoader 
    {
        private Action _callback;
        private bool _timeoutReached;
        private Timer _timer;

        public WeatherLoader()
        {
            _timeoutReached = false;
        }

        public void Load(int id)
        {
            // With the callback cleared, a reply only updates the shared location.
            _callback = null;
            LoadData(id);
        }

        public void Load(Action callback, int id)
        {
            _callback = callback;
            LoadData(id);
        }

        private void LoadData(int id)
        {
            _timeoutReached = false;
            var weatherService = new WeatherService();
            weatherService.QueryWeatherLocationById(OnGetWeatherLocationCompleted, id);

            SetTimeout();
        }

        void SetTimeout()
        {
            if (_timer != null)
            {
                _timer.Dispose();
            }

            // A previous request's timer is disposed and replaced. The Elapsed handler reads the
            // _timer field, so it always checks the newest timer.
            _timer = new Timer(WeatherApplication.LoadingTimeout);
            _timer.Elapsed += (sender, args) =>
            {
                lock (this)
                {
                    // A disabled timer means the reply already arrived and stopped it, so the
                    // timeout must not overwrite that result.
                    if (!_timer.Enabled)
                    {
                        return;
                    }

                    _timer.Stop();
                    _timer.Dispose();
                    _timeoutReached = true;
                }

                // On timeout the current location is kept as the previous one, and the callback
                // runs with ActWeatherLocation set to null.
                WeatherApplication.PrevWeatherLocation = WeatherApplication.ActWeatherLocation;
                WeatherApplication.ActWeatherLocation = null;

                if (_callback != null)
                {
                    _callback();
                }
            };
            _timer.Start();
        }

        void OnGetWeatherLocationCompleted(Models.Wetter.WeatherLocation result, Exception error)
        {
            lock (this)
            {
                // A reply arriving after the timeout has fired is dropped.
                if (_timeoutReached)
                {
                    return;
                }

                _timer.Stop();
                _timer.Dispose();
            }


            // The error argument is ignored and result is stored as given. Any exception thrown by
            // the callback is swallowed.
            try
            {
                WeatherApplication.ActWeatherLocation = result;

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
