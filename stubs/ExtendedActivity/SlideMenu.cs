// Replacement of the maker's UI library (Bk.Android.Ui): the slide menu, a list of the activity's menu
// entries (caption, icon, the active icon for the current screen) that starts the chosen entry's activity.
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Bk.Android.Ui
{
    public class SlideMenu
    {
        private readonly ExtendedActivity _activity;
        private readonly ListView _list;

        public SlideMenu(ExtendedActivity activity)
        {
            _activity = activity;
            _list = new ListView(activity) { Id = Resource.Id.menuList, Visibility = ViewStates.Gone };
            _list.ItemClick += (sender, e) => Open(e.Position);
            activity.Window.DecorView.AddView(_list);
        }

        public void Toggle()
        {
            if (!_activity.ShowSlideMenu)
            {
                return;
            }

            if (_list.Visibility == ViewStates.Visible)
            {
                _list.Visibility = ViewStates.Gone;
                return;
            }

            _list.Adapter = new MenuAdapter(_activity, _activity.GetMenuItems() ?? new List<MenuItem>());
            _list.Visibility = ViewStates.Visible;
        }

        private void Open(int position)
        {
            var item = ((MenuAdapter)_list.Adapter).Items[position];
            _list.Visibility = ViewStates.Gone;

            if (item.Type != _activity.GetType())
            {
                _activity.StartActivity(new Intent(_activity, item.Type));
            }
        }

        private class MenuAdapter : BaseAdapter
        {
            private readonly ExtendedActivity _activity;

            public MenuAdapter(ExtendedActivity activity, List<MenuItem> items)
            {
                _activity = activity;
                Items = items;
            }

            public List<MenuItem> Items { get; private set; }

            public override int Count
            {
                get { return Items.Count; }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var item = Items[position];
                var row = new LinearLayout(_activity);
                var icon = new ImageView(_activity) { Id = Resource.Id.icon };
                icon.SetImageResource(item.Type == _activity.GetType() ? item.ActiveIcon : item.Icon);
                row.AddView(icon);
                row.AddView(new TextView(_activity) { Id = Resource.Id.text, Text = item.Caption });
                return row;
            }
        }
    }
}
