/*
 * Loads the advisors for the ZIP code stored under regionalPlz into
 * WeatherApplication.ActAdvisors. It races that service call against a timer of
 * WeatherApplication.LoadingTimeout. The first to finish wins under lock(this): a timeout sets
 * ActAdvisors to null and makes a later result be dropped, while an earlier result stops the
 * timer. In both cases the callback given to Load runs, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using AgrarWetter.Classes;
using AgrarWetter.Models.RegionalService;

namespace AgrarWetter.Utils.Loaders
{
    public class AdvisorLoader
    {
        private Action _callback;
        private bool _timeoutReached;
        private Timer _timer;

        public AdvisorLoader()
        {
            _timeoutReached = false;
        }

        public void Load()
        {
            // Clears any callback from an earlier Load(Action) so it is not run again.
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
            var regionalService = new RegionalService();
            regionalService.GetAdvisorByZip(OnGetAdvisorCompleted, WeatherApplication.Preferences.GetString("regionalPlz", "40764"));

            SetTimeout();
        }

        private void SetTimeout()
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
                    // An Elapsed that was already queued can still fire after
                    // OnGetAdvisorCompleted stopped the timer. Enabled is then false, and the
                    // result that arrived is kept.
                    if (!_timer.Enabled)
                    {
                        return;
                    }

                    _timer.Stop();
                    _timer.Dispose();
                    _timeoutReached = true;
                }

                WeatherApplication.ActAdvisors = null;

                if (_callback != null)
                {
                    _callback();
                }
            };
            _timer.Start();
        }

        private void OnGetAdvisorCompleted(List<Advisor> result, Exception error)
        {
            lock (this)
            {
                if (_timeoutReached)
                {
                    return;
                }

                _timer.Stop();
                _timer.Dispose();
            }

            try
            {
                WeatherApplication.ActAdvisors = result;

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
