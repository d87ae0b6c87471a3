/*
 * Dialog-styled activity where the user searches a city by name and returns the chosen location's
 * id to the activity that started it. A button click hides the keyboard, checks the input and
 * starts WeatherService.QueryWeatherLocationByString, with a progress dialog held on
 * WeatherApplication. The completion callback runs on the UI thread, closes that dialog, then
 * reports an error, returns a single match at once, or lists several matches in a dialog whose
 * item click returns the selection. The id travels back as an Ok result under "locId", and the
 * activity then finishes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AgrarWetter.Activities.Search.Adapters;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;
using Bk.Android.Ui;
using Exception = System.Exception;
using MenuItem = Bk.Android.Ui.MenuItem;

namespace AgrarWetter.Widget
{
    /// <summary>
    /// NoHistory and ExcludeFromRecents keep this picker out of the back stack and the recent-tasks
    /// list. The separate task affinity keeps it apart from the app's main task.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Dialog", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true, ClearTaskOnLaunch = true, TaskAffinity="agrarwetter.widget", ExcludeFromRecents = true, AllowTaskReparenting = true)]
    public class WidgetSearch : ExtendedActivity
    {
        /// <summary>
        /// List dialog, created only when the search finds more than one location, and kept so the
        /// item click can dismiss it.
        /// </summary>
        private Dialog _dialog;
        /// <summary>
        /// Adapter over the matches; ListOnItemClick reads the chosen entry back from it by
        /// position.
        /// </summary>
        private SearchListAdapter _sucheListAdapter;
        /// <summary>
        /// RequestWindowFeature has to run before any content is set, so it comes first. The click
        /// handler is attached only if the layout contains the city button.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(bundle);

            ShowSlideMenu = false;
            
            SetContentView(Resource.Layout.wet_frag_search);

            var btnCity = FindViewById<Button>(Resource.Id.btn_city);
            if (btnCity != null)
                btnCity.Click += BtnCityOnClick;            
        }

        private void BtnCityOnClick(object sender, EventArgs eventArgs)
        {
            //schließe virtualle tastatur
            var inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.None);

            //lese eingegebenen text
            var cityToFind = FindViewById<EditText>(Resource.Id.edit_input_city).Text;
            // Null or empty input only shows an alert, and no search starts.
            if (string.IsNullOrEmpty(cityToFind))
            {   
                new AlertDialog.Builder(this)
                    .SetTitle(GetString(Resource.String.Error_Title))
                    .SetMessage(GetString(Resource.String.hint_nocity))
                    .SetNeutralButton(GetString(Resource.String.ok), (s, e) => { }).Show();
            } 
            else
            {
                var weatherService = new WeatherService();

                // Not cancelable, so it stays up until the completion callback closes it through
                // WeatherApplication.CloseProgressDialog, which every branch there does.
                WeatherApplication.ProgressDialog = new ProgressDialog(this);
                WeatherApplication.ProgressDialog.SetCancelable(false);
                WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.search_title));
                WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.search_message));
                WeatherApplication.ProgressDialog.Show();

                weatherService.QueryWeatherLocationByString(OnGetWeatherLocationCompleted, cityToFind);
            }
        }

        /// <summary>
        /// Callback of the location query. RunOnUiThread ensures the dialogs are built on the UI
        /// thread, whichever thread the service calls back on. An error, a null list and an empty
        /// list all lead to the same not-found alert.
        /// </summary>
        private void OnGetWeatherLocationCompleted(List<WeatherLocation> result, Exception error)
        {
            RunOnUiThread(() => {
                try
                {
                    if (error != null)
                    {
                        WeatherApplication.CloseProgressDialog();

                        new AlertDialog.Builder(this)
                            .SetTitle(GetString(Resource.String.Error_Title))
                            .SetMessage(GetString(Resource.String.Error_SearchCity))
                            .SetNeutralButton(GetString(Resource.String.ok), (sender, eventArgs) => { }).Show();

                        return;
                    }

                    if (result == null)
                    {
                        WeatherApplication.CloseProgressDialog();

                        new AlertDialog.Builder(this)
                            .SetTitle(GetString(Resource.String.Error_Title))
                            .SetMessage(GetString(Resource.String.Error_SearchCity))
                            .SetNeutralButton(GetString(Resource.String.ok), (sender, eventArgs) => { }).Show();

                        return;
                    }

                    // Example: one match returns its Id at once without any list, while three
                    // matches open the list dialog.
                    switch (result.Count)
                    {
                        case 0:
                            WeatherApplication.CloseProgressDialog();

                            new AlertDialog.Builder(this)
                                .SetTitle(GetString(Resource.String.Error_Title))
                                .SetMessage(GetString(Resource.String.Error_SearchCity))
                                .SetNeutralButton(GetString(Resource.String.ok), (sender, eventArgs) => { }).Show();

                            break;

                        case 1:
                            WeatherApplication.CloseProgressDialog();
                            ReturnResult(result[0].Id);
                            break;

                        default:
                            WeatherApplication.CloseProgressDialog();

                            _dialog = new Dialog(this);
                            _dialog.SetTitle(GetString(Resource.String.search_more_results));
                            _dialog.SetContentView(Resource.Layout.search_citylist);

                            var listView = _dialog.FindViewById(Resource.Id.listViewLocations) as ListView;
                            // If the list view is not found, nothing more is shown and the
                            // activity stays open with the progress dialog already closed.
                            if (listView == null)
                                return;

                            _sucheListAdapter = new SearchListAdapter(this, result);
                            listView.Adapter = _sucheListAdapter;
                            listView.ItemClick += ListOnItemClick;

                            _dialog.Show();

                            break;
                    }
                }
                catch
                {
                    // Any exception while handling the result is dropped after closing the
                    // progress dialog, so it cannot remain on screen.
                    WeatherApplication.CloseProgressDialog();
                }
            });
        }
        
        /// <summary>
        /// Dismisses the list dialog, then returns the entry at the tapped position.
        /// </summary>
        private void ListOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (_dialog != null)
                _dialog.Dismiss();

            var item = _sucheListAdapter.GetItemAtPosition(e.Position);

            ReturnResult(item.Id);
        }
        
        /// <summary>
        /// Puts locId into the result intent with Result.Ok and finishes, so the caller receives it
        /// in its activity-result handling.
        /// </summary>
        private void ReturnResult(int locId)
        {
            var data = new Intent();
            data.PutExtra("locId", locId);

            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// This activity has no menu entries.
        /// </summary>
        public override List<MenuItem> GetMenuItems()
        {
            return null;
        }
    }
}
