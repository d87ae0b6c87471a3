/*
 * Builds a portrait-only, dialog-styled screen that explains one kind of weather map. OnCreate
 * reads an integer "movieType" from the launching intent, casts it to MapType, and fills a heading
 * and an explanatory text. For flash, radar, soil temperature, 2 m maximum temperature and soil
 * moisture, it also shows the legend table, widens the header cell across its columns, and calls
 * one of the Print...Legend helpers. Each helper inflates colour-swatch rows through _inflater and
 * appends them to _table, so OnCreate must assign both fields before any helper runs. Other map
 * kinds get only text, and the table keeps whatever state the layout gives it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bk.Android.Ui;
using AgrarWetter.Models.Wetter;


namespace AgrarWetter.Activities.TypeInfo
{
    /// <summary>
    /// NoHistory removes the activity from the back stack as soon as the user leaves it, so
    /// returning later starts from the caller rather than this dialog. The Theme.Dialog style makes
    /// it float over the previous screen.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Dialog", NoHistory = true)]
    public class MovieTypeInfoActivity : ExtendedActivity
    {
        /// <summary>
        /// Holds the raw integer from the intent; it is cast to MapType only in the switch in
        /// OnCreate and is not read anywhere else.
        /// </summary>
        private int _movieType;
        /// <summary>
        /// Cached in OnCreate and shared by every legend helper to inflate LegendRow or
        /// LegendRowComplex rows.
        /// </summary>
        private LayoutInflater _inflater;
        /// <summary>
        /// The table that every Print...Legend method appends to; rows appear in the order the
        /// AddView calls run.
        /// </summary>
        private TableLayout _table;


        /// <summary>
        /// Sets up the whole screen in one pass: window feature, content view, view lookups, then
        /// one switch branch that chooses texts and, for some map kinds, builds a legend. Nothing
        /// is refreshed later, so a different map kind needs a new launch of this activity.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Window features must be requested before SetContentView, which Android enforces by
            // throwing; keeping this first guarantees that order.
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(bundle);

            // Set right after base.OnCreate and before the content view is inflated; its effect
            // lies in ExtendedActivity.
            ShowSlideMenu = false;

            // If the extra is missing, 1 is used and cast like any other value. An integer that
            // matches none of the cases below skips the whole switch, so heading, text and table
            // keep their layout defaults.
            _movieType = Intent.GetIntExtra("movieType", 1);

            _inflater = LayoutInflater;

            // All FindViewById calls below depend on this layout being set first; before it they
            // would find nothing.
            SetContentView(Resource.Layout.MovieTypeInfo);

            var headingLabel = FindViewById<TextView>(Resource.Id.TypeInfoHeading);
            var infoLabel = FindViewById<TextView>(Resource.Id.TypeInfoLabel);
            var tableHeaderLabel = FindViewById<TextView>(Resource.Id.TypeInfoTableHeader);
            // Kept in a field, unlike the labels, because the legend helpers append their rows to
            // it after OnCreate hands over control.
            _table = FindViewById<TableLayout>(Resource.Id.TypeInfoTable);

            // Every case sets heading and info text. Legend cases also set a header text, the
            // header's column span, table visibility and stretchable columns, and then call the
            // matching helper. That helper must run after the table is configured so its rows land
            // in the visible table.
            switch ((MapType)_movieType)
            {
                case MapType.Flash:
                    headingLabel.Text = "Wissenswertes zu Blitzen";
                    infoLabel.Text = "Ein Blitz ist ein Ausgleich elektrischer Ladungsunterschiede (von etwa 100 Millionen Volt) zwischen einer Wolke und der Erdoberfläche oder innerhalb einer Wolke. Wird hier eine gewisse Spannungsdifferenz überschritten (~3MV/m), kommt es zu einer plötzlichen Entladung in Form von Blitzen.";
                    tableHeaderLabel.Text = "Legende zum Alter der Blitze";
                    // The cast assumes the header label sits inside a TableRow, so its
                    // LayoutParameters are TableRow.LayoutParams. Span 2 lets the header cover
                    // both cells of a LegendRow: the colour swatch and the label.
                    var layoutParams = (TableRow.LayoutParams) tableHeaderLabel.LayoutParameters;
                    layoutParams.Span = 2;
                    // Assigning the modified params back makes the view take them up; changing the
                    // object alone would not request a new layout.
                    tableHeaderLabel.LayoutParameters = layoutParams;
                    _table.Visibility = ViewStates.Visible;
                    // Stretching column 1 lets the label column take the spare width, so long
                    // descriptions are not squeezed next to the swatch.
                    _table.SetColumnStretchable(1, true);
                    // Appends eight rows, one per 15-minute age band of lightning.
                    PrintFlashLegend();
                    break;
                case MapType.Radar:
                    headingLabel.Text = "Radarmeteorologie";
                    infoLabel.Text = "Teilgebiet der Wetterkunde, das die Wolken- und Niederschlagsstruktur sowie die Intensität von Regen- oder Schneefällen mit Hilfe eines Radars analysiert und ortet. Diese Analysen werden überwiegend für die kurzfristige Wettervorhersage genutzt. Auch für die Windmessung in Höhen bis etwa 30 Kilometern ist die Radarmeteorologie ein unverzichtbares Hilfsmittel.";
                    tableHeaderLabel.Text = "Legende zum Radarbild";
                    // This reuses the layoutParams variable declared in the Flash case. All switch
                    // sections share one scope, so each case must assign the variable before using
                    // it, as this one does.
                    layoutParams = (TableRow.LayoutParams) tableHeaderLabel.LayoutParameters;
                    layoutParams.Span = 2;
                    tableHeaderLabel.LayoutParameters = layoutParams;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    // Appends six rows describing precipitation intensity, from barely measurable
                    // to heavy.
                    PrintRadarLegend();
                    break;
                case MapType.Sat:
                    headingLabel.Text = "Satellitenbilder";
                    infoLabel.Text = "Mit Hilfe von speziellen Kameras werden Bilder von den Wettersatelliten an die Bodenstationen übermittelt. Diese Bilder geben den Meteorologen Aufschluss über das Wettergeschehen in dem Beobachtungsgebiet. Zusammen mit den anderen Messwerten, die von den Wettersatelliten und Wetterstationen kommen, bilden sie die Grundlage für den täglichen Wetterbericht.";
                    // No legend is built for satellite images, and neither the table header text
                    // nor the table visibility is touched.
                    break;
                case MapType.Precipitation:
                    headingLabel.Text = "Niederschlagsvorhersage";
                    infoLabel.Text = "Der Karte zeigt, wie sich Regen- oder Schneefallgebiete in den nächsten Stunden und Tagen entwickeln. In stündlicher Auflösung kann die Zugbahn der Niederschläge verfolgt werden. Über die Intensität der Niederschläge gibt die Farblegende Auskunft. Sie zeigt, wieviel Niederschlag in Millimeter (mm) pro Quadratmeter zu erwarten sind.";
                    break;
                case MapType.SoilTemperature:
                    headingLabel.Text = "Minimale Erdbodentemperatur";
                    infoLabel.Text = "Die Karte zeigt die tiefste Temperatur des Tages direkt über dem Erdboden (in 5 cm Höhe) an. Mit dieser Karte kann man relativ leicht Gebiete mit Bodenfrost identifizieren.";
                    tableHeaderLabel.Text = "Legende zur Erdbodentemperatur";
                    layoutParams = (TableRow.LayoutParams)tableHeaderLabel.LayoutParameters;
                    // LegendRowComplex rows hold two swatch/label pairs (four cells), so the
                    // header spans 4. Columns 1 and 3, the two label columns, share the spare
                    // width.
                    layoutParams.Span = 4;
                    tableHeaderLabel.LayoutParameters = layoutParams;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    _table.SetColumnStretchable(3, true);
                    // Appends seven rows covering 40 °C down to -10 °C.
                    PrintSoilTemperatureLegend();
                    break;
                case MapType.SoilTemperature2M:
                    headingLabel.Text = "Höchstwertkarte in 2 Metern";
                    infoLabel.Text = "Diese Karte zeigt die Tageshöchstwerte, die heute erreicht werden. Die Prognose bezieht sich auf die höchsten Temperaturen in 2 Metern Höhe des aktuellen Tags. ";
                    tableHeaderLabel.Text = "Legende zur Höchstwertkarte";
                    layoutParams = (TableRow.LayoutParams)tableHeaderLabel.LayoutParameters;
                    layoutParams.Span = 4;
                    tableHeaderLabel.LayoutParameters = layoutParams;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    _table.SetColumnStretchable(3, true);
                    // Appends seven rows with the same temperature range as the soil legend but
                    // partly different steps and colours.
                    PrintSoilTemperature2MLegend();
                    break;
                case MapType.SoilMoisture:
                    headingLabel.Text = "Feuchtekarte in 0 bis 30 cm Erdbodentiefe";
                    infoLabel.Text = "Die Feuchtekarte zeigt die Feuchtigkeit des Erdbodens im Bereich zwischen 0 und 30 cm Bodentiefe an. Je höher die Prozentzahl, desto feuchter ist der Boden, je niedriger die Prozentzahl, desto trockener ist diese Bodenschicht. Hier kann man relativ gut erkennen, ob derzeit eine Trockenphase vorliegt oder ob genügend Feuchtigkeit für das Pflanzenwachstum vorhanden ist. ";
                    tableHeaderLabel.Text = "Legende zur Bodenfeuchte";
                    layoutParams = (TableRow.LayoutParams)tableHeaderLabel.LayoutParameters;
                    layoutParams.Span = 4;
                    tableHeaderLabel.LayoutParameters = layoutParams;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    _table.SetColumnStretchable(3, true);
                    // Appends six rows covering 105 % down to 5 % in 10-point steps.
                    PrintSoilMoistureLegend();
                    break;
                case MapType.CloudPrediction:
                    headingLabel.Text = "Wolkenverteilung über Europa";
                    infoLabel.Text = "Die Karte zeigt die aktuelle Wolkenverteilung über Europa. Je dunkler bzw. grauer die Wolken, desto dichter ist die Bewölkung über der entsprechenden Region.";
                    // Like the satellite case, this case sets text only and builds no legend.
                    break;
                // Matches the value but sets nothing, so heading, text and table stay as the
                // layout defines them.
                case MapType.PrecipitationMovie:
                    break;
            }
        }

        /// <summary>
        /// Builds the lightning-age legend with single-pair LegendRow rows, newest band first. Each
        /// block inflates a row, colours its swatch, sets its label and appends it. The block order
        /// is therefore the display order, and inserting a band means adding a block at the right
        /// position.
        /// </summary>
        private void PrintFlashLegend()
        {
            // Passing _table as root with attachToRoot false gives the row table-appropriate
            // layout params without attaching it. With true, Inflate would return _table itself,
            // and the cast to TableRow would fail.
            var row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            var legendView = row.FindViewById<View>(Resource.Id.LegendView);
            var descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(254,0,0));
            descLabel.Text = "0 - 15 Minuten";
            // Attaching happens only here, so each inflated row is added exactly once.
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(255,148,10));
            descLabel.Text = "16 - 30 Minuten";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(250,255,0));
            descLabel.Text = "31 - 45 Minuten";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(0,255,1));
            descLabel.Text = "46 - 60 Minuten";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(25,229,255));
            descLabel.Text = "61 - 75 Minuten";
            _table.AddView(row);

            // This band uses black as its swatch colour, while the surrounding bands use bright
            // colours.
            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(0,0,0));
            descLabel.Text = "76 - 90 Minuten";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(154,0,255));
            descLabel.Text = "91 - 105 Minuten";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(255,0,245));
            descLabel.Text = "106 - 120 Minuten";
            // The last band ends at 120 minutes; nothing older gets a legend row.
            _table.AddView(row);
        }

        /// <summary>
        /// Builds the soil temperature legend with LegendRowComplex rows, each holding a left pair
        /// (view2/textView2) and a right pair (view3/textView3). Reading left to right, then down,
        /// gives a descending sequence. For example, row one shows 40 °C then 36 °C, and row two
        /// continues with 32 °C. The 13 values fill six full rows plus one half row.
        /// </summary>
        private void PrintSoilTemperatureLegend()
        {
            var row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            var legendView = row.FindViewById<View>(Resource.Id.view2);
            var descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            var legendView2 = row.FindViewById<View>(Resource.Id.view3);
            var descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            // The first row's colours also open PrintSoilTemperature2MLegend. A colour change
            // meant for both legends has to be made in both methods.
            legendView.SetBackgroundColor(Color.Rgb(71, 11, 14));
            descLabel.Text = "40 °C";
            legendView2.SetBackgroundColor(Color.Rgb(174, 4, 26));
            descLabel2.Text = "36 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(213, 0, 30));
            descLabel.Text = "32 °C";
            legendView2.SetBackgroundColor(Color.Rgb(232, 122, 20));
            descLabel2.Text = "26 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(254, 217, 0));
            descLabel.Text = "22 °C";
            legendView2.SetBackgroundColor(Color.Rgb(237, 228, 21));
            descLabel2.Text = "18 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(129, 176, 102));
            descLabel.Text = "14 °C";
            legendView2.SetBackgroundColor(Color.Rgb(133, 196, 175));
            descLabel2.Text = "10 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(136, 201, 218));
            descLabel.Text = "6 °C";
            legendView2.SetBackgroundColor(Color.Rgb(23, 152, 213));
            descLabel2.Text = "2 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            // This pair (0 °C and -4 °C) and the following -10 °C row use the same colours as the
            // end of the 2 m legend.
            legendView.SetBackgroundColor(Color.Rgb(52, 119, 185));
            descLabel.Text = "0 °C";
            legendView2.SetBackgroundColor(Color.Rgb(38, 78, 152));
            descLabel2.Text = "-4 °C";
            _table.AddView(row);

            // The odd 13th value occupies only the left pair. view3 and textView3 are never looked
            // up here, so the right cells keep the LegendRowComplex defaults.
            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView.SetBackgroundColor(Color.Rgb(29, 63, 140));
            descLabel.Text = "-10 °C";
            _table.AddView(row);
        }

        /// <summary>
        /// Builds the soil moisture legend in the same two-pairs-per-row pattern, from 105 % down
        /// to 5 %. The 11 values fill five full rows, and the sixth row uses only its left pair.
        /// </summary>
        private void PrintSoilMoistureLegend()
        {
            var row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            var legendView = row.FindViewById<View>(Resource.Id.view2);
            var descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            var legendView2 = row.FindViewById<View>(Resource.Id.view3);
            var descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            // The top step is labelled above 100 %; the label is plain text and is not checked
            // against any range.
            legendView.SetBackgroundColor(Color.Rgb(50, 200, 250));
            descLabel.Text = "105 %";
            legendView2.SetBackgroundColor(Color.Rgb(95, 169, 75));
            descLabel2.Text = "95 %";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(150, 220, 75));
            descLabel.Text = "85 %";
            legendView2.SetBackgroundColor(Color.Rgb(178, 233, 61));
            descLabel2.Text = "75 %";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(193, 243, 66));
            descLabel.Text = "65 %";
            legendView2.SetBackgroundColor(Color.Rgb(200, 250, 75));
            descLabel2.Text = "55 %";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(240, 250, 75));
            descLabel.Text = "45 %";
            legendView2.SetBackgroundColor(Color.Rgb(253, 253, 36));
            descLabel2.Text = "35 %";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(250, 200, 60));
            descLabel.Text = "25 %";
            legendView2.SetBackgroundColor(Color.Rgb(227, 166, 0));
            descLabel2.Text = "15 %";
            _table.AddView(row);

            // The last row sets only the left pair, as in the temperature legends, so its right
            // cells stay at their layout defaults.
            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView.SetBackgroundColor(Color.Rgb(214, 136, 20));
            descLabel.Text = "5 %";
            _table.AddView(row);
        }

        /// <summary>
        /// Builds the 2 m maximum temperature legend with the same row pattern and end values as
        /// the soil temperature legend. The steps in between differ, for example 28 °C and 24 °C
        /// here against 26 °C and 22 °C there. The first row and the last two rows share their
        /// colours with PrintSoilTemperatureLegend.
        /// </summary>
        private void PrintSoilTemperature2MLegend()
        {
            var row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            var legendView = row.FindViewById<View>(Resource.Id.view2);
            var descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            var legendView2 = row.FindViewById<View>(Resource.Id.view3);
            var descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(71, 11, 14));
            descLabel.Text = "40 °C";
            legendView2.SetBackgroundColor(Color.Rgb(174, 4, 26));
            descLabel2.Text = "36 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            // From here to the 4 °C entry the colours differ from the soil legend even where a
            // temperature label matches, such as 32 °C.
            legendView.SetBackgroundColor(Color.Rgb(217, 46, 29));
            descLabel.Text = "32 °C";
            legendView2.SetBackgroundColor(Color.Rgb(224, 88, 28));
            descLabel2.Text = "28 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(247, 187, 0));
            descLabel.Text = "24 °C";
            legendView2.SetBackgroundColor(Color.Rgb(255, 237, 0));
            descLabel2.Text = "20 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(186, 206, 66));
            descLabel.Text = "16 °C";
            legendView2.SetBackgroundColor(Color.Rgb(109, 185, 160));
            descLabel2.Text = "12 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(142, 201, 196));
            descLabel.Text = "8 °C";
            legendView2.SetBackgroundColor(Color.Rgb(87, 176, 225));
            descLabel2.Text = "4 °C";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView2 = row.FindViewById<View>(Resource.Id.view3);
            descLabel2 = row.FindViewById<TextView>(Resource.Id.textView3);
            legendView.SetBackgroundColor(Color.Rgb(52, 119, 185));
            descLabel.Text = "0 °C";
            legendView2.SetBackgroundColor(Color.Rgb(38, 78, 152));
            descLabel2.Text = "-4 °C";
            _table.AddView(row);

            // As in the other two-column legends, the 13th value fills only the left half of the
            // final row.
            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRowComplex, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.view2);
            descLabel = row.FindViewById<TextView>(Resource.Id.textView2);
            legendView.SetBackgroundColor(Color.Rgb(29, 63, 140));
            descLabel.Text = "-10 °C";
            _table.AddView(row);
        }

        /// <summary>
        /// Builds the radar legend from single-pair LegendRow rows, ordered from weakest to
        /// strongest precipitation. This is the reverse of the descending order used in the
        /// temperature and moisture legends.
        /// </summary>
        private void PrintRadarLegend()
        {
            var row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            var legendView = row.FindViewById<View>(Resource.Id.LegendView);
            var descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(237, 255, 94));
            descLabel.Text = "kaum messbarer Niederschlag";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(0, 127, 0));
            descLabel.Text = "leichter Niederschlag";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            // This swatch uses the same colour as the 61 - 75 minute band in the flash legend.
            legendView.SetBackgroundColor(Color.Rgb(25, 229, 255));
            descLabel.Text = "leichter bis mäßiger Niederschlag";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(0, 0, 255));
            descLabel.Text = "mäßiger Niederschlag";
            _table.AddView(row);

            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(255, 0, 221));
            descLabel.Text = "mäßiger bis starker Niederschlag";
            _table.AddView(row);


            row = (TableRow)_inflater.Inflate(Resource.Layout.LegendRow, _table, false);
            legendView = row.FindViewById<View>(Resource.Id.LegendView);
            descLabel = row.FindViewById<TextView>(Resource.Id.LegendLabel);
            legendView.SetBackgroundColor(Color.Rgb(255, 0, 0));
            // Environment.NewLine splits this longest label so its last part sits on a second line
            // within the same row.
            descLabel.Text = "starker Niederschlag (Graupel, Hagel," + System.Environment.NewLine + "Gewitter)";
            _table.AddView(row);
        }

        /// <summary>
        /// Supplies no menu entries for this screen by returning null rather than an empty list.
        /// </summary>
        public override System.Collections.Generic.List<Bk.Android.Ui.MenuItem> GetMenuItems()
        {
            return null;
        }
    }
}
