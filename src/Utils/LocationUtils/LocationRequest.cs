/*
 * Gets one device location through Android's LocationManager and hands it to a callback.
 * GetLocation picks the best enabled coarse provider and returns a last-known fix at most one
 * minute old right away. Otherwise it subscribes this object as a listener and starts a timeout
 * timer. Whichever comes first, OnLocationChanged or the timer, unsubscribes the listener, and the
 * timer path falls back to the provider's last known location, which may be null. The callback
 * gets null when no location service or provider exists, or when the request is cancelled.
 */
using System;
using System.Threading;
using System.Timers;
using Android.Content;
using Android.Locations;
using Android.OS;
using Timer = System.Timers.Timer;

namespace AgrarWetter.Utils.LocationUtils
{
    internal class LocationRequest : Java.Lang.Object, ILocationListener
    {
        private Action<Location> _callback;
        private Context _context;
        private LocationManager _locationManager;
        /// <summary>
        /// Set by OnLocationChanged so the timeout handler knows a fix has already been delivered.
        /// </summary>
        private bool _locationRetrieved;
        private Timer _timer;

        public void OnLocationChanged(Location location)
        {
            // The timer is stopped before the callback runs, so the timeout cannot deliver a
            // second location.
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
            }

            _locationRetrieved = true;

            // Unsubscribes after the first fix, so this method reports at most one update per
            // request.
            _locationManager.RemoveUpdates(this);
            if (_callback != null)
            {
                _callback(location);
            }
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

       

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            // Either unavailable state ends the request with a null result through CancelRequest.
            if (status == Availability.OutOfService || status == Availability.TemporarilyUnavailable)
            {
                CancelRequest();
            }
        }

        public void GetLocation(Action<Location> callback, Context context, int timeout)
        {
            _callback = callback;
            _context = context;
            _locationManager = _context.GetSystemService(Context.LocationService) as LocationManager;

            // With no location system service available, null is reported at once.
            if (_locationManager == null)
            {
                if (_callback != null)
                {
                    _callback(null);
                }
                return;
            }

            var criteria = new Criteria
                {
                    Accuracy = Accuracy.Coarse,
                    PowerRequirement = Power.NoRequirement
                };

            // get the best provider 
            var locationProvider = _locationManager.GetBestProvider(criteria, true);
            // With enabledOnly set to true, GetBestProvider returns null when no enabled provider
            // matches, and that case is reported as null.
            if (String.IsNullOrEmpty(locationProvider))
            {
                if (_callback != null)
                {
                    _callback(null);
                }
                return;
            }

            var lastLocation = _locationManager.GetLastKnownLocation(locationProvider);

            // use last known location if time is not too old
            if (lastLocation != null && lastLocation.Time > (Java.Lang.JavaSystem.CurrentTimeMillis() - 1000*60)) // 1 minute
            {
                _locationManager.RemoveUpdates(this);

                if (_callback != null)
                {
                    _callback(lastLocation);
                }
                return;
            }

            // update every 5 Minutes
            _locationManager.RequestLocationUpdates(locationProvider, 1000*60*5, 1, this);

            // timeout is in milliseconds. Elapsed runs on a thread-pool thread, so the callback
            // may run off the UI thread.
            _timer = new Timer(timeout);
            _timer.Elapsed += (sender, args) =>
                {
                    _timer.Stop();
                    _timer.Dispose();

                    if (_locationRetrieved)
                    {
                        return;
                    }

                    _locationManager.RemoveUpdates(this);

                    if (_callback != null)
                    {
                        _callback(_locationManager.GetLastKnownLocation(locationProvider));
                    }
                };
            _timer.Start();
        }

        public void CancelRequest()
        {
            // Delivers null to the pending callback and then clears it, so a later location or
            // timeout finds no callback to call.
            if (_callback != null)
            {
                _callback(null);
            }

            _callback = null;
        }
    }
}
