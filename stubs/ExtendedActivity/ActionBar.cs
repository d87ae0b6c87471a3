// Replacement of the maker's UI library (Bk.Android.Ui): the action bar view with its title, one home action
// and the actions of the screen, and the actions that run a callback or start an intent when clicked.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Bk.Android.Ui
{
    public class ActionBar : LinearLayout
    {
        private readonly ImageButton _home;
        private readonly TextView _homeIsBack;
        private readonly TextView _title;
        private readonly LinearLayout _actions;
        private readonly Dictionary<ActionBarAction, View> _actionViews = new Dictionary<ActionBarAction, View>();

        public ActionBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _homeIsBack = new TextView(context) { Id = Resource.Id.actionbar_home_is_back, Text = "<", Visibility = ViewStates.Gone };
            _home = new ImageButton(context) { Id = Resource.Id.actionbar_home, Visibility = ViewStates.Gone };
            _title = new TextView(context) { Id = Resource.Id.actionbar_title };
            _actions = new LinearLayout(context) { Id = Resource.Id.actionbar_actions };
            AddView(_homeIsBack);
            AddView(_home);
            AddView(_title);
            AddView(_actions);
        }

        public void SetTitle(string title)
        {
            _title.Text = title;
        }

        public void SetTitle(int resId)
        {
            _title.Text = Context.GetString(resId);
        }

        public void SetDisplayHomeAsUpEnabled(bool show)
        {
            _homeIsBack.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetHomeAction(ActionBarAction action)
        {
            _home.SetImageResource(action.Drawable);
            _home.Click -= OnHomeClick;
            _home.Click += OnHomeClick;
            _home.Tag = action;
            _home.Visibility = ViewStates.Visible;
        }

        public void ClearHomeAction()
        {
            _home.Tag = null;
            _home.Visibility = ViewStates.Gone;
        }

        public void AddAction(ActionBarAction action)
        {
            var button = new ImageButton(Context);
            button.SetImageResource(action.Drawable);
            button.Click += (sender, e) => action.PerformAction();
            _actions.AddView(button);
            _actionViews[action] = button;
        }

        public void RemoveAction(ActionBarAction action)
        {
            View button;
            if (action != null && _actionViews.TryGetValue(action, out button))
            {
                _actions.RemoveView(button);
                _actionViews.Remove(action);
            }
        }

        public void RemoveAllActions()
        {
            _actions.RemoveAllViews();
            _actionViews.Clear();
        }

        private void OnHomeClick(object sender, EventArgs e)
        {
            var action = _home.Tag as ActionBarAction;
            if (action != null)
            {
                action.PerformAction();
            }
        }
    }

    public class ActionBarAction : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly Action _action;
        private readonly Intent _intent;

        public ActionBarAction(Context context, int drawable, Action action)
        {
            _context = context;
            Drawable = drawable;
            _action = action;
        }

        public ActionBarAction(Context context, Intent intent, int drawable)
        {
            _context = context;
            Drawable = drawable;
            _intent = intent;
        }

        public int Drawable { get; private set; }

        public void PerformAction()
        {
            if (_action != null)
            {
                _action();
            }
            else
            {
                _context.StartActivity(_intent);
            }
        }
    }
}
