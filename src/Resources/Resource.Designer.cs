#pragma warning disable 1591

namespace AgrarWetter {
	
	
	/// <summary>
	///  Aapt-generated var type class holding resource IDs.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		
		private Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}



        public static void UpdateIdValues() {
            global::Bk.Android.Ui.Resource.Attribute.title = global::AgrarWetter.Resource.Attribute.title;
            global::Bk.Android.Ui.Resource.Color.actionbar_background_end = global::AgrarWetter.Resource.Color.actionbar_background_end;
            global::Bk.Android.Ui.Resource.Color.actionbar_background_item_pressed_end = global::AgrarWetter.Resource.Color.actionbar_background_item_pressed_end;
            global::Bk.Android.Ui.Resource.Color.actionbar_background_item_pressed_start = global::AgrarWetter.Resource.Color.actionbar_background_item_pressed_start;
            global::Bk.Android.Ui.Resource.Color.actionbar_background_start = global::AgrarWetter.Resource.Color.actionbar_background_start;
            global::Bk.Android.Ui.Resource.Color.actionbar_separator = global::AgrarWetter.Resource.Color.actionbar_separator;
            global::Bk.Android.Ui.Resource.Color.actionbar_title = global::AgrarWetter.Resource.Color.actionbar_title;
            global::Bk.Android.Ui.Resource.Dimension.actionbar_height = global::AgrarWetter.Resource.Dimension.actionbar_height;
            global::Bk.Android.Ui.Resource.Dimension.actionbar_item_height = global::AgrarWetter.Resource.Dimension.actionbar_item_height;
            global::Bk.Android.Ui.Resource.Dimension.actionbar_item_width = global::AgrarWetter.Resource.Dimension.actionbar_item_width;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_back_indicator = global::AgrarWetter.Resource.Drawable.actionbar_back_indicator;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_background = global::AgrarWetter.Resource.Drawable.actionbar_background;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_btn = global::AgrarWetter.Resource.Drawable.actionbar_btn;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_btn_normal = global::AgrarWetter.Resource.Drawable.actionbar_btn_normal;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_btn_pressed = global::AgrarWetter.Resource.Drawable.actionbar_btn_pressed;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_menu = global::AgrarWetter.Resource.Drawable.actionbar_menu;
            global::Bk.Android.Ui.Resource.Drawable.actionbar_shadow = global::AgrarWetter.Resource.Drawable.actionbar_shadow;
            global::Bk.Android.Ui.Resource.Drawable.flashbar = global::AgrarWetter.Resource.Drawable.flashbar;
            global::Bk.Android.Ui.Resource.Drawable.flashbar_button = global::AgrarWetter.Resource.Drawable.flashbar_button;
            global::Bk.Android.Ui.Resource.Drawable.flashbar_divider = global::AgrarWetter.Resource.Drawable.flashbar_divider;
            global::Bk.Android.Ui.Resource.Drawable.flashbarbutton = global::AgrarWetter.Resource.Drawable.flashbarbutton;
            global::Bk.Android.Ui.Resource.Drawable.flashbarbutton_focused = global::AgrarWetter.Resource.Drawable.flashbarbutton_focused;
            global::Bk.Android.Ui.Resource.Drawable.flashbarbutton_pressed = global::AgrarWetter.Resource.Drawable.flashbarbutton_pressed;
            global::Bk.Android.Ui.Resource.Drawable.menu_background = global::AgrarWetter.Resource.Drawable.menu_background;
            global::Bk.Android.Ui.Resource.Drawable.seperator = global::AgrarWetter.Resource.Drawable.seperator;
            global::Bk.Android.Ui.Resource.Drawable.spinner_hell = global::AgrarWetter.Resource.Drawable.spinner_hell;
            global::Bk.Android.Ui.Resource.Id.actionbar = global::AgrarWetter.Resource.Id.actionbar;
            global::Bk.Android.Ui.Resource.Id.actionbar_actions = global::AgrarWetter.Resource.Id.actionbar_actions;
            global::Bk.Android.Ui.Resource.Id.actionbar_home = global::AgrarWetter.Resource.Id.actionbar_home;
            global::Bk.Android.Ui.Resource.Id.actionbar_home_bg = global::AgrarWetter.Resource.Id.actionbar_home_bg;
            global::Bk.Android.Ui.Resource.Id.actionbar_home_btn = global::AgrarWetter.Resource.Id.actionbar_home_btn;
            global::Bk.Android.Ui.Resource.Id.actionbar_home_is_back = global::AgrarWetter.Resource.Id.actionbar_home_is_back;
            global::Bk.Android.Ui.Resource.Id.actionbar_home_logo = global::AgrarWetter.Resource.Id.actionbar_home_logo;
            global::Bk.Android.Ui.Resource.Id.actionbar_item = global::AgrarWetter.Resource.Id.actionbar_item;
            global::Bk.Android.Ui.Resource.Id.actionbar_progress = global::AgrarWetter.Resource.Id.actionbar_progress;
            global::Bk.Android.Ui.Resource.Id.actionbar_shadow = global::AgrarWetter.Resource.Id.actionbar_shadow;
            global::Bk.Android.Ui.Resource.Id.actionbar_title = global::AgrarWetter.Resource.Id.actionbar_title;
            global::Bk.Android.Ui.Resource.Id.activity_content = global::AgrarWetter.Resource.Id.activity_content;
            global::Bk.Android.Ui.Resource.Id.flashbar = global::AgrarWetter.Resource.Id.flashbar;
            global::Bk.Android.Ui.Resource.Id.flashbar_button = global::AgrarWetter.Resource.Id.flashbar_button;
            global::Bk.Android.Ui.Resource.Id.flashbar_message = global::AgrarWetter.Resource.Id.flashbar_message;
            global::Bk.Android.Ui.Resource.Id.icon = global::AgrarWetter.Resource.Id.icon;
            global::Bk.Android.Ui.Resource.Id.menuList = global::AgrarWetter.Resource.Id.menuList;
            global::Bk.Android.Ui.Resource.Id.stage = global::AgrarWetter.Resource.Id.stage;
            global::Bk.Android.Ui.Resource.Id.text = global::AgrarWetter.Resource.Id.text;
            global::Bk.Android.Ui.Resource.Layout.action_bar = global::AgrarWetter.Resource.Layout.action_bar;
            global::Bk.Android.Ui.Resource.Layout.action_bar_item = global::AgrarWetter.Resource.Layout.action_bar_item;
            global::Bk.Android.Ui.Resource.Layout.extended_activity_main = global::AgrarWetter.Resource.Layout.extended_activity_main;
            global::Bk.Android.Ui.Resource.Layout.flash_bar = global::AgrarWetter.Resource.Layout.flash_bar;
            global::Bk.Android.Ui.Resource.Layout.menu = global::AgrarWetter.Resource.Layout.menu;
            global::Bk.Android.Ui.Resource.Layout.menu_item = global::AgrarWetter.Resource.Layout.menu_item;
            global::Bk.Android.Ui.Resource.Style.ActionBar = global::AgrarWetter.Resource.Style.ActionBar;
            global::Bk.Android.Ui.Resource.Style.ActionBarHomeItem = global::AgrarWetter.Resource.Style.ActionBarHomeItem;
            global::Bk.Android.Ui.Resource.Style.ActionBarHomeLogo = global::AgrarWetter.Resource.Style.ActionBarHomeLogo;
            global::Bk.Android.Ui.Resource.Style.ActionBarItem = global::AgrarWetter.Resource.Style.ActionBarItem;
            global::Bk.Android.Ui.Resource.Style.ActionBarProgressBar = global::AgrarWetter.Resource.Style.ActionBarProgressBar;
            global::Bk.Android.Ui.Resource.Style.FlashBar = global::AgrarWetter.Resource.Style.FlashBar;
            global::Bk.Android.Ui.Resource.Style.FlashBarButton = global::AgrarWetter.Resource.Style.FlashBarButton;
            global::Bk.Android.Ui.Resource.Style.FlashBarDivider = global::AgrarWetter.Resource.Style.FlashBarDivider;
            global::Bk.Android.Ui.Resource.Style.FlashBarMessage = global::AgrarWetter.Resource.Style.FlashBarMessage;
            global::Bk.Android.Ui.Resource.Style.MenuSeparator = global::AgrarWetter.Resource.Style.MenuSeparator;
            global::Bk.Android.Ui.Resource.Style.ProgressBarStyle = global::AgrarWetter.Resource.Style.ProgressBarStyle;
            global::Bk.Android.Ui.Resource.Styleable.ActionBar = global::AgrarWetter.Resource.Styleable.ActionBar;
            global::Bk.Android.Ui.Resource.Styleable.ActionBar_title = global::AgrarWetter.Resource.Styleable.ActionBar_title;
        }
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int anim = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int FadeIn = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int Rotate = 2130968578;
			
			private Animation()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010000
			public const int title = 2130771968;
			
			// aapt resource value: 0x7f010003
			public const int vpiCirclePageIndicatorStyle = 2130771971;
			
			// aapt resource value: 0x7f010001
			public const int vpiTabPageIndicatorStyle = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int vpiTabTextStyle = 2130771970;
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f060003
			public const int actionbar_background_end = 2131099651;
			
			// aapt resource value: 0x7f060005
			public const int actionbar_background_item_pressed_end = 2131099653;
			
			// aapt resource value: 0x7f060004
			public const int actionbar_background_item_pressed_start = 2131099652;
			
			// aapt resource value: 0x7f060002
			public const int actionbar_background_start = 2131099650;
			
			// aapt resource value: 0x7f060000
			public const int actionbar_separator = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int actionbar_title = 2131099649;
			
			// aapt resource value: 0x7f060006
			public const int vpi__background_holo_dark = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int vpi__background_holo_light = 2131099655;
			
			// aapt resource value: 0x7f06000a
			public const int vpi__bright_foreground_disabled_holo_dark = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int vpi__bright_foreground_disabled_holo_light = 2131099659;
			
			// aapt resource value: 0x7f060008
			public const int vpi__bright_foreground_holo_dark = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int vpi__bright_foreground_holo_light = 2131099657;
			
			// aapt resource value: 0x7f06000c
			public const int vpi__bright_foreground_inverse_holo_dark = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int vpi__bright_foreground_inverse_holo_light = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int vpi__dark_theme = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int vpi__light_theme = 2131099663;
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f070000
			public const int actionbar_height = 2131165184;

			// aapt resource value: 0x7f070001
			public const int actionbar_item_height = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int actionbar_item_width = 2131165186;

			// aapt resource value: 0x7f070008
			public const int dist_between_tables = 2131165192;
			
			// aapt resource value: 0x7f070003
			public const int navigation_height = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int navigation_width = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int padding_box = 2131165190;
			
			// aapt resource value: 0x7f070005
			public const int padding_top = 2131165189;
			
			// aapt resource value: 0x7f070007
			public const int padding_weather_current = 2131165191;
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int actionbar_back_indicator = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int actionbar_background = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int actionbar_btn = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int actionbar_btn_normal = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int actionbar_btn_pressed = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int actionbar_menu = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int actionbar_shadow = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int balken = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int balken_hor = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int bg_main = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int but_standort = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int flashbar = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int flashbar_button = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int flashbar_divider = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int flashbarbutton = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int flashbarbutton_focused = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int flashbarbutton_pressed = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int header_agriculture = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int header_vegetable = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int header_winefruit = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int ic_title_aktualisieren = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int ic_title_back = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int ic_title_close = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int ic_title_home_default = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int ic_title_info = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int ic_title_star = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int icon = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int indicator = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int loading_1 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int loading_10 = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int loading_11 = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int loading_12 = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int loading_2 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int loading_3 = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int loading_4 = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int loading_5 = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int loading_6 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int loading_7 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int loading_8 = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int loading_9 = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int menu_background = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int menu_separator = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int menue_berater_0 = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int menue_berater_1 = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int menue_einstellungen_0 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int menue_einstellungen_1 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int menue_favoriten_0 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int menue_favoriten_1 = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int menue_film_0 = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int menue_film_1 = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int menue_info_0 = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int menue_info_1 = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int menue_karten_0 = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int menue_karten_1 = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int menue_meldungen_0 = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int menue_meldungen_1 = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int menue_standort_0 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int menue_standort_1 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int menue_wetter_0 = 2130837563;

			// aapt resource value: 0x7f02003c
			public const int menue_wetter_1 = 2130837564;

			// aapt resource value: 0x7f02003d
			public const int more_list_seperator = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int separator = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int seperator = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int spinner = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int spinner_hell = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int splash = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int styled_button = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int trennstrich = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int vpi__tab_indicator = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int vpi__tab_selected_focused_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int vpi__tab_selected_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int vpi__tab_selected_pressed_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int vpi__tab_unselected_focused_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int vpi__tab_unselected_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int vpi__tab_unselected_pressed_holo = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int widget_back = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int berater = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int berater_active = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int ContactAgriculture = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int ContactPicLoading = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int ContactUnknown = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int ContactVegetable = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int ContactWinefruit = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int favoriten = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int favoriten_active = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int filme = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int filme_active = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int HomeMenu = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ic_actionbar_back = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ic_actionbar_info = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int ic_actionbar_menu = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int ic_add_favorite = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int ic_menu = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int ic_reload = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int Icon_Info = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int Icon_Left = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int Icon_Menu = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int Icon_Refresh = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int info = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int info_active = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int karten = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int karten_active = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int loading = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int meldungen = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int meldungen_active = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int ReloadMenu = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int settings = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int settings_active = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int suche = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int suche_active = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int wetter = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int wetter_active = 2130837616;
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f0a000e
			public const int FavoritesList = 2131361806;
			
			// aapt resource value: 0x7f0a005e
			public const int abbrechen = 2131361886;
			
			// aapt resource value: 0x7f0a0061
			public const int actionbar = 2131361889;
			
			// aapt resource value: 0x7f0a0005
			public const int actionbar_actions = 2131361797;
			
			// aapt resource value: 0x7f0a0000
			public const int actionbar_home = 2131361792;
			
			// aapt resource value: 0x7f0a0002
			public const int actionbar_home_bg = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int actionbar_home_btn = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int actionbar_home_is_back = 2131361796;
			
			// aapt resource value: 0x7f0a0001
			public const int actionbar_home_logo = 2131361793;
			
			// aapt resource value: 0x7f0a0008
			public const int actionbar_item = 2131361800;
			
			// aapt resource value: 0x7f0a0006
			public const int actionbar_progress = 2131361798;
			
			// aapt resource value: 0x7f0a0064
			public const int actionbar_shadow = 2131361892;
			
			// aapt resource value: 0x7f0a0007
			public const int actionbar_title = 2131361799;
			
			// aapt resource value: 0x7f0a0062
			public const int activity_content = 2131361890;
			
			// aapt resource value: 0x7f0a000b
			public const int apprec_date = 2131361803;
			
			// aapt resource value: 0x7f0a000d
			public const int apprec_layout_content_page = 2131361805;
			
			// aapt resource value: 0x7f0a000c
			public const int apprec_text = 2131361804;
			
			// aapt resource value: 0x7f0a000a
			public const int apprec_title = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public const int apprec_title_image = 2131361801;
			
			// aapt resource value: 0x7f0a002a
			public const int blankView = 2131361834;
			
			// aapt resource value: 0x7f0a002d
			public const int btn_close = 2131361837;
			
			// aapt resource value: 0x7f0a002c
			public const int btn_reload = 2131361836;
			
			// aapt resource value: 0x7f0a002f
			public const int button_city = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int button_locate = 2131361840;
			
			// aapt resource value: 0x7f0a0034
			public const int button_save = 2131361844;
			
			// aapt resource value: 0x7f0a0017
			public const int contact_mobile = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int contact_mobile_button = 2131361816;
			
			// aapt resource value: 0x7f0a0016
			public const int contact_mobile_text = 2131361814;
			
			// aapt resource value: 0x7f0a0011
			public const int contact_name = 2131361809;
			
			// aapt resource value: 0x7f0a0014
			public const int contact_phone = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int contact_phone_button = 2131361813;
			
			// aapt resource value: 0x7f0a0013
			public const int contact_pic = 2131361811;
			
			// aapt resource value: 0x7f0a0012
			public const int contact_plz = 2131361810;
			
			// aapt resource value: 0x7f0a0010
			public const int contact_type = 2131361808;
			
			// aapt resource value: 0x7f0a000f
			public const int contact_type_image = 2131361807;
			
			// aapt resource value: 0x7f0a001b
			public const int content = 2131361819;
			
			// aapt resource value: 0x7f0a003d
			public const int curr_airpressure = 2131361853;
			
			// aapt resource value: 0x7f0a0036
			public const int curr_date = 2131361846;
			
			// aapt resource value: 0x7f0a003c
			public const int curr_description = 2131361852;
			
			// aapt resource value: 0x7f0a0037
			public const int curr_moment = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int curr_ort = 2131361848;
			
			// aapt resource value: 0x7f0a003a
			public const int curr_pic = 2131361850;
			
			// aapt resource value: 0x7f0a0039
			public const int curr_region = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public const int curr_temperature = 2131361851;
			
			// aapt resource value: 0x7f0a0035
			public const int curr_title = 2131361845;
			
			// aapt resource value: 0x7f0a002e
			public const int enter_plz = 2131361838;
			
			// aapt resource value: 0x7f0a002b
			public const int errorMessage = 2131361835;
			
			// aapt resource value: 0x7f0a001a
			public const int favoriteName = 2131361818;
			
			// aapt resource value: 0x7f0a0063
			public const int flashbar = 2131361891;
			
			// aapt resource value: 0x7f0a0066
			public const int flashbar_button = 2131361894;
			
			// aapt resource value: 0x7f0a0065
			public const int flashbar_message = 2131361893;
			
			// aapt resource value: 0x7f0a003e
			public const int fore_date = 2131361854;
			
			// aapt resource value: 0x7f0a004a
			public const int fore_dawnrise = 2131361866;
			
			// aapt resource value: 0x7f0a004d
			public const int fore_dawnset = 2131361869;
			
			// aapt resource value: 0x7f0a0046
			public const int fore_evaporation = 2131361862;
			
			// aapt resource value: 0x7f0a0048
			public const int fore_groundfrost = 2131361864;
			
			// aapt resource value: 0x7f0a0040
			public const int fore_model = 2131361856;
			
			// aapt resource value: 0x7f0a004e
			public const int fore_moonrise = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int fore_moonset = 2131361871;
			
			// aapt resource value: 0x7f0a003f
			public const int fore_ort = 2131361855;
			
			// aapt resource value: 0x7f0a0045
			public const int fore_precipitationamount = 2131361861;
			
			// aapt resource value: 0x7f0a0052
			public const int fore_rainrisk_desc = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int fore_rainrisk_relativehumidity = 2131361875;
			
			// aapt resource value: 0x7f0a0050
			public const int fore_rainrisk_time = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int fore_rainrisk_value = 2131361873;
			
			// aapt resource value: 0x7f0a0056
			public const int fore_status_desc = 2131361878;
			
			// aapt resource value: 0x7f0a0058
			public const int fore_status_min_max_temp = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int fore_status_min_max_temp_value = 2131361881;
			
			// aapt resource value: 0x7f0a0055
			public const int fore_status_pic = 2131361877;
			
			// aapt resource value: 0x7f0a0057
			public const int fore_status_temp = 2131361879;
			
			// aapt resource value: 0x7f0a0054
			public const int fore_status_time = 2131361876;
			
			// aapt resource value: 0x7f0a004b
			public const int fore_sunrise = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int fore_sunset = 2131361868;
			
			// aapt resource value: 0x7f0a0049
			public const int fore_sunshineduration = 2131361865;
			
			// aapt resource value: 0x7f0a0044
			public const int fore_tab_rainrisk = 2131361860;
			
			// aapt resource value: 0x7f0a0042
			public const int fore_tab_status = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int fore_tab_wind = 2131361859;
			
			// aapt resource value: 0x7f0a005c
			public const int fore_wind_direction = 2131361884;
			
			// aapt resource value: 0x7f0a005b
			public const int fore_wind_pic = 2131361883;
			
			// aapt resource value: 0x7f0a005d
			public const int fore_wind_speed = 2131361885;
			
			// aapt resource value: 0x7f0a005a
			public const int fore_wind_time = 2131361882;
			
			// aapt resource value: 0x7f0a0047
			public const int fore_windchill = 2131361863;
			
			// aapt resource value: 0x7f0a0070
			public const int icon = 2131361904;
			
			// aapt resource value: 0x7f0a001f
			public const int imageZoom = 2131361823;
			
			// aapt resource value: 0x7f0a0074
			public const int indicator = 2131361908;
			
			// aapt resource value: 0x7f0a001e
			public const int info_content = 2131361822;
			
			// aapt resource value: 0x7f0a001d
			public const int info_title = 2131361821;
			
			// aapt resource value: 0x7f0a0028
			public const int item_text = 2131361832;
			
			// aapt resource value: 0x7f0a0025
			public const int legendHeader = 2131361829;
			
			// aapt resource value: 0x7f0a0027
			public const int list = 2131361831;
			
			// aapt resource value: 0x7f0a0031
			public const int load_last_enabled = 2131361841;
			
			// aapt resource value: 0x7f0a0020
			public const int loading = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int loadingImage = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int mapInfoHeader = 2131361826;
			
			// aapt resource value: 0x7f0a0024
			public const int mapInfoLegend = 2131361828;
			
			// aapt resource value: 0x7f0a0023
			public const int mapInfoText = 2131361827;
			
			// aapt resource value: 0x7f0a0067
			public const int mapLegendRowImage = 2131361895;
			
			// aapt resource value: 0x7f0a0069
			public const int mapLegendRowImage1 = 2131361897;

			// aapt resource value: 0x7f0a006b
			public const int mapLegendRowImage2 = 2131361899;

			// aapt resource value: 0x7f0a0068
			public const int mapLegendRowText = 2131361896;

			// aapt resource value: 0x7f0a006a
			public const int mapLegendRowText1 = 2131361898;

			// aapt resource value: 0x7f0a006c
			public const int mapLegendRowText2 = 2131361900;
			
			// aapt resource value: 0x7f0a006f
			public const int menuList = 2131361903;
			
			// aapt resource value: 0x7f0a0026
			public const int noDataHint = 2131361830;
			
			// aapt resource value: 0x7f0a0019
			public const int noFavorites = 2131361817;
			
			// aapt resource value: 0x7f0a0073
			public const int progressImage = 2131361907;
			
			// aapt resource value: 0x7f0a006e
			public const int search_item_text = 2131361902;
			
			// aapt resource value: 0x7f0a006d
			public const int search_list = 2131361901;
			
			// aapt resource value: 0x7f0a005f
			public const int speichern = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int stage = 2131361888;
			
			// aapt resource value: 0x7f0a0072
			public const int tabImage = 2131361906;
			
			// aapt resource value: 0x7f0a0071
			public const int text = 2131361905;
			
			// aapt resource value: 0x7f0a0029
			public const int videoview = 2131361833;
			
			// aapt resource value: 0x7f0a001c
			public const int viewpager = 2131361820;
			
			// aapt resource value: 0x7f0a0041
			public const int weather_forecast_layout = 2131361857;
			
			// aapt resource value: 0x7f0a007d
			public const int widget_click = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int widget_curr = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int widget_curr_moment = 2131361919;
			
			// aapt resource value: 0x7f0a007a
			public const int widget_description = 2131361914;
			
			// aapt resource value: 0x7f0a0075
			public const int widget_edit = 2131361909;
			
			// aapt resource value: 0x7f0a007b
			public const int widget_error = 2131361915;
			
			// aapt resource value: 0x7f0a0076
			public const int widget_ort = 2131361910;
			
			// aapt resource value: 0x7f0a0078
			public const int widget_pic = 2131361912;
			
			// aapt resource value: 0x7f0a0080
			public const int widget_press = 2131361920;
			
			// aapt resource value: 0x7f0a0081
			public const int widget_pressure = 2131361921;
			
			// aapt resource value: 0x7f0a0077
			public const int widget_refresh = 2131361911;
			
			// aapt resource value: 0x7f0a0079
			public const int widget_temperature = 2131361913;
			
			// aapt resource value: 0x7f0a007c
			public const int widget_wait = 2131361916;
			
			// aapt resource value: 0x7f0a0032
			public const int windspeed_kmh = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int zipcode = 2131361843;
			
			// aapt resource value: 0x7f0a0082
			public const int ActionBar1 = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int AdditionText = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int btn_city = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int CallBeraterButton = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int CallBeraterMobileButton = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int ContactImage = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int contactList = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int ContactName = 2131361929;
			
			// aapt resource value: 0x7f0a008a
			public const int ContactPic = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int Container_Actionbar = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int Description = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int edit_input_city = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int favorite_cancel = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int favorite_input_name = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int favorite_save = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int ImageView = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int ImageViewRefresh = 2131361938;
			
			// aapt resource value: 0x7f0a0093
			public const int ImageViewSettings = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int InfoContentTextView = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int InfoPagerIndicator = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int InfoTitleTextView = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int InfoViewPager = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int LayoutLoading = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int lblNoDetails = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int LegendLabel = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int LegendView = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int listView1 = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int listViewLocations = 2131361949;
			
			// aapt resource value: 0x7f0a009e
			public const int MapProgressBarImageView = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int MapProgressBarView = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int Maps_HintTextView = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int Maps_Row_Text = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int MapsList = 2131361954;
			
			// aapt resource value: 0x7f0a00a3
			public const int mapTypeInfo_description = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int mapTypeInfo_legend = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int mapTypeInfo_legend_header = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int mapTypeInfo_title = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int MapWebView = 2131361959;
			
			// aapt resource value: 0x7f0a00a8
			public const int Mobile = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int MobileText = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int MobileTextSubTitle = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int movie_backgroundImageview = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int movie_error = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int movie_progressIndicator = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int movie_videoView = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int NoDataHint = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int offline_actionBar = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int offline_actionbar_close = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int offline_actionbar_reload = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int ProgressBar = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int searchActivitiyOverview_searchbutton = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int searchActivityOverview_locatebuttton = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int searchActivityOverview_searchfield = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int searchDialog_listview = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int searchListItem_name = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int Service = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int ServicePic = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int ServiceText = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int settingsAcitivityScreen_checkboxLocation = 2131361980;
			
			// aapt resource value: 0x7f0a00bd
			public const int settingsAcitivityScreen_saveSettingsButton = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int settingsActivityScreen_checkboxWindSpeed = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int settingsActivityScreen_plzEdit = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int TabIndicator = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public const int tableRowLegend4_color1 = 2131361985;
			
			// aapt resource value: 0x7f0a00c2
			public const int tableRowLegend4_color2 = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int tableRowLegend4_description1 = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int tableRowLegend4_description2 = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int tableRowLegend_color = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int tableRowLegend_description = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int TabPageAdapter = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int Text1 = 2131361992;
			
			// aapt resource value: 0x7f0a00c9
			public const int textView1 = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int textView2 = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int textView3 = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int TextViewInfo = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int TextViewLastUpdate = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int TextViewLastUpdateLabel = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int TextViewLocation = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int TextViewPressure = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int TextViewPressureLabel = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int TextViewTemperature = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int TextViewWeather = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int TypeInfoHeading = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int TypeInfoLabel = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int TypeInfoTable = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int TypeInfoTableHeader = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int view2 = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int view3 = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int Watch = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int weather_current_image_status = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int weather_current_lbl_barometer = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int weather_current_lbl_date = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int weather_current_lbl_federalState = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int weather_current_lbl_station = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int weather_current_lbl_status = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int weather_current_lbl_temperature = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int weather_current_lbl_update = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int weather_forecast_condition_lbl_chill = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int weather_forecast_condition_lbl_evaporation = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int weather_forecast_condition_lbl_frost = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int weather_forecast_condition_lbl_humus = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int weather_forecast_condition_lbl_lightningrod = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int weather_forecast_img_condition = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int weather_forecast_lbl_chance = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int weather_forecast_lbl_condition = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int weather_forecast_lbl_date = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int weather_forecast_lbl_fall = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int weather_forecast_lbl_humidity = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int weather_forecast_lbl_speed = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int weather_forecast_lbl_station = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int weather_forecast_lbl_temp = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int weather_forecast_lbl_time = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int weather_forecast_lbl_title = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int weather_forecast_lbl_update = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int weather_forecast_lbl_value = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int weather_forecast_sun_lbl_darkness = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int weather_forecast_sun_lbl_moon_rise = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int weather_forecast_sun_lbl_moon_set = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int weather_forecast_sun_lbl_sun_rise = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int weather_forecast_sun_lbl_sun_set = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int weather_forecast_sun_lbl_twilight = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int weather_forecast_table_rain = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int weather_forecast_table_time = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int weather_forecast_table_wind = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int weather_indicator = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int weather_pager = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int WeatherHintTextView = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int WeatherListView = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int WeatherStation = 2131362050;
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int action_bar = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int action_bar_item = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ActivityApplicationRecommendation = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ActivityApplicationRecommendationContainer = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ActivityConfigWidget = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int ActivityContact = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int ActivityFavorites = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int ActivityFavoritesListItem = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int ActivityInfo = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ActivityInfoItem = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ActivityMap = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int ActivityMapInfo = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int ActivityMapsList = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ActivityMapsListItem = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int ActivityMovie = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ActivityOffline = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int ActivitySearch = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int ActivitySettings = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ActivityWeatherCurrent = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ActivityWeatherForecast = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int ActivityWeatherForecastRain = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int ActivityWeatherForecastStatus = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int ActivityWeatherForecastStatusTemperature = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int ActivityWeatherForecastWind = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int ActivityWidgetSearch = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int DialogAddFavorites = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int extended_activity_main = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int flash_bar = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int LegendTableRow2Cols = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int LegendTableRow4Cols = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int List = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ListItem = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int menu = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int menu_item = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int Tab = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int TabButton = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int TabPager = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int widget2x2 = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int widget4x2 = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int add_favorite = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int AppRecom_ListAdvisors = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int AppRecom_ListItem = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int BeraterFragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int Favoritenliste = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int FavoriteRow = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int InfoActivity = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int InfoFragment = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int LegendRow = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int LegendRowComplex = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int MapActivity = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int MapList = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int Maps_Row = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int MapTypeInfo = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int Movieactivityscreen = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int MovieTypeInfo = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int Offlineactivityscreen = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int search_citylist = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int Searchactivityscreen = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int Searchlist = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int Searchlistitem = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int Settingsactivityscreen = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int TableRowLegend = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int TableRowLegend4 = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int weather_content_current = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int weather_content_forecast = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int weather_forecast_rain_row = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int weather_forecast_temp_row = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int weather_forecast_time_row = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int weather_forecast_wind_row = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int Weather_Layout = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int weather_main = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int wet_frag_search = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int Widget2X2 = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int Widget4X2 = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int WidgetConfigureFavorites = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int WidgetListViewItem = 2130903115;
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f090068
			public const int Abbrechen = 2131296360;
			
			// aapt resource value: 0x7f09002f
			public const int Abenddaemmerung = 2131296303;
			
			// aapt resource value: 0x7f09005b
			public const int Ackerbau = 2131296347;
			
			// aapt resource value: 0x7f090057
			public const int Ackerbau_Berater = 2131296343;
			
			// aapt resource value: 0x7f09005f
			public const int Ackerbau_Meldung = 2131296351;
			
			// aapt resource value: 0x7f090003
			public const int AgrarWetter = 2131296259;
			
			// aapt resource value: 0x7f09003d
			public const int Aktualisieren = 2131296317;
			
			// aapt resource value: 0x7f090008
			public const int Aktualisierung_erfolgreich = 2131296264;
			
			// aapt resource value: 0x7f09003a
			public const int Aktuell = 2131296314;
			
			// aapt resource value: 0x7f09006f
			public const int Aktueller_Standort_GPS = 2131296367;
			
			// aapt resource value: 0x7f090026
			public const int Astrodaten = 2131296294;
			
			// aapt resource value: 0x7f09000b
			public const int Beenden = 2131296267;
			
			// aapt resource value: 0x7f090051
			public const int Berater = 2131296337;
			
			// aapt resource value: 0x7f090043
			public const int Beratung_Einsatzempfehlungen = 2131296323;
			
			// aapt resource value: 0x7f090009
			public const int Bestimme_Position = 2131296265;
			
			// aapt resource value: 0x7f09004b
			public const int Bitte_geben_Sie_eine_gueltige_Postleitzahl_fuer_den_Regionalservice_ein = 2131296331;
			
			// aapt resource value: 0x7f090069
			public const int Bitte_geben_Sie_einen_Namen_ein = 2131296361;
			
			// aapt resource value: 0x7f090014
			public const int Bitte_geben_Sie_einen_gueltigen_Ort_oder_Posleitzahl_ein = 2131296276;
			
			// aapt resource value: 0x7f09006d
			public const int Bitte_waehlen_Sie_einen_Standort_fuer_das_Widget_aus = 2131296365;
			
			// aapt resource value: 0x7f090004
			public const int Bitte_warten = 2131296260;
			
			// aapt resource value: 0x7f090028
			public const int Bodenfrost = 2131296296;
			
			// aapt resource value: 0x7f09004f
			public const int Der_Regionalservice_konnte_nicht_abgefragt_werden = 2131296335;
			
			// aapt resource value: 0x7f09003e
			public const int Einstellungen = 2131296318;
			
			// aapt resource value: 0x7f09004d
			public const int Einstellungen_wurden_gespeichert = 2131296333;
			
			// aapt resource value: 0x7f090018
			public const int Es_wurde_kein_Wetterstandort_fuer_diese_Suche_gefunden = 2131296280;
			
			// aapt resource value: 0x7f090005
			public const int Es_wurde_keine_Internetverbindung_gefunden = 2131296261;
			
			// aapt resource value: 0x7f09004e
			public const int Es_wurden_keine_Regionaldaten_fuer_die_Postleitzahl_gefunden_Bitte_geben_Sie_eine_andere_Postleitzahl_ein = 2131296334;
			
			// aapt resource value: 0x7f090040
			public const int Favoriten = 2131296320;
			
			// aapt resource value: 0x7f090017
			public const int Fehler = 2131296279;
			
			// aapt resource value: 0x7f090019
			public const int Fehler_bei_der_Standortbestimmung = 2131296281;
			
			// aapt resource value: 0x7f090066
			public const int Film_nicht_verfuegbar = 2131296358;
			
			// aapt resource value: 0x7f090065
			public const int Filme = 2131296357;
			
			// aapt resource value: 0x7f090070
			public const int GPS_ist_in_Ihrem_Geraet_deaktiviert_Wollen_Sie_es_aktivieren = 2131296368;
			
			// aapt resource value: 0x7f090027
			public const int Gefuehlte_Temperatur = 2131296295;
			
			// aapt resource value: 0x7f090025
			public const int Gefuehlte_Temperatur_Bodenfrost = 2131296293;
			
			// aapt resource value: 0x7f09005d
			public const int Gemuesebau = 2131296349;
			
			// aapt resource value: 0x7f090056
			public const int Gemuesebau_Berater = 2131296342;
			
			// aapt resource value: 0x7f090061
			public const int Gemuesebau_Meldung = 2131296353;
			
			// aapt resource value: 0x7f09003c
			public const int Heute = 2131296316;
			
			// aapt resource value: 0x7f09003b
			public const int Hinzufuegen = 2131296315;
			
			// aapt resource value: 0x7f09001b
			public const int Ihr_Standort_konnte_nicht_bestimmt_werden_Bitte_verwenden_Sie_die_manuelle_Suche = 2131296283;
			
			// aapt resource value: 0x7f090064
			public const int Info = 2131296356;
			
			// aapt resource value: 0x7f090007
			public const int Informationen = 2131296263;
			
			// aapt resource value: 0x7f09000c
			public const int Ja = 2131296268;
			
			// aapt resource value: 0x7f090063
			public const int Karte_wird_geladen = 2131296355;
			
			// aapt resource value: 0x7f090062
			public const int Karten = 2131296354;
			
			// aapt resource value: 0x7f09001a
			public const int Keine_Daten = 2131296282;
			
			// aapt resource value: 0x7f09006c
			public const int Loeschen = 2131296364;
			
			// aapt resource value: 0x7f09005a
			public const int Meldungen = 2131296346;
			
			// aapt resource value: 0x7f09001e
			public const int Messzeitpunkt = 2131296286;
			
			// aapt resource value: 0x7f090053
			public const int Mobil = 2131296339;
			
			// aapt resource value: 0x7f090030
			public const int Mondaufgang = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int Monduntergang = 2131296305;
			
			// aapt resource value: 0x7f09002c
			public const int Morgendaemmerung = 2131296300;
			
			// aapt resource value: 0x7f090067
			public const int Name_fuer_Standort_eingeben = 2131296359;
			
			// aapt resource value: 0x7f09000d
			public const int Nein = 2131296269;
			
			// aapt resource value: 0x7f090006
			public const int Neu_laden = 2131296262;
			
			// aapt resource value: 0x7f090023
			public const int Niederschl_menge_risiko_Rel_Feuchte = 2131296291;
			
			// aapt resource value: 0x7f090055
			public const int Obst_Und_Weinbau_Berater = 2131296341;
			
			// aapt resource value: 0x7f09005c
			public const int Obst_Weinbau = 2131296348;
			
			// aapt resource value: 0x7f090060
			public const int Obst_Weinbau_Meldung = 2131296352;
			
			// aapt resource value: 0x7f090042
			public const int Ok = 2131296322;
			
			// aapt resource value: 0x7f090041
			public const int Ort_wurde_hinzugefuegt = 2131296321;
			
			// aapt resource value: 0x7f090054
			public const int PLZ = 2131296340;
			
			// aapt resource value: 0x7f090010
			public const int PLZ_oder_Ort = 2131296272;
			
			// aapt resource value: 0x7f09006e
			public const int PLZ_oder_Ort_suchen = 2131296366;
			
			// aapt resource value: 0x7f090050
			public const int PLZ_wird_ueberprueft = 2131296336;
			
			// aapt resource value: 0x7f090045
			public const int Persoenliche_Daten = 2131296325;
			
			// aapt resource value: 0x7f090049
			public const int Postleitzahl = 2131296329;
			
			// aapt resource value: 0x7f090033
			public const int Prognose = 2131296307;
			
			// aapt resource value: 0x7f090046
			public const int Regionalservice = 2131296326;
			
			// aapt resource value: 0x7f09006a
			public const int Sie_haben_keine_Favoriten_angelegt = 2131296362;
			
			// aapt resource value: 0x7f09002d
			public const int Sonnenaufgang = 2131296301;
			
			// aapt resource value: 0x7f09002b
			public const int Sonnenscheindauer = 2131296299;
			
			// aapt resource value: 0x7f09002e
			public const int Sonnenuntergang = 2131296302;
			
			// aapt resource value: 0x7f09005e
			public const int Sonstige = 2131296350;
			
			// aapt resource value: 0x7f09004c
			public const int Speichern = 2131296332;
			
			// aapt resource value: 0x7f090013
			public const int Standort_automatisch_bestimmen = 2131296275;
			
			// aapt resource value: 0x7f090047
			public const int Standort_merken = 2131296327;
			
			// aapt resource value: 0x7f090012
			public const int Standortbestimmung = 2131296274;
			
			// aapt resource value: 0x7f09000f
			public const int Suche = 2131296271;
			
			// aapt resource value: 0x7f090011
			public const int Suchen = 2131296273;
			
			// aapt resource value: 0x7f090029
			public const int Taubildung = 2131296297;
			
			// aapt resource value: 0x7f090024
			public const int Taubildung_Verdunstung = 2131296292;
			
			// aapt resource value: 0x7f090052
			public const int Telefon = 2131296338;
			
			// aapt resource value: 0x7f090032
			public const int Temp_min_max = 2131296306;
			
			// aapt resource value: 0x7f09003f
			public const int Ueber = 2131296319;
			
			// aapt resource value: 0x7f090035
			public const int Uhr = 2131296309;
			
			// aapt resource value: 0x7f090016
			public const int Verarbeite_Daten = 2131296278;
			
			// aapt resource value: 0x7f09002a
			public const int Verdunstung = 2131296298;
			
			// aapt resource value: 0x7f090058
			public const int Verkaufsberater = 2131296344;
			
			// aapt resource value: 0x7f09000a
			public const int Wetter = 2131296266;
			
			// aapt resource value: 0x7f090034
			public const int Wettermodell = 2131296308;
			
			// aapt resource value: 0x7f090044
			public const int Wetterprognosen = 2131296324;
			
			// aapt resource value: 0x7f090021
			public const int Wetterzustand_Temperaturprognose = 2131296289;
			
			// aapt resource value: 0x7f090048
			public const int Windgeschwindigkeit_in_kmh = 2131296328;
			
			// aapt resource value: 0x7f090022
			public const int Windrichtung_Windstaerke = 2131296290;
			
			// aapt resource value: 0x7f09000e
			public const int Wollen_Sie_Ralsarex_Agrar_Wetter_beenden = 2131296270;
			
			// aapt resource value: 0x7f09006b
			public const int Wollen_Sie_Diesen_Wetterstandort_aus_den_Favoriten_loeschen = 2131296363;
			
			// aapt resource value: 0x7f090059
			public const int anrufen = 2131296345;
			
			// aapt resource value: 0x7f090020
			public const int curr_airpressure = 2131296288;
			
			// aapt resource value: 0x7f09001f
			public const int curr_last_update = 2131296287;
			
			// aapt resource value: 0x7f09001d
			public const int curr_title = 2131296285;
			
			// aapt resource value: 0x7f090000
			public const int info1 = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int info2 = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int info3 = 2131296258;
			
			// aapt resource value: 0x7f090038
			public const int ja = 2131296312;
			
			// aapt resource value: 0x7f090037
			public const int kmh = 2131296311;
			
			// aapt resource value: 0x7f090015
			public const int lade_daten = 2131296277;
			
			// aapt resource value: 0x7f090036
			public const int m_s = 2131296310;
			
			// aapt resource value: 0x7f090039
			public const int nein = 2131296313;
			
			// aapt resource value: 0x7f09001c
			public const int schliessen = 2131296284;
			
			// aapt resource value: 0x7f09004a
			public const int zipcode_length = 2131296330;
			
			// aapt resource value: 0x7f090071
			public const int add_favorites = 2131296369;
			
			// aapt resource value: 0x7f090072
			public const int Advisors = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int Agriculture = 2131296371;
			
			// aapt resource value: 0x7f090074
			public const int close = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int copyright = 2131296373;
			
			// aapt resource value: 0x7f090076
			public const int copyrightText = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int data_upload = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int delete = 2131296376;
			
			// aapt resource value: 0x7f090079
			public const int DialogNoWorkProblemMessage = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int DialogNoWorkTitle = 2131296378;
			
			// aapt resource value: 0x7f09007b
			public const int DialogWaiInternetPleaseMessage = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int DialogWaiPleasedTitle = 2131296380;
			
			// aapt resource value: 0x7f09007d
			public const int error = 2131296381;
			
			// aapt resource value: 0x7f09007e
			public const int Error_LocationError = 2131296382;
			
			// aapt resource value: 0x7f09007f
			public const int Error_NetworkError = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int Error_NoDataError = 2131296384;
			
			// aapt resource value: 0x7f090081
			public const int Error_SearchCity = 2131296385;
			
			// aapt resource value: 0x7f090082
			public const int Error_Title = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int favoriten = 2131296387;
			
			// aapt resource value: 0x7f090084
			public const int favoritesListWidgetLocationService = 2131296388;
			
			// aapt resource value: 0x7f090085
			public const int favoritesListWidgtAddCurrentLocOfDevice = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int hint_nocity = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int info = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int infoText = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int item_added_to_favorites = 2131296393;
			
			// aapt resource value: 0x7f09008a
			public const int km_h = 2131296394;
			
			// aapt resource value: 0x7f09008b
			public const int loading = 2131296395;
			
			// aapt resource value: 0x7f09008c
			public const int loadingAdvisors = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int MessageBox_Error_1_Content = 2131296397;
			
			// aapt resource value: 0x7f09008e
			public const int MessageBox_Error_1_Title = 2131296398;
			
			// aapt resource value: 0x7f09008f
			public const int MessageBox_Error_2_Content = 2131296399;
			
			// aapt resource value: 0x7f090090
			public const int MessageBox_Error_3_Content = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int MessageBox_Neutral = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int MessageBox_RegionalService_Advisor_Error = 2131296402;
			
			// aapt resource value: 0x7f090093
			public const int MessageBox_RegionalService_Advisor_Error_Content = 2131296403;
			
			// aapt resource value: 0x7f090094
			public const int ms = 2131296404;
			
			// aapt resource value: 0x7f090095
			public const int no = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int noDataMessage = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int noDataTitle = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int notebook = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int Offline_ActionBar_Title = 2131296409;
			
			// aapt resource value: 0x7f09009a
			public const int OK = 2131296410;
			
			// aapt resource value: 0x7f09009b
			public const int ok = 2131296411;
			
			// aapt resource value: 0x7f09009c
			public const int please_wait = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int Preferences_ActionBar_Title = 2131296413;
			
			// aapt resource value: 0x7f09009e
			public const int ProgressBar_Header = 2131296414;
			
			// aapt resource value: 0x7f09009f
			public const int ProgressTitle_Cancel_Button = 2131296415;
			
			// aapt resource value: 0x7f0900a0
			public const int ProgressTitle_LocationService_Loading = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int ProgressTitle_Saving = 2131296417;
			
			// aapt resource value: 0x7f0900a2
			public const int ProgressTitle_SearchLocations = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int radarChanges = 2131296419;
			
			// aapt resource value: 0x7f0900a4
			public const int radarMaps = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int RecommendationAgriculture = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int RecommendationUnknown = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int RecommendationVegetable = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int RecommendationWinefruit = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int RegionalService_PLZ_Length = 2131296425;
			
			// aapt resource value: 0x7f0900aa
			public const int search_message = 2131296426;
			
			// aapt resource value: 0x7f0900ab
			public const int search_more_results = 2131296427;
			
			// aapt resource value: 0x7f0900ac
			public const int search_title = 2131296428;
			
			// aapt resource value: 0x7f0900ad
			public const int SearchActionBar_Title = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int searchDialogTitle = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int ServiceAgriculture = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int ServiceRecommendation = 2131296432;
			
			// aapt resource value: 0x7f0900b1
			public const int ServiceVegetable = 2131296433;
			
			// aapt resource value: 0x7f0900b2
			public const int ServiceWinefruit = 2131296434;
			
			// aapt resource value: 0x7f0900b3
			public const int SettingsActivity_SaveSettings_Fertig = 2131296435;
			
			// aapt resource value: 0x7f0900b4
			public const int shouldLocationDeleted = 2131296436;
			
			// aapt resource value: 0x7f0900b5
			public const int terms = 2131296437;
			
			// aapt resource value: 0x7f0900b6
			public const int termsText = 2131296438;
			
			// aapt resource value: 0x7f0900b7
			public const int Unknown = 2131296439;
			
			// aapt resource value: 0x7f0900b8
			public const int Vegetable = 2131296440;
			
			// aapt resource value: 0x7f0900b9
			public const int waitTitle = 2131296441;
			
			// aapt resource value: 0x7f0900ba
			public const int weather = 2131296442;
			
			// aapt resource value: 0x7f0900bb
			public const int weather_current = 2131296443;
			
			// aapt resource value: 0x7f0900bc
			public const int weather_data_from = 2131296444;
			
			// aapt resource value: 0x7f0900bd
			public const int weather_min_max = 2131296445;
			
			// aapt resource value: 0x7f0900be
			public const int weather_register_at = 2131296446;
			
			// aapt resource value: 0x7f0900bf
			public const int weather_time = 2131296447;
			
			// aapt resource value: 0x7f0900c0
			public const int WeatherStation = 2131296448;
			
			// aapt resource value: 0x7f0900c1
			public const int wetterDatenWerdenGeladen = 2131296449;
			
			// aapt resource value: 0x7f0900c2
			public const int Winefruit = 2131296450;
			
			// aapt resource value: 0x7f0900c3
			public const int yes = 2131296451;
			
			// aapt resource value: 0x7f0900c4
			public const int you_must_enter_a_name = 2131296452;
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f080000
			public const int ActionBar = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int ActionBarHomeItem = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int ActionBarHomeLogo = 2131230723;
			
			// aapt resource value: 0x7f080001
			public const int ActionBarItem = 2131230721;
			
			// aapt resource value: 0x7f080004
			public const int ActionBarProgressBar = 2131230724;
			
			// aapt resource value: 0x7f080006
			public const int FlashBar = 2131230726;
			
			// aapt resource value: 0x7f080008
			public const int FlashBarButton = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int FlashBarDivider = 2131230729;
			
			// aapt resource value: 0x7f080007
			public const int FlashBarMessage = 2131230727;
			
			// aapt resource value: 0x7f080015
			public const int ForecastRow = 2131230741;
			
			// aapt resource value: 0x7f08000a
			public const int MenuSeparator = 2131230730;
			
			// aapt resource value: 0x7f080005
			public const int ProgressBarStyle = 2131230725;
			
			// aapt resource value: 0x7f080016
			public const int Separator = 2131230742;
			
			// aapt resource value: 0x7f08001b
			public const int TextAppearance_TabPageIndicator = 2131230747;
			
			// aapt resource value: 0x7f08000f
			public const int TextGray = 2131230735;
			
			// aapt resource value: 0x7f080011
			public const int TextGrayBig = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int TextGrayNorm = 2131230738;
			
			// aapt resource value: 0x7f080010
			public const int TextGraySmall = 2131230736;
			
			// aapt resource value: 0x7f080013
			public const int TextGraySubtitle = 2131230739;
			
			// aapt resource value: 0x7f080017
			public const int Theme_PageIndicatorDefaults = 2131230743;
			
			// aapt resource value: 0x7f08000b
			public const int Theme_Splash = 2131230731;
			
			// aapt resource value: 0x7f08000e
			public const int TitleText = 2131230734;
			
			// aapt resource value: 0x7f080014
			public const int WeatherButtonStyle = 2131230740;
			
			// aapt resource value: 0x7f08000d
			public const int WeatherTextViewStyle = 2131230733;
			
			// aapt resource value: 0x7f08000c
			public const int WeatherTheme = 2131230732;
			
			// aapt resource value: 0x7f080018
			public const int Widget = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int Widget_TabPageIndicator = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int Widget_TabPageIndicator_Text = 2131230746;
			
			private Style()
			{
			}
		}
		
		public class Xml
		{
			
			// aapt resource value: 0x7f050000
			public const int widget_provider_2x2 = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int widget_provider_4x2 = 2131034113;
			
			private Xml()
			{
			}
		}
		
		public class Styleable
		{
			
			public static int[] ActionBar = new int[] {
					2130771968};
			
			public const int ActionBar_title = 0;
			
			public static int[] ViewPagerIndicator = new int[] {
					2130771969,
					2130771970,
					2130771971};
			
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 2;
			
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 0;
			
			public const int ViewPagerIndicator_vpiTabTextStyle = 1;
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
