// Stand-in of the Android device and API for AgrarWetter: the support library v4 (Android.Support.V4.App fragments
// and FragmentActivity, Android.Support.V4.View ViewPager with its pager adapters).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragments;
        public FragmentManager SupportFragmentManager => _fragments ??= new FragmentManager(this);
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
    }

    public class Fragment : Java.Lang.Object
    {
        internal Android.Views.View CreatedView;
        internal bool ViewMade;

        public Android.App.Activity Activity { get; internal set; }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnSaveInstanceState(Bundle outState) { }

        public string GetString(int resId) => Attached.GetString(resId);
        public void StartActivity(Intent intent) => Attached.StartActivity(intent);

        Android.App.Activity Attached => Activity ?? throw new InvalidOperationException("IllegalStateException: Fragment " + GetType().Name + " not attached to Activity");
    }

    public abstract class FragmentStatePagerAdapter : View.PagerAdapter
    {
        readonly Dictionary<int, Fragment> _made = new Dictionary<int, Fragment>();
        internal readonly FragmentManager Manager;

        protected FragmentStatePagerAdapter(FragmentManager fm) { Manager = fm; }

        public abstract Fragment GetItem(int position);

        // The fragment of a page is asked for once and kept (until the data set changes).
        internal override Android.Views.View PageView(View.ViewPager pager, int position)
        {
            // Every fragment made stays alive here; Android's FragmentStatePagerAdapter destroys
            // fragments of pages that leave the pager's reach and keeps only their saved state.
            if (!_made.TryGetValue(position, out var fragment)) _made[position] = fragment = GetItem(position);
            if (fragment == null) return null;
            if (!fragment.ViewMade)
            {
                fragment.Activity = Manager?.Activity ?? pager.Context as Android.App.Activity;
                fragment.CreatedView = fragment.OnCreateView(LayoutInflater.From(fragment.Activity ?? pager.Context), pager, null);
                fragment.ViewMade = true;
            }
            return fragment.CreatedView;
        }

        internal override void Forget() => _made.Clear();
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public void NotifyDataSetChanged()
        {
            Forget();
            Changed?.Invoke();
        }

        internal abstract Android.Views.View PageView(ViewPager pager, int position);
        internal virtual void Forget() { }
    }

    // Shows the current page's view as its only child.
    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        PagerAdapter _adapter;
        IOnPageChangeListener _listener;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int CurrentItem { get; private set; }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Changed -= ShowPage;
                _adapter = value;
                if (_adapter != null) _adapter.Changed += ShowPage;
                CurrentItem = 0;
                ShowPage();
            }
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) => _listener = listener;

        public void SetCurrentItem(int item) => SetCurrentItem(item, true);

        /// <summary>
        /// smoothScroll is ignored and no OnPageScrolled or OnPageScrollStateChanged calls are made
        /// here, unlike Android's ViewPager, which reports the scroll.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == CurrentItem && ChildCount > 0) return;
            CurrentItem = item;
            ShowPage();
            _listener?.OnPageSelected(item);
        }

        void ShowPage()
        {
            RemoveAllViews();
            if (_adapter == null || _adapter.Count == 0) return;
            CurrentItem = Math.Min(CurrentItem, _adapter.Count - 1);
            // Only the current page is made here; Android also creates the pages next to it in
            // advance.
            var page = _adapter.PageView(this, CurrentItem);
            if (page == null) return;
            if (page.Parent != null) page.Parent.RemoveView(page);
            AddView(page);
        }
    }
}
