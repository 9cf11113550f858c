/*
 * Shows the public-organisation registration screen, which only sets its layout and toolbar title;
 * the toolbar up button behaves like Back.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using Android.Views;
using Android.Content;
using Res;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    /// <summary>
    /// With SingleTop, launching this screen while it is already on top of the task reuses it
    /// instead of stacking a second copy.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              WindowSoftInputMode = SoftInput.StateVisible,
              LaunchMode = LaunchMode.SingleTop)]
    public class PublicRegistrationActivity : BaseActivity
    {
        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_public_registration);
            Toolbar toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.registration);
        }

        protected override void ManageThemeChange() { }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }
    }
}
