// Replacement of the maker's UI library (Bk.Android.Ui): its resource ids, which the app's
// Resource.UpdateIdValues() assigns at start.
namespace Bk.Android.Ui
{
    public class Resource
    {
        public class Attribute
        {
            public static int title;
        }

        public class Color
        {
            public static int actionbar_background_end;
            public static int actionbar_background_item_pressed_end;
            public static int actionbar_background_item_pressed_start;
            public static int actionbar_background_start;
            public static int actionbar_separator;
            public static int actionbar_title;
        }

        public class Dimension
        {
            public static int actionbar_height;
            public static int actionbar_item_height;
            public static int actionbar_item_width;
        }

        public class Drawable
        {
            public static int actionbar_back_indicator;
            public static int actionbar_background;
            public static int actionbar_btn;
            public static int actionbar_btn_normal;
            public static int actionbar_btn_pressed;
            public static int actionbar_menu;
            public static int actionbar_shadow;
            public static int flashbar;
            public static int flashbar_button;
            public static int flashbar_divider;
            public static int flashbarbutton;
            public static int flashbarbutton_focused;
            public static int flashbarbutton_pressed;
            public static int menu_background;
            public static int seperator;
            public static int spinner_hell;
        }

        public class Id
        {
            public static int actionbar;
            public static int actionbar_actions;
            public static int actionbar_home;
            public static int actionbar_home_bg;
            public static int actionbar_home_btn;
            public static int actionbar_home_is_back;
            public static int actionbar_home_logo;
            public static int actionbar_item;
            public static int actionbar_progress;
            public static int actionbar_shadow;
            public static int actionbar_title;
            public static int activity_content;
            public static int flashbar;
            public static int flashbar_button;
            public static int flashbar_message;
            public static int icon;
            public static int menuList;
            public static int stage;
            public static int text;
        }

        public class Layout
        {
            public static int action_bar;
            public static int action_bar_item;
            public static int extended_activity_main;
            public static int flash_bar;
            public static int menu;
            public static int menu_item;
        }

        public class Style
        {
            public static int ActionBar;
            public static int ActionBarHomeItem;
            public static int ActionBarHomeLogo;
            public static int ActionBarItem;
            public static int ActionBarProgressBar;
            public static int FlashBar;
            public static int FlashBarButton;
            public static int FlashBarDivider;
            public static int FlashBarMessage;
            public static int MenuSeparator;
            public static int ProgressBarStyle;
        }

        public class Styleable
        {
            public static int[] ActionBar;
            public static int ActionBar_title;
        }
    }
}
