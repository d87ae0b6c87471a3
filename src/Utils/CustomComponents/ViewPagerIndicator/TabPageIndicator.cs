/*
 * Builds one TextView tab per page of a ViewPager's adapter and keeps the selected tab in step
 * with the pager. SetViewPager must come first: it stores the pager, registers this indicator as
 * its page-change listener and builds the tabs, and SetCurrentItem and NotifyDataSetChanged both
 * rely on that stored pager. All three page-change callbacks are passed on to the optional
 * listener set with SetOnPageChangeListener.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;

namespace AgrarWetter.Utils.CustomComponents.ViewPagerIndicator
{
    public class TabPageIndicator : LinearLayout, IPageIndicator
    {
        private ViewPager _viewPager;
        private ViewPager.IOnPageChangeListener _listener;
        private int _selectedTabIndex;

        public TabPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetViewPager(ViewPager view)
        {
            _viewPager = view;
            _viewPager.SetOnPageChangeListener(this);
            NotifyDataSetChanged();
        }

        public void SetViewPager(ViewPager view, int initialPosition)
        {
            SetViewPager(view);
            SetCurrentItem(initialPosition);
        }

        public void SetCurrentItem(int item)
        {
            _selectedTabIndex = item;
            // If the page changes, the pager calls OnPageSelected, which re-enters here with the
            // same item; that second pager call finds nothing to change, so the calls stop.
            _viewPager.SetCurrentItem(item);

            for (var i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Selected = i == item;
            }
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener)
        {
            _listener = listener;
        }

        public void NotifyDataSetChanged()
        {
            RemoveAllViews();

            var adapter = _viewPager.Adapter;
            var titleProvider = adapter as ITitleProvider;

            for (var i = 0; i < adapter.Count; i++)
            {
                // A copy per pass, so each click handler keeps its own position instead of the
                // loop's final i.
                var position = i;
                var tab = new TextView(Context) { Text = titleProvider != null ? titleProvider.GetTitle(i) : string.Empty };
                tab.Click += (sender, e) => _viewPager.SetCurrentItem(position);
                AddView(tab);
            }

            // A stored index beyond the new tab count falls back to 0: with 3 pages and index 5,
            // tab 0 is selected.
            SetCurrentItem(_selectedTabIndex < adapter.Count ? _selectedTabIndex : 0);
        }

        public void OnPageScrollStateChanged(int state)
        {
            if (_listener != null)
            {
                _listener.OnPageScrollStateChanged(state);
            }
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (_listener != null)
            {
                _listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
            }
        }

        public void OnPageSelected(int position)
        {
            SetCurrentItem(position);

            if (_listener != null)
            {
                _listener.OnPageSelected(position);
            }
        }
    }
}
