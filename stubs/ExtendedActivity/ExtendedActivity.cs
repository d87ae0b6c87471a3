// Replacement of the maker's UI library (Bk.Android.Ui), written from the app's calls: the activity base
// class that puts the slide menu of GetMenuItems() into the window and finds the screen's action bar.
using System.Collections.Generic;
using Android.Support.V4.App;

namespace Bk.Android.Ui
{
    public abstract class ExtendedActivity : FragmentActivity
    {
        private ActionBar _actionBar;

        public bool ShowSlideMenu { get; set; } = true;

        public SlideMenu SlideMenu { get; private set; }

        public ActionBar ActionBar
        {
            get { return _actionBar ?? FindViewById<ActionBar>(Resource.Id.actionbar); }
            set { _actionBar = value; }
        }

        public abstract List<MenuItem> GetMenuItems();

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            SlideMenu = new SlideMenu(this);
        }
    }
}
