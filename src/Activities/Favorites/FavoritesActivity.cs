/*
 * Shows the stored favourite locations and lets the user open or delete one. Every OnResume
 * reloads the favourites from WeatherApplication.Data, builds a new FavoritesListAdapter and
 * rewires the list. A tap opens a blocking progress dialog and starts a WeatherLoader for the
 * location; its callback either reports missing data or records the location id and opens
 * WeatherActivity. A long press offers a delete entry that, after a yes/no dialog, removes the
 * favourite and refreshes list and hint in place.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Content;

using AgrarWetter.Activities.Weather;
using AgrarWetter.Utils;
using AgrarWetter.Activities.Favorites.Adapters;
using AgrarWetter.Utils.Loaders;
using Bk.Android.Ui;


namespace AgrarWetter.Activities.Favorites
{
	/// <summary>
	/// NoHistory drops this screen from the back stack once the user leaves it.
	/// </summary>
	[Activity(Theme = "@style/WeatherTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class FavoritesActivity : ExtendedActivity
	{
		private FavoritesListAdapter _favoritesListAdapter;
		private TextView _hintTextView;
		private ListView _listView;
		/// <summary>
		/// Favourites as last read from the data store; context-menu positions index into it, and
		/// it is kept in step with the adapter's list.
		/// </summary>
		private List<Models.Favorites> _result;

		protected override void OnCreate(Bundle bundle)
		{
			RequestWindowFeature(WindowFeatures.NoTitle);
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.Favoritenliste);

			_listView = FindViewById<ListView>(Resource.Id.WeatherListView);
            _hintTextView = FindViewById<TextView>(Resource.Id.WeatherHintTextView);
		}

		protected override void OnResume()
		{
			base.OnResume();
			ActionBar.SetTitle(Resource.String.notebook);
			ActionBar.SetDisplayHomeAsUpEnabled(false);
			ActionBar.SetHomeAction(new ActionBarAction(this,Resource.Drawable.Icon_Menu, ()=>{SlideMenu.Toggle();}));
			ShowFavorites();
		}


        public override List<Bk.Android.Ui.MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

		private void ShowFavorites()
		{
			_result = WeatherApplication.Data.GetAllFavorites();
			// The hint text shows only when there are no favourites.
			_hintTextView.Visibility = _result.Count > 0 ? ViewStates.Gone : ViewStates.Visible;

			_favoritesListAdapter = new FavoritesListAdapter(this, _result.ToList());
			_listView.Adapter = _favoritesListAdapter;
            // Removing before adding keeps exactly one handler attached even though this runs on
            // every resume.
            _listView.ItemClick -= FavoritesListViewItemClick;
            _listView.ItemClick += FavoritesListViewItemClick;
			
			RegisterForContextMenu(_listView);
		}

		private void FavoritesListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{

			var currentSelectedLocation = _favoritesListAdapter.GetItemAtPosition(e.Position);

			WeatherApplication.ProgressDialog = new ProgressDialog(this);
			WeatherApplication.ProgressDialog.SetCancelable(false);
			WeatherApplication.ProgressDialog.SetTitle( GetString(Resource.String.waitTitle));
			WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.wetterDatenWerdenGeladen));
			WeatherApplication.ProgressDialog.Show();

			new WeatherLoader().Load(OnGetDownloadDataCompleted, currentSelectedLocation.LocationId);

		}

		/// <summary>
		/// Runs when the loader finishes; a null WeatherApplication.ActWeatherLocation is treated
		/// as no data and answered with an alert, otherwise its Id is remembered as the last
		/// location before WeatherActivity starts.
		/// </summary>
		private void OnGetDownloadDataCompleted()
		{
			WeatherApplication.CloseProgressDialog();

			if (WeatherApplication.ActWeatherLocation == null)
			{
				new AlertDialog.Builder(this).SetTitle(GetString(Resource.String.noDataTitle)).SetMessage(GetString(Resource.String.noDataMessage)).SetNeutralButton(GetString(Resource.String.ok), ((sender, e) => { })).Show();
			}
			else
			{
				WeatherApplication.LastWeatherLocationId = WeatherApplication.ActWeatherLocation.Id;
				StartActivity(new Intent(this, typeof(WeatherActivity)));
			}
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);
            // Group 0, item id 0, order 0; the id matches case 0 in OnContextItemSelected.
            menu.Add(0, 0, 0, Resource.String.delete);
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{

			switch (item.ItemId)
			{
				case 0:
					var info = (AdapterView.AdapterContextMenuInfo) item.MenuInfo;
					// The id is copied out now, so the confirmation callback deletes that location
					// even if the list changes before the user answers.
					int locationId = _result[info.Position].LocationId;

					new AlertDialog.Builder(this).SetTitle(GetString(Resource.String.notebook)).SetMessage(GetString(Resource.String.shouldLocationDeleted)).SetPositiveButton(GetString(Resource.String.yes), (sender, e) => DeleteFavorite(locationId)).SetNegativeButton(GetString(Resource.String.no), ((sender, e) => { })).Show();

					break;
			}

			return true;
		}

		private void DeleteFavorite(int locationId)
		{
			WeatherApplication.Data.DeleteFavorit(locationId);
			var result = WeatherApplication.Data.GetAllFavorites();
			if (result.Count == 0)
			{
				_hintTextView.Visibility = ViewStates.Visible;
				_listView.Visibility = ViewStates.Gone;
			}
			// The fresh list goes to both _result and the adapter, so later context-menu positions
			// still match the rows on screen.
			_result = result;
			_favoritesListAdapter.Items = result;
			_favoritesListAdapter.NotifyDataSetChanged();
			_listView.InvalidateViews();
		}
	}
}
