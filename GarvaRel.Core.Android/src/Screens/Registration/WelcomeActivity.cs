/*
 * Offers the first registration choice. Its two buttons open either the private-organisation flow
 * (FirstTimeRegistrationActivity) or the public one (PublicRegistrationActivity). The screen fills
 * its texts from strings. Neither button finishes it, so it stays in the back stack and Back from
 * either flow returns here.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using Android.Widget;
using Android.Views;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using Res;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              LaunchMode = LaunchMode.SingleTop)]
    public class WelcomeActivity : BaseActivity
    {
        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_welcome);
            Toolbar toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);

            SetUpActionBar(toolbar, strings.registration, false);

            FindViewById<AHTextView>(Resource.Id.welcomeText1).Text = strings.welcome_text1;
            FindViewById<AHTextView>(Resource.Id.welcomeText2).Text = strings.or;
            FindViewById<AHTextView>(Resource.Id.welcomeText3).Text = strings.welcome_text2;
            FindViewById<AHTextView>(Resource.Id.welcomeText4).Text = strings.welcome_text3;

            // Both click handlers are lambdas attached once in ManageOnCreate; each click starts a
            // new activity.
            var privateOrgButton = FindViewById<AHButton>(Resource.Id.btnSubscribeToPrivateOrg);
            privateOrgButton.Text = strings.subscribe_to_private_organization;
            privateOrgButton.Click += (s, e) => { OpenPrivateOrgRegistrationScreen(); };

            var publicOrgButton = FindViewById<AHButton>(Resource.Id.btnSubscribeToPublicOrg);
            publicOrgButton.Text = strings.subscribe_to_public_organization;
            publicOrgButton.Click += (s, e) => { OpenPublicOrgRegistrationScreen(); };
        }

        private void OpenPublicOrgRegistrationScreen()
        {
            Logger.Verbose("Open PublicRegistration Screen");
            var intent = new Intent(this, typeof(PublicRegistrationActivity));
            // This activity is not finished, so Back from the public flow returns to the welcome
            // screen.
            StartActivity(intent);
        }

        void OpenPrivateOrgRegistrationScreen()
        {
            Logger.Verbose("Open FirstTimeRegistration Screen");
            var intent = new Intent(this, typeof(FirstTimeRegistrationActivity));
            // As with the public flow, the welcome screen stays below the private registration
            // screen.
            this.StartActivity(intent);
        }

        protected override void ManageThemeChange() { }
    }
}
