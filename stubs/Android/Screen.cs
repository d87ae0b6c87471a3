// Stand-in of the Android device and API for AgrarWetter: the phone's screen as text (Device.Screen()) for the
// phone console and the tests.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Graphics.Drawables;

namespace Android.Emulator
{
    public static partial class Device
    {
        static int _systemShown;

        // The top activity's visible views, its showing dialogs and context menu, the intents handed to the system
        // since the last look, then the widgets and the alarms set.
        public static string Screen() => Ui(() =>
        {
            var sb = new StringBuilder();
            var top = TopActivity;
            if (top == null) sb.AppendLine("== (home screen) ==");
            else
            {
                sb.AppendLine("== " + top.GetType().Name + " ==");
                Render(sb, top.Window.DecorView, 0);
                List<Dialog> dialogs;
                ContextMenuImpl menu;
                lock (Gate) { dialogs = Dialogs.Where(d => d.Showing && d.Owner == top).ToList(); menu = _menu; }
                foreach (var d in dialogs)
                {
                    sb.AppendLine("-- dialog: " + d.Title + " --");
                    var alert = d as AlertDialog;
                    if (alert?.Message != null) sb.AppendLine("  " + OneLine(alert.Message));
                    Render(sb, d.Content, 1);
                    if (alert != null && alert.Buttons.Count > 0) sb.AppendLine("  " + string.Join(" ", alert.Buttons.Select(b => "[" + b.Text + "]")));
                }
                if (menu != null && menu.Owner == top)
                {
                    sb.AppendLine("-- context menu --");
                    var items = menu.Items;
                    for (var i = 0; i < items.Count; i++) sb.AppendLine("  " + i + ": " + items[i].Title);
                }
            }
            lock (Gate)
            {
                foreach (var intent in SystemList.Skip(_systemShown)) sb.AppendLine("-- handed to the system: " + intent.Action + " " + intent.Data + " --");
                _systemShown = SystemList.Count;
            }
            foreach (var id in WidgetIds)
            {
                string provider;
                lock (Gate) provider = Widgets.TryGetValue(id, out var slot) ? slot.Info.Provider.Name : "?";
                sb.AppendLine("-- widget " + id + " (" + provider + ") --");
                Render(sb, WidgetRoot(id), 1);
            }
            foreach (var alarm in Alarms) sb.AppendLine("-- alarm at " + alarm.Due.ToString("HH:mm:ss") + ": " + alarm.Intent.Data + " --");
            return sb.ToString();
        });

        static void Render(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var line = Line(v);
            if (line != null) sb.Append(' ', depth * 2).AppendLine((v.Selected ? "*" : "") + line);
            var inner = line != null ? depth + 1 : depth;
            if (v is ListView list)
            {
                for (var i = 0; i < list.ChildCount; i++)
                {
                    var texts = new List<string>();
                    Texts(list.GetChildAt(i), texts);
                    sb.Append(' ', inner * 2).AppendLine("#" + i + " " + string.Join(" | ", texts));
                }
            }
            else if (v is ViewGroup g)
                foreach (var c in g.Children) Render(sb, c, inner);
        }

        static void Texts(View v, List<string> texts)
        {
            if (v.Visibility != ViewStates.Visible) return;
            if (v is TextView t && t.Text.Length > 0) texts.Add(OneLine(t.Text));
            if (v is ViewGroup g) foreach (var c in g.Children) Texts(c, texts);
        }

        static string Line(View v)
        {
            var id = IdName(v.Id);
            var named = id != null ? id + " " : "";
            switch (v)
            {
                case CheckBox c: return (c.Checked ? "[x] " : "[ ] ") + named + Quote(c.Text);
                case Button b: return "[" + named + Quote(b.Text) + "]";
                case EditText e: return (id != null ? id + ": " : "") + "[" + OneLine(e.Text) + "]";
                case TextView t: return id == null && t.Text.Length == 0 ? null : (id != null ? id + ": " : "") + Quote(t.Text);
                case ImageButton ib: return "[" + named + Image(ib.Drawable) + "]";
                case ImageView iv: return id == null ? null : id + " <" + Image(iv.Drawable) + ">";
                case ViewPager p: return (id ?? "pager") + ": page " + (p.CurrentItem + 1) + "/" + (p.Adapter?.Count ?? 0);
                case WebView w: return (id ?? "web") + ": web " + w.Url + " (" + (w.State ?? "empty") + ")";
                case VideoView vv: return (id ?? "video") + ": video " + vv.Uri + " (" + (vv.State ?? "stopped") + ")";
                default: return id;
            }
        }

        static string Image(Drawable d) => d == null ? "empty" : d is BitmapDrawable b ? "image " + b.Bitmap.Width + "x" + b.Bitmap.Height : d.ResourceName;
        static string Quote(string s) => "\"" + OneLine(s) + "\"";
        static string OneLine(string s) => s.Replace("\r", "").Replace("\n", "\\n");
    }
}
