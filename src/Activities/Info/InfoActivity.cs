/*
 * Hosts the info pages: OnCreate attaches an InfoPagerAdapter to the ViewPager, links the
 * TabPageIndicator to that pager and opens the first page, and OnResume sets up the action bar
 * with a menu button that toggles the slide menu.
 */
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Content.PM;

using AgrarWetter.Activities.Info.Adapters;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;
using Bk.Android.Ui;


namespace AgrarWetter.Activities.Info
{
	[Activity(Theme = "@style/WeatherTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class InfoActivity : ExtendedActivity
	{
		private TabPageIndicator _indicator;
		private ViewPager _viewPager;

		protected override void OnCreate(Bundle bundle)
		{
			RequestWindowFeature(WindowFeatures.NoTitle);
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.InfoActivity);

			var adapter = new InfoPagerAdapter(SupportFragmentManager, this);
			adapter.NotifyDataSetChanged();

			_viewPager = FindViewById<ViewPager>(Resource.Id.InfoViewPager);
			_viewPager.Visibility = ViewStates.Visible;
			_viewPager.RemoveAllViews();
			_viewPager.Adapter = adapter;

			_indicator = FindViewById<TabPageIndicator>(Resource.Id.InfoPagerIndicator);
			_indicator.Visibility = ViewStates.Visible;
			_indicator.SetViewPager(_viewPager);

			if (_indicator == null || _viewPager == null)
				return;
			_indicator.SetCurrentItem(0);
			// Passing false jumps straight to the first page without a scroll animation.
			_viewPager.SetCurrentItem(0, false);
		}


		protected override void OnResume()
		{
			base.OnResume();
			ActionBar.SetTitle(Resource.String.info);
			ActionBar.SetDisplayHomeAsUpEnabled(false);
			ActionBar.SetHomeAction(new ActionBarAction(this, Resource.Drawable.Icon_Menu, () => { SlideMenu.Toggle(); }));
		}

		public override List<MenuItem> GetMenuItems()
		{
			return WeatherApplication.MenuItems;
		}

		public void GoToView(int viewNo)
		{
			_viewPager.SetCurrentItem(viewNo, false);
		}
	}
}
