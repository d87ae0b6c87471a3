/*
 * Hosts the recommendation tabs: a ViewPager fed by ApplicationRecommendationPageAdapter with a
 * TabPageIndicator, or a no-data hint when the shared list is null or empty. OnCreate registers
 * the activity in WeatherApplication and sets the layout. OnResume rebuilds the action bar and
 * redraws from the data already held, without fetching. The reload action shows a blocking
 * progress dialog and starts ApplicationRecommendationLoader with LoadActualData as its callback.
 * LoadActualData switches to the UI thread, closes the dialog and rebuilds the adapter.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using AgrarWetter.Activities.ApplicationRecommendation.Adapters;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;
using AgrarWetter.Utils.Loaders;
using Bk.Android.Ui;
using ActionBar = Bk.Android.Ui.ActionBar;

namespace AgrarWetter.Activities.ApplicationRecommendation
{
    /// <summary>
    /// Portrait is forced for this activity.
    /// </summary>
    [Activity(Theme = ("@style/WeatherTheme"), ScreenOrientation = ScreenOrientation.Portrait)]
    public class MeldungenActivity : ExtendedActivity
    {
        private TabPageIndicator _indicator;
        private ViewPager _viewPager;

        protected override void OnCreate(Bundle bundle)
        {
            // Android requires window features to be requested before content is set, so this
            // precedes SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            // Stores this instance in a static field so other code can reach the live activity.
            WeatherApplication.ApplicationRecommendationActivity = this;
            SetContentView(Resource.Layout.Weather_Layout);
        }

        protected override void OnResume()
        {
            base.OnResume();

            ActionBar = FindViewById<ActionBar>(Resource.Id.ActionBar1);
            ActionBar.SetTitle(Resource.String.ServiceRecommendation);
            // OnResume runs on every return to the screen, so actions are cleared before the home
            // and reload actions are added again; otherwise they would pile up.
            ActionBar.RemoveAllActions();
            ActionBar.ClearHomeAction();
            ActionBar.SetDisplayHomeAsUpEnabled(false);

            ActionBar.SetHomeAction(new ActionBarAction(this, Resource.Drawable.HomeMenu, () => SlideMenu.Toggle()));
            ActionBar.AddAction(new ActionBarAction(this, Resource.Drawable.ReloadMenu, ReloadData));

            //nur lokale Daten anzeigen, Aktuelle Daten will der Benutzer erst wenn die Activity schon angezeigt wird.
            LoadActualData();
        }

        public override List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

        private void ReloadData()
        {
            // The dialog cannot be cancelled and stays up until LoadActualData calls
            // CloseProgressDialog, so the loader must invoke the callback for it to close.
            WeatherApplication.ProgressDialog = new ProgressDialog(this);
            WeatherApplication.ProgressDialog.SetCancelable(false);
            WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.loading));
            WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.loadingAdvisors));
            WeatherApplication.ProgressDialog.Show();

            // LoadActualData is passed as the completion callback and redraws the tabs from the
            // refreshed shared list.
            new ApplicationRecommendationLoader().Load(LoadActualData);
        }


        public void LoadActualData()
        {
            // The callback may arrive off the UI thread, and view changes must run on it, so all
            // work is posted here.
            RunOnUiThread(() =>
            {
                WeatherApplication.CloseProgressDialog();
                // Null and empty are treated alike: the hint is shown and the pager and indicator
                // are hidden.
                if (WeatherApplication.ActApplicationRecommendations == null || WeatherApplication.ActApplicationRecommendations.Count < 1)
                {
                    FindViewById<TextView>(Resource.Id.NoDataHint).Visibility = ViewStates.Visible;
                    FindViewById<ViewPager>(Resource.Id.TabPageAdapter).Visibility = ViewStates.Gone;
                    FindViewById<TabPageIndicator>(Resource.Id.TabIndicator).Visibility = ViewStates.Gone;
                    return;
                }

                FindViewById<TextView>(Resource.Id.NoDataHint).Visibility = ViewStates.Gone;

                // A new adapter is built on every call so the page set matches the current list
                // contents.
                var adapter = new ApplicationRecommendationPageAdapter(this, SupportFragmentManager);
                adapter.NotifyDataSetChanged();
                _viewPager = FindViewById<ViewPager>(Resource.Id.TabPageAdapter);
                _viewPager.Visibility = ViewStates.Visible;
                // Old page views are dropped before the new adapter is attached.
                _viewPager.RemoveAllViews();
                _viewPager.Adapter = adapter;
                _indicator = FindViewById<TabPageIndicator>(Resource.Id.TabIndicator);
                _indicator.Visibility = ViewStates.Visible;
                _indicator.SetViewPager(_viewPager);

                if (_indicator == null || _viewPager == null)
                {
                    return;
                }

                // Both views return to the first tab; false jumps without the scroll animation.
                _indicator.SetCurrentItem(0);
                _viewPager.SetCurrentItem(0, false);
            });
        }

        /// <summary>
        /// The index refers to adapter positions, which depend on which categories are present;
        /// with only vegetable and unknown entries, 0 is vegetable. _viewPager is null until
        /// LoadActualData has passed the data branch.
        /// </summary>
        public void GoToView(int viewNo)
        {
            _viewPager.SetCurrentItem(viewNo, false);
        }
    }
}
