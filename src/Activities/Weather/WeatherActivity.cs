/*
 * Hosts the weather screen: a ViewPager of current and forecast pages under a tab indicator, plus
 * an action bar with menu toggle, reload and an optional add-favourite action. OnCreate stores the
 * activity in WeatherApplication.WeatherActivity, which the forecast fragments and the reload
 * callback read. Each OnResume rebuilds the action bar and calls LoadActualData. That builds a
 * fresh pager adapter from the active location, or shows a no-details label when none is set.
 * ReloadData shows a blocking progress dialog and starts a WeatherLoader whose completion callback
 * is LoadActualData.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using AgrarWetter.Activities.Weather.Adapters;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;
using AgrarWetter.Utils.Loaders;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.Weather
{
    [Activity(Theme = "@style/WeatherTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WeatherActivity : ExtendedActivity
    {
        #region Fields

        private TabPageIndicator _indicator;
        private ViewPager _viewPager;

        private ActionBarAction _favoritesAction;

        #endregion
        #region Methods

        protected override void OnCreate(Bundle bundle)
        {
            // Android requires window features to be requested before content is set, so this
            // precedes base.OnCreate and SetContentView.
            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            // Set before any fragment is built, since WeatherForecastFragment takes its context
            // from this static reference.
            WeatherApplication.WeatherActivity = this;

            SetContentView(Resource.Layout.weather_main);
        }

        protected override void OnResume()
        {
            base.OnResume();

            ActionBar = FindViewById<ActionBar>(Resource.Id.Container_Actionbar);
            ActionBar.SetTitle(GetString(Resource.String.weather));
            // Existing actions are cleared first so that repeated resumes do not stack duplicate
            // buttons.
            ActionBar.RemoveAllActions();
            ActionBar.ClearHomeAction();

            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.SetHomeAction(new ActionBarAction(this, Resource.Drawable.ic_menu, () => SlideMenu.Toggle()));

            ActionBar.AddAction(new ActionBarAction(this, Resource.Drawable.ic_reload, ReloadData));

            // The add-favourite button appears only for an active location that is not yet a
            // favourite; the reference is kept so saving can remove it.
            if (WeatherApplication.ActWeatherLocation != null &&
                !WeatherApplication.Data.IsInFavorites(WeatherApplication.ActWeatherLocation.Id))
            {
                _favoritesAction = new ActionBarAction(this, Resource.Drawable.ic_add_favorite, AddFavorite);
                ActionBar.AddAction(_favoritesAction);
            }

            WeatherApplication.CloseProgressDialog();
            LoadActualData();
        }

        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

        private void ReloadData()
        {
            var location = WeatherApplication.ActWeatherLocation;
            var prevLocation = WeatherApplication.PrevWeatherLocation;
            var lastId = WeatherApplication.LastWeatherLocationId;

            // Chooses the id from the active location first, then the previous location, then the
            // last stored id.
            var id = location != null ? location.Id : (prevLocation != null ? prevLocation.Id : lastId);

            WeatherApplication.ProgressDialog = new ProgressDialog(this);
            WeatherApplication.ProgressDialog.SetCancelable(false);
            WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.data_upload));
            WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.please_wait));
            WeatherApplication.ProgressDialog.Show();

            var weatherLoader = new WeatherLoader();
            // The completion callback goes through the static activity reference rather than this
            // instance.
            weatherLoader.Load(WeatherApplication.WeatherActivity.LoadActualData, id);
        }

        public void LoadActualData()
        {
            // The loader may call back off the UI thread, so all view changes are posted to it.
            RunOnUiThread(
                () =>
                    {
                        WeatherApplication.CloseProgressDialog();

                        if (WeatherApplication.ActWeatherLocation == null)
                        {
                            FindViewById<TextView>(Resource.Id.lblNoDetails).Visibility = Android.Views.ViewStates.Visible;
                            FindViewById<ViewPager>(Resource.Id.weather_pager).Visibility = Android.Views.ViewStates.Gone;
                            FindViewById<TabPageIndicator>(Resource.Id.weather_indicator).Visibility = Android.Views.ViewStates.Gone;
                            return;
                        }

                        FindViewById<TextView>(Resource.Id.lblNoDetails).Visibility = Android.Views.ViewStates.Gone;
                        // A new adapter on each call makes the page count follow the current
                        // forecast list.
                        var adapter = new WeatherPagerAdapter(SupportFragmentManager);
                        adapter.NotifyDataSetChanged();

                        _viewPager = FindViewById<ViewPager>(Resource.Id.weather_pager);
                        _viewPager.Visibility = Android.Views.ViewStates.Visible;
                        // Old page views are cleared before the new adapter is attached.
                        _viewPager.RemoveAllViews();
                        _viewPager.Adapter = adapter;

                        _indicator = FindViewById<TabPageIndicator>(Resource.Id.weather_indicator);
                        _indicator.SetViewPager(_viewPager);
                        _indicator.Visibility = Android.Views.ViewStates.Visible;

                        if (_indicator == null || _viewPager == null)
                        {
                            return;
                        }

                        // Both the indicator and the pager return to the first page, the current
                        // conditions.
                        _indicator.SetCurrentItem(0);
                        _viewPager.SetCurrentItem(0, false);
                    });
        }

        public void AddFavorite()
        {
            var dialog = new Dialog(this);
            dialog.SetTitle(GetString(Resource.String.add_favorites));
            dialog.SetContentView(Resource.Layout.add_favorite);

            var cancel = (Button)dialog.FindViewById(Resource.Id.favorite_cancel);
            var save = (Button)dialog.FindViewById(Resource.Id.favorite_save);
            var name = (EditText)dialog.FindViewById(Resource.Id.favorite_input_name);

            // Reads the active location without a null check; the button exists only when OnResume
            // saw a location.
            name.Text = WeatherApplication.ActWeatherLocation.Name;

            cancel.Click += (sender, args) => dialog.Dismiss();
            save.Click += (sender, args) =>
                              {
                                  // An empty name shows an error and leaves the input dialog open.
                                  if (string.IsNullOrEmpty(name.Text))
                                  {
                                      new AlertDialog.Builder(this)
                                          .SetTitle(GetString(Resource.String.error))
                                          .SetMessage(GetString(Resource.String.you_must_enter_a_name))
                                          .SetNeutralButton(GetString(Resource.String.close), (a, b) => {})
                                          .Show();

                                      return;
                                  }

                                  WeatherApplication.Data.AddFavorit(WeatherApplication.ActWeatherLocation.Id, name.Text);
                                  // Removing the action stops the same location from being added
                                  // again while the screen stays resumed.
                                  ActionBar.RemoveAction(_favoritesAction);
                                  dialog.Dismiss();

                                  new AlertDialog.Builder(this)
                                      .SetTitle(GetString(Resource.String.add_favorites))
                                      .SetMessage(GetString(Resource.String.item_added_to_favorites))
                                      .SetNeutralButton(GetString(Resource.String.ok), (c, e) => {})
                                      .Show();
                              };

            dialog.Show();
        }

        public void GoToView(int viewNo)
        {
            // Jumps without animation; _viewPager is set only after LoadActualData has run with an
            // active location.
            _viewPager.SetCurrentItem(viewNo, false);
        }

        #endregion
    }
}
