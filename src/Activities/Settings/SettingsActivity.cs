/*
 * Edits three stored preferences: "loadLast", "windSpeedKmh" and "regionalPlz". OnCreate fills the
 * controls from WeatherApplication.Preferences. On save, the two booleans are written at once, but
 * a changed "regionalPlz" is written only after RegionalService returns at least one Advisor for
 * it, and regional data is then reloaded. Changing the wind speed checkbox also reloads weather
 * for the current location.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AgrarWetter.Classes;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Utils.Loaders;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.Settings
{
    [Activity (
    Theme = "@style/WeatherTheme",
    NoHistory = true,
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SettingsActivity : ExtendedActivity
    {
        #region Fields

        /// <summary>
        /// OnGetAdvisorCompleted reads this field again, so the value that gets stored is whatever
        /// the field holds when the answer arrives.
        /// </summary>
        private EditText _regionalPlzTextEdit;

        private CheckBox _standortMerkenCheckbox;

        private CheckBox _windgeschwindigkeitInKmhCheckbox;

        #endregion

        #region Event Handlers

        protected override void OnCreate ( Bundle bundle )
        {
            RequestWindowFeature ( WindowFeatures.NoTitle );
            base.OnCreate ( bundle );
            // Create your application here
            SetContentView ( Resource.Layout.Settingsactivityscreen );
            var saveButton = FindViewById<Button> ( Resource.Id.settingsAcitivityScreen_saveSettingsButton );
            _standortMerkenCheckbox = FindViewById<CheckBox> ( Resource.Id.settingsAcitivityScreen_checkboxLocation );
            _windgeschwindigkeitInKmhCheckbox = FindViewById<CheckBox> ( Resource.Id.settingsActivityScreen_checkboxWindSpeed );
            _regionalPlzTextEdit = FindViewById<EditText> ( Resource.Id.settingsActivityScreen_plzEdit );
            // If any control is missing, the method returns before the save handler is attached,
            // so nothing can be saved.
            if ( saveButton == null || _standortMerkenCheckbox == null || _regionalPlzTextEdit == null || _windgeschwindigkeitInKmhCheckbox == null ) {
                return;
            }

            // The defaults when a key is unset are loadLast true, windSpeedKmh false and an empty
            // regionalPlz.
            _standortMerkenCheckbox.Checked = WeatherApplication.Preferences.GetBoolean ( "loadLast", true );
            _windgeschwindigkeitInKmhCheckbox.Checked = WeatherApplication.Preferences.GetBoolean ( "windSpeedKmh", false );
            _regionalPlzTextEdit.Text = WeatherApplication.Preferences.GetString ( "regionalPlz", "" );

            saveButton.Click += BtnSaveClick;
        }
        
        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

        protected override void OnResume ()
        {
            base.OnResume ();
            ActionBar.SetTitle( Resource.String.Preferences_ActionBar_Title );
            ActionBar.SetDisplayHomeAsUpEnabled ( false );
            ActionBar.SetHomeAction ( new ActionBarAction ( this, Resource.Drawable.ic_actionbar_menu, delegate
            {
                SlideMenu.Toggle ();
            } ) );
        }

        private void BtnSaveClick ( object sender, EventArgs e )
        {
            var inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, HideSoftInputFlags.None);
            // The stored value is compared with the checkbox before it is overwritten, so the
            // reload happens only when the unit actually changes and a current location exists.
            // Load is called without a callback and is not awaited.
            if ( WeatherApplication.Preferences.GetBoolean ( "windSpeedKmh", false ) != _windgeschwindigkeitInKmhCheckbox.Checked && WeatherApplication.ActWeatherLocation != null )
            {
                var loader = new WeatherLoader();
                loader.Load ( WeatherApplication.ActWeatherLocation.Id );
            }
            // Both booleans are saved before the regionalPlz checks, so they persist even when the
            // later validation fails.
            SaveBooleanSetting ( "loadLast", _standortMerkenCheckbox.Checked );
            SaveBooleanSetting ( "windSpeedKmh", _windgeschwindigkeitInKmhCheckbox.Checked );

            var oldPlz = WeatherApplication.Preferences.GetString ( "regionalPlz", "" );
            var newPlz = _regionalPlzTextEdit.Text;

            // An unchanged value, including empty to empty, only confirms the save and makes no
            // service call.
            if ( oldPlz == newPlz ) {
                new AlertDialog.Builder ( this )
                .SetMessage ( GetString ( Resource.String.SettingsActivity_SaveSettings_Fertig ) )
                .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                {
                    return;
                } )
                .Show ();
                return;
            }

            // The entry must have exactly as many characters as the RegionalService_PLZ_Length
            // string resource states. An empty entry is rejected here, so a stored value cannot be
            // cleared from this screen.
            if ( String.IsNullOrEmpty ( newPlz ) || newPlz.Length != Convert.ToInt16 ( GetString ( Resource.String.RegionalService_PLZ_Length ) ) ) {
                new AlertDialog.Builder ( this )
                    .SetTitle ( GetString ( Resource.String.MessageBox_Error_1_Title ) )
                    .SetMessage ( GetString ( Resource.String.MessageBox_RegionalService_Advisor_Error_Content ) )
                    .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                    {
                        return;
                    } )
                    .Show ();
                return;
            }

            // The dialog cannot be cancelled and is closed only in OnGetAdvisorCompleted.
            WeatherApplication.ProgressDialog = new ProgressDialog ( this );
            WeatherApplication.ProgressDialog.SetCancelable ( false );
            WeatherApplication.ProgressDialog.SetTitle ( GetString ( Resource.String.ProgressBar_Header ) );
            WeatherApplication.ProgressDialog.SetMessage ( GetString ( Resource.String.ProgressTitle_Saving ) );
            WeatherApplication.ProgressDialog.Show ();

            var regionalService = new RegionalService ();
            regionalService.GetAdvisorByZip ( OnGetAdvisorCompleted, newPlz );
        }

        private void OnGetAdvisorCompleted ( System.Collections.Generic.List<Advisor> advisors, Exception exception )
        {
            RunOnUiThread(() => { 
            WeatherApplication.CloseProgressDialog ();

            // An exception, a null list and an empty list all count as failure. The message
            // includes the entered text, and its button puts the stored value back into the field.
            if ( exception != null || advisors == null || advisors.Count < 1 ) {
                new AlertDialog.Builder ( this )
                    .SetTitle ( GetString ( Resource.String.MessageBox_Error_1_Title ) )
                    .SetMessage ( string.Format ( GetString ( Resource.String.MessageBox_RegionalService_Advisor_Error ), _regionalPlzTextEdit.Text ) )
                    .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                    {
                        _regionalPlzTextEdit.Text = WeatherApplication.Preferences.GetString("regionalPlz", "");
                    } )
                    .Show ();
                return;
            }

            
            // The new value is stored only after at least one advisor has been found for it.
            SaveStringSetting ( "regionalPlz", _regionalPlzTextEdit.Text );

            new AlertDialog.Builder ( this )
                .SetMessage ( GetString ( Resource.String.SettingsActivity_SaveSettings_Fertig ) )
                .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                {
                    return;
                } )
                .Show ();

            // This is called right after the confirmation dialog is shown, without waiting for the
            // user to close it.
            WeatherApplication.LoadRegionalData(this);
            } );
        }

        private static void SaveStringSetting ( string name, string value )
        {
            // Remove and Put go through one editor, and Commit writes synchronously; its boolean
            // result is ignored.
            var easyWetterPreferences = WeatherApplication.Preferences.Edit ();

            easyWetterPreferences.Remove ( name );
            easyWetterPreferences.PutString ( name, value );

            easyWetterPreferences.Commit ();
        }

        private static void SaveBooleanSetting ( string name, bool value )
        {
            // Booleans are stored with the same Remove, Put and Commit sequence as strings.
            var easyWetterPreferences = WeatherApplication.Preferences.Edit ();
            easyWetterPreferences.Remove ( name );
            easyWetterPreferences.PutBoolean ( name, value );
            easyWetterPreferences.Commit ();
        }

        #endregion
    }
}
