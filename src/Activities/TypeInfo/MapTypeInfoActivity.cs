/*
 * Shows a dialog-styled, portrait-only information screen about one weather map type, chosen by
 * the caller through an integer "mapType" intent extra. OnCreate reads that extra, inflates the
 * MapTypeInfo layout and switches on the value cast to MapType to fill a title, a description and,
 * for five of the types, a legend header plus a table of colour swatches with labels. The legend
 * builders share the _inflater and _table fields, so OnCreate must assign both before any builder
 * runs. Two builders append rows with one swatch and one label, and three append rows with two
 * swatch/label pairs each, which is why the header span and the stretchable columns differ per
 * case.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AgrarWetter.Models.Wetter;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.TypeInfo
{
    /// <summary>
    /// Android's NoHistory drops this activity from the back stack once the user leaves it, so
    /// returning to the caller does not bring the dialog back; the dialog theme makes it float over
    /// the previous screen.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Dialog", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapTypeInfoActivity : ExtendedActivity
    {
        /// <summary>
        /// Cached in OnCreate and used by every legend builder to inflate rows; it is null until
        /// OnCreate has run.
        /// </summary>
        LayoutInflater _inflater;
        /// <summary>
        /// Raw value of the "mapType" extra, kept as an int and only cast to MapType inside the
        /// switch.
        /// </summary>
        int _mapType;
        /// <summary>
        /// Legend table that every legend builder appends rows to; it is assigned in OnCreate
        /// before the switch runs.
        /// </summary>
        TableLayout _table;

        /// <summary>
        /// Builds the whole screen in one pass: window feature, base setup, layout, view lookups,
        /// then one switch case that sets the texts and, where a legend exists, configures the
        /// table and calls the matching builder. Nothing is rebuilt afterwards.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Android only accepts RequestWindowFeature before content is added, so this must stay
            // ahead of SetContentView below or the call throws.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            this.ShowSlideMenu = false;
            // A missing extra falls back to 1. The value is not range-checked; a number that
            // matches no case below passes through the switch untouched, and the views keep
            // whatever the layout defines.
            _mapType = Intent.GetIntExtra("mapType", 1);
            // Kept in a field so the builder methods can inflate rows without passing the inflater
            // around.
            _inflater = this.LayoutInflater;

            // The FindViewById calls below rely on this layout already being set; with another
            // layout they could return null and the assignments in the switch would fail.
            this.SetContentView(Resource.Layout.MapTypeInfo);

            var titleView = FindViewById<TextView>(Resource.Id.mapTypeInfo_title);
            var descView = FindViewById<TextView>(Resource.Id.mapTypeInfo_description);
            var legendHeaderView = FindViewById<TextView>(Resource.Id.mapTypeInfo_legend_header);
            // The table starts with whatever the layout puts in it, including the header row; the
            // builders only append below it.
            _table = FindViewById<TableLayout>(Resource.Id.mapTypeInfo_legend);

            // The cases fall into three groups. Flash and Radar get a two-cell header span and one
            // stretchable column. SoilTemperature, SoilTemperature2M and SoilMoisture get a
            // four-cell span and two stretchable columns. Sat, Precipitation and CloudPrediction
            // only set title and description. PrecipitationMovie changes nothing.
            switch ((MapType)_mapType)
            {
                case MapType.Flash:
                    titleView.Text = "Wissenswertes zu Blitzen";
                    descView.Text = "Ein Blitz ist ein Ausgleich elektrischer Ladungsunterschiede (von etwa 100 Millionen Volt) zwischen einer Wolke und der Erdoberfläche oder innerhalb einer Wolke. Wird hier eine gewisse Spannungsdifferenz überschritten (~3MV/m), kommt es zu einer plötzlichen Entladung in Form von Blitzen.";
                    legendHeaderView.Text = "Legende zum Alter der Blitze";
                    // The cast requires the header view to sit directly inside a TableRow; any
                    // other parent would produce different layout params and throw
                    // InvalidCastException here.
                    var lp1 = (TableRow.LayoutParams)(legendHeaderView.LayoutParameters);
                    // A span of 2 lets the header cover both cells of a one-pair legend row
                    // instead of only the first column.
                    lp1.Span = 2;
                    // The params are assigned back so the view picks up the new span and is laid
                    // out again.
                    legendHeaderView.LayoutParameters = lp1;
                    _table.Visibility = ViewStates.Visible;
                    // Column index 1, the second column, takes up spare width, so each row fills
                    // the dialog width.
                    _table.SetColumnStretchable(1, true);

                    // Appends eight age rows under the header; must come after the table setup
                    // above so the rows use the adjusted columns.
                    PrintFlashLegend();
                    break;
                // Same table setup as Flash, because the radar legend also uses one swatch and one
                // label per row.
                case MapType.Radar:
                    titleView.Text = "Radarmeteorologie";
                    descView.Text = "Teilgebiet der Wetterkunde, das die Wolken- und Niederschlagsstruktur sowie die Intensität von Regen- oder Schneefällen mit Hilfe eines Radars analysiert und ortet. Diese Analysen werden überwiegend für die kurzfristige Wettervorhersage genutzt. Auch für die Windmessung in Höhen bis etwa 30 Kilometern ist die Radarmeteorologie ein unverzichtbares Hilfsmittel.";
                    legendHeaderView.Text = "Legende zum Radarbild";
                    var lp2 = (TableRow.LayoutParams)(legendHeaderView.LayoutParameters);
                    lp2.Span = 2;
                    legendHeaderView.LayoutParameters = lp2;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    // Appends six intensity rows, ordered from weakest to strongest.
                    PrintRadarLegend();
                    break;
                // Text only. The legend header and table are not touched, so they stay as the
                // layout defines them.
                case MapType.Sat:
                    titleView.Text = "Satellitenbilder";
                    descView.Text = "Mit Hilfe von speziellen Kameras werden Bilder von den Wettersatelliten an die Bodenstationen übermittelt. Diese Bilder geben den Meteorologen Aufschluss über das Wettergeschehen in dem Beobachtungsgebiet. Zusammen mit den anderen Messwerten, die von den Wettersatelliten und Wetterstationen kommen, bilden sie die Grundlage für den täglichen Wetterbericht.";
                    break;
                // Text only, like Sat; no rows are added to the table here.
                case MapType.Precipitation:
                    titleView.Text = "Niederschlagsvorhersage";
                    descView.Text = "Der Karte zeigt, wie sich Regen- oder Schneefallgebiete in den nächsten Stunden und Tagen entwickeln. In stündlicher Auflösung kann die Zugbahn der Niederschläge verfolgt werden. Über die Intensität der Niederschläge gibt die Farblegende Auskunft. Sie zeigt, wieviel Niederschlag in Millimeter (mm) pro Quadratmeter zu erwarten sind.";
                    break;
                // Rows here hold two swatch/label pairs, four cells in all, so the header spans 4
                // to cover the full row width.
                case MapType.SoilTemperature:
                    titleView.Text = "Minimale Erdbodentemperatur";
                    descView.Text = "Die Karte zeigt die tiefste Temperatur des Tages direkt über dem Erdboden (in 5 cm Höhe) an. Mit dieser Karte kann man relativ leicht Gebiete mit Bodenfrost identifizieren.";
                    legendHeaderView.Text = "Legende zur Erdbodentemperatur";
                    var lp3 = (TableRow.LayoutParams)(legendHeaderView.LayoutParameters);
                    lp3.Span = 4;
                    legendHeaderView.LayoutParameters = lp3;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    // Columns 1 and 3, the second cell of each pair, share the spare width, which
                    // keeps the two pairs of every row aligned with each other.
                    _table.SetColumnStretchable(3, true);
                    // Appends thirteen temperature steps laid out two per row, which takes seven
                    // rows.
                    PrintSoilTemperatureLegend();
                    break;
                // Same four-cell layout as SoilTemperature, with its own temperature scale.
                case MapType.SoilTemperature2M:
                    titleView.Text = "Höchstwertkarte in 2 Metern";
                    descView.Text = "Diese Karte zeigt die Tageshöchstwerte, die heute erreicht werden. Die Prognose bezieht sich auf die höchsten Temperaturen in 2 Metern Höhe des aktuellen Tags. ";
                    legendHeaderView.Text = "Legende zur Höchstwertkarte";
                    var lp4 = (TableRow.LayoutParams)(legendHeaderView.LayoutParameters);
                    lp4.Span = 4;
                    legendHeaderView.LayoutParameters = lp4;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    _table.SetColumnStretchable(3, true);
                    PrintSoilTemperature2MLegend();
                    break;
                // Same four-cell layout, used for percentage moisture classes.
                case MapType.SoilMoisture:
                    titleView.Text = "Feuchtekarte in 0 bis 30 cm Erdbodentiefe";
                    descView.Text = "Die Feuchtekarte zeigt die Feuchtigkeit des Erdbodens im Bereich zwischen 0 und 30 cm Bodentiefe an. Je höher die Prozentzahl, desto feuchter ist der Boden, je niedriger die Prozentzahl, desto trockener ist diese Bodenschicht. Hier kann man relativ gut erkennen, ob derzeit eine Trockenphase vorliegt oder ob genügend Feuchtigkeit für das Pflanzenwachstum vorhanden ist. ";
                    legendHeaderView.Text = "Legende zur Bodenfeuchte";
                    var lp5 = (TableRow.LayoutParams)(legendHeaderView.LayoutParameters);
                    lp5.Span = 4;
                    legendHeaderView.LayoutParameters = lp5;
                    _table.Visibility = ViewStates.Visible;
                    _table.SetColumnStretchable(1, true);
                    _table.SetColumnStretchable(3, true);
                    PrintSoilMoistureLegend();
                    break;
                // Text only, like Sat and Precipitation.
                case MapType.CloudPrediction:
                    titleView.Text = "Wolkenverteilung über Europa";
                    descView.Text = "Die Karte zeigt die aktuelle Wolkenverteilung über Europa. Je dunkler bzw. grauer die Wolken, desto dichter ist die Bewölkung über der entsprechenden Region.";
                    break;
                // Leaves title, description and legend exactly as loaded from the layout.
                case MapType.PrecipitationMovie:
                    break;
            }
        }

        /// <summary>
        /// Appends eight one-pair rows for lightning age in 15-minute buckets from 0 to 120
        /// minutes, youngest first. Each block inflates a row, finds its swatch and label, sets
        /// both, then appends it. Passing _table with attachToRoot false makes the inflater build
        /// TableLayout-compatible layout params without attaching the row; with true, Inflate would
        /// return _table itself and the TableRow cast would throw.
        /// </summary>
        void PrintFlashLegend()
        {
            //0-15 min
            var row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            // The lookup is done on the new row rather than the activity, because every row reuses
            // the same ids and an activity-wide lookup would find the first matching row instead.
            var colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            var legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            // Color.Rgb yields a fully opaque colour, so the swatch hides whatever lies behind it.
            colorView.SetBackgroundColor(Color.Rgb(254, 0, 0));
            legendView.Text = "0 - 15 Minuten";
            // AddView appends at the end, so the order of these blocks is the top-to-bottom order
            // on screen.
            _table.AddView(row);

            //16-30
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(255, 148, 10));
            legendView.Text = "16 - 30 Minuten";
            _table.AddView(row);

            //31-45
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(250, 255, 0));
            legendView.Text = "31 - 45 Minuten";
            _table.AddView(row);

            //46-60
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(0, 255, 1));
            legendView.Text = "46 - 60 Minuten";
            _table.AddView(row);

            //61-75
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(25, 229, 255));
            legendView.Text = "61 - 75 Minuten";
            _table.AddView(row);

            //76-90
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(0, 0, 0));
            legendView.Text = "76 - 90 Minuten";
            _table.AddView(row);

            //91-105
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(154, 0, 255));
            legendView.Text = "91 - 105 Minuten";
            _table.AddView(row);

            //106-120
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(255, 0, 245));
            legendView.Text = "106 - 120 Minuten";
            _table.AddView(row);
        }

        /// <summary>
        /// Appends thirteen labelled colours from 40 °C down to -10 °C, two per row. Since 13 = 2 ×
        /// 6 + 1, six rows are full and the seventh fills only its first pair. The steps are not
        /// even (4 °C near the top, 6 °C from 32 to 26, then 4, 2, 4 and 6 at the bottom), so each
        /// label is written out rather than computed.
        /// </summary>
        void PrintSoilTemperatureLegend()
        {
            //row1
            var row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            // TableRowLegend4 supplies two swatch/label pairs; all four views are looked up on
            // this row for the same reason as in the flash legend.
            var colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            var legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            var colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            var legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(71, 11, 14));
            legendView1.Text = "40 °C";
            colorView2.SetBackgroundColor(Color.Rgb(174, 4, 26));
            legendView2.Text = "36 °C";
            // Appending row by row keeps the warmest values at the top, matching the descending
            // labels.
            _table.AddView(row);

            //row2
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(213, 0, 30));
            legendView1.Text = "32 °C";
            colorView2.SetBackgroundColor(Color.Rgb(232, 122, 20));
            legendView2.Text = "26 °C";
            _table.AddView(row);

            //row3
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(254, 217, 0));
            legendView1.Text = "22 °C";
            colorView2.SetBackgroundColor(Color.Rgb(237, 228, 21));
            legendView2.Text = "18 °C";
            _table.AddView(row);

            //row4
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(129, 176, 102));
            legendView1.Text = "14 °C";
            colorView2.SetBackgroundColor(Color.Rgb(133, 196, 175));
            legendView2.Text = "10 °C";
            _table.AddView(row);

            //row5
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(136, 201, 218));
            legendView1.Text = "6 °C";
            colorView2.SetBackgroundColor(Color.Rgb(23, 152, 213));
            legendView2.Text = "2 °C";
            _table.AddView(row);

            //row6
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(52, 119, 185));
            legendView1.Text = "0 °C";
            colorView2.SetBackgroundColor(Color.Rgb(38, 78, 152));
            legendView2.Text = "-4 °C";
            _table.AddView(row);

            //row7
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            // The final row sets only the first pair for -10 °C; the second swatch and label are
            // not set and keep the layout's defaults.
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView1.SetBackgroundColor(Color.Rgb(29, 63, 140));
            legendView1.Text = "-10 °C";
            _table.AddView(row);
        }

        /// <summary>
        /// Appends eleven moisture classes from 105 % down to 5 % in steps of 10, since (105 - 5) /
        /// 10 + 1 = 11. Two classes share each row, giving five full rows and one half row.
        /// </summary>
        void PrintSoilMoistureLegend()
        {
            //row1
            var row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            var colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            var legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            var colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            var legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(50, 200, 250));
            // The scale starts above 100 %, so the labels are not capped at full saturation.
            legendView1.Text = "105 %";
            colorView2.SetBackgroundColor(Color.Rgb(95, 169, 75));
            legendView2.Text = "95 %";
            _table.AddView(row);

            //row2
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(150, 220, 75));
            legendView1.Text = "85 %";
            colorView2.SetBackgroundColor(Color.Rgb(178, 233, 61));
            legendView2.Text = "75 %";
            _table.AddView(row);

            //row3
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(193, 243, 66));
            legendView1.Text = "65 %";
            colorView2.SetBackgroundColor(Color.Rgb(200, 250, 75));
            legendView2.Text = "55 %";
            _table.AddView(row);

            //row4
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(240, 250, 75));
            legendView1.Text = "45 %";
            colorView2.SetBackgroundColor(Color.Rgb(253, 253, 36));
            legendView2.Text = "35 %";
            _table.AddView(row);

            //row5
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(250, 200, 60));
            legendView1.Text = "25 %";
            colorView2.SetBackgroundColor(Color.Rgb(227, 166, 0));
            legendView2.Text = "15 %";
            _table.AddView(row);

            //row6
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            // Only the first pair is filled for the eleventh class, 5 %; the second pair keeps the
            // layout's defaults.
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView1.SetBackgroundColor(Color.Rgb(214, 136, 20));
            legendView1.Text = "5 %";
            _table.AddView(row);
        }

        /// <summary>
        /// Appends thirteen labelled colours for the 2 m daytime maximum, 40 °C down to -10 °C, in
        /// the same seven-row, two-per-row shape as PrintSoilTemperatureLegend. From 40 to 0 the
        /// labels step by 4 °C (eleven values), then -4 and -10 follow. The first row and the last
        /// two rows reuse the soil temperature colours exactly; the middle rows differ.
        /// </summary>
        void PrintSoilTemperature2MLegend()
        {
            //row1
            var row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            var colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            var legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            var colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            var legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(71, 11, 14));
            legendView1.Text = "40 °C";
            colorView2.SetBackgroundColor(Color.Rgb(174, 4, 26));
            legendView2.Text = "36 °C";
            _table.AddView(row);

            //row2
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            // From here on the steps are a steady 4 °C, unlike the soil temperature scale, which
            // jumps from 32 to 26.
            colorView1.SetBackgroundColor(Color.Rgb(217, 46, 29));
            legendView1.Text = "32 °C";
            colorView2.SetBackgroundColor(Color.Rgb(224, 88, 28));
            legendView2.Text = "28 °C";
            _table.AddView(row);

            //row3
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(247, 187, 0));
            legendView1.Text = "24 °C";
            colorView2.SetBackgroundColor(Color.Rgb(255, 237, 0));
            legendView2.Text = "20 °C";
            _table.AddView(row);

            //row4
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(186, 206, 66));
            legendView1.Text = "16 °C";
            colorView2.SetBackgroundColor(Color.Rgb(109, 185, 160));
            legendView2.Text = "12 °C";
            _table.AddView(row);

            //row5
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            colorView1.SetBackgroundColor(Color.Rgb(142, 201, 196));
            legendView1.Text = "8 °C";
            colorView2.SetBackgroundColor(Color.Rgb(87, 176, 225));
            legendView2.Text = "4 °C";
            _table.AddView(row);

            //row6
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView2 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color2);
            legendView2 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description2);
            // From 0 °C down, the colours and labels match the soil temperature legend.
            colorView1.SetBackgroundColor(Color.Rgb(52, 119, 185));
            legendView1.Text = "0 °C";
            colorView2.SetBackgroundColor(Color.Rgb(38, 78, 152));
            legendView2.Text = "-4 °C";
            _table.AddView(row);

            //row7
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend4, _table, false);
            // As in the other four-cell legends, only the first pair of the last row is set.
            colorView1 = row.FindViewById<View>(Resource.Id.tableRowLegend4_color1);
            legendView1 = row.FindViewById<TextView>(Resource.Id.tableRowLegend4_description1);
            colorView1.SetBackgroundColor(Color.Rgb(29, 63, 140));
            legendView1.Text = "-10 °C";
            _table.AddView(row);
        }

        /// <summary>
        /// Appends six one-pair rows of qualitative precipitation intensity, from barely measurable
        /// to heavy, using the same inflate, find, set and append steps as the flash legend.
        /// </summary>
        void PrintRadarLegend()
        {
            //1
            var row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            var colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            var legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(237, 255, 94));
            legendView.Text = "kaum messbarer Niederschlag";
            _table.AddView(row);

            //2
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(0, 127, 0));
            legendView.Text = "leichter Niederschlag";
            _table.AddView(row);

            //3
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(25, 229, 255));
            legendView.Text = "leichter bis mäßiger Niederschlag";
            _table.AddView(row);

            //4
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(0, 0, 255));
            legendView.Text = "mäßiger Niederschlag";
            _table.AddView(row);

            //5
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(255, 0, 221));
            legendView.Text = "mäßiger bis starker Niederschlag";
            _table.AddView(row);

            //6
            row = (TableRow)_inflater.Inflate(Resource.Layout.TableRowLegend, _table, false);
            colorView = row.FindViewById<View>(Resource.Id.tableRowLegend_color);
            legendView = row.FindViewById<TextView>(Resource.Id.tableRowLegend_description);
            colorView.SetBackgroundColor(Color.Rgb(255, 0, 0));
            // Environment.NewLine puts a line break into the label so it wraps onto a second line.
            legendView.Text = "starker Niederschlag (Graupel, Hagel," + System.Environment.NewLine + "Gewitter)";
            _table.AddView(row);
        }

        /// <summary>
        /// Overrides the ExtendedActivity hook for menu entries and supplies no list at all;
        /// together with ShowSlideMenu set to false in OnCreate, this dialog shows no menu of its
        /// own.
        /// </summary>
        public override List<MenuItem> GetMenuItems()
        {
            return null;
        }
    }
}
