/*
 * Fetches application recommendations for the postcode stored in preferences (with a built-in
 * fallback) and publishes them to WeatherApplication.ActApplicationRecommendations, then runs an
 * optional callback. Each load races the service reply against a timer; a lock on this instance
 * and the _timeoutReached flag let only the first of the two publish a result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AgrarWetter.Classes;
using Android.Util;
using Android.Content;
using Android.Telephony;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using AgrarWetter.Models.RegionalService;
using System.Timers;

namespace AgrarWetter.Utils.Loaders
{
	class ApplicationRecommendationLoader
	{
		private Action _callback;
		private bool _timeoutReached;
		private Timer _timer;
		
		public ApplicationRecommendationLoader()
		{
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
			// Cleared for every load, so a timeout from an earlier load does not make this one
			// drop its reply.
			_timeoutReached = false;
			var regionalService = new RegionalService();
			
			regionalService.GetApplicationRecommendationByZip(OnGetApplicationRecommendationCompleted,
				WeatherApplication.Preferences.GetString("regionalPlz", "40764"));
			
			SetTimeout();
		}
		
		private void SetTimeout()
		{
			if (_timer != null)
				_timer.Dispose();
			
			_timer = new Timer(WeatherApplication.LoadingTimeout);
			_timer.Elapsed += (sender, args) => {
				lock (this) {
					// A stopped timer means the reply won already, so a late Elapsed does nothing.
					if (!_timer.Enabled)
						return;
					
					_timer.Stop();
					_timer.Dispose();
					_timeoutReached = true;
				}
				
				// On timeout the published list is cleared to null.
				WeatherApplication.ActApplicationRecommendations = null;
				if (_callback != null)
					_callback();
			};
			_timer.Start();
		}
		
		private void OnGetApplicationRecommendationCompleted(List<ApplicationRecommendation> result, Exception error)
		{
			lock (this) {
				// Once the timeout has fired, the reply is ignored and the callback is not run a
				// second time.
				if (_timeoutReached)
					return;
				
				_timer.Stop();
				_timer.Dispose();
			}
			
			// Any exception from the assignment or the callback is swallowed here.
			try {
				WeatherApplication.ActApplicationRecommendations = result;
				if (_callback != null)
					_callback();
			} catch {
				// just to be sure
			}
		}
	}
}
