/*
 * Shown when the device has no connection, with its own action bar from the layout that holds a
 * reload button and a close button. Reload starts LoaderActivity only if WeatherApplication
 * reports the device online, and otherwise does nothing. Close finishes the activity. NoHistory
 * keeps it off the back stack.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.Offline
{
    [Activity (
    Theme = "@style/WeatherTheme",
    NoHistory = true,
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class OfflineActivity : ExtendedActivity
    {
        protected override void OnCreate ( Bundle bundle )
        {
            RequestWindowFeature ( WindowFeatures.NoTitle );
            base.OnCreate ( bundle );

            // The slide menu is switched off here, which matches GetMenuItems returning no items.
            ShowSlideMenu = false;

            // Create your application here
            SetContentView ( Resource.Layout.Offlineactivityscreen );
            
            var actionBar = FindViewById<Bk.Android.Ui.ActionBar> ( Resource.Id.offline_actionBar );
            actionBar.SetTitle ( Resource.String.Offline_ActionBar_Title );

            var reload = FindViewById ( Resource.Id.offline_actionbar_reload );
            reload.Click += BtnReloadClick;

            var close = FindViewById ( Resource.Id.offline_actionbar_close );
            close.Click += BtnCloseClick;
        }

        private void BtnCloseClick ( object sender, EventArgs e )
        {
            Finish ();
        }

        private void BtnReloadClick ( object sender, EventArgs eventArgs )
        {
            // When the device is still offline the tap is ignored and no message is shown.
            if ( WeatherApplication.DeviceIsOnline ( this ) ) {
                StartActivity ( new Intent ( this, typeof(LoaderActivity) ) );
            }
        }

        #region Methods
        
        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            // Returning null gives the base class no menu entries for this screen.
            return null;
        }
        
        #endregion
    }
}
