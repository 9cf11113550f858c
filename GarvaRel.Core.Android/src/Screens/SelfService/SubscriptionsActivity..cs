/*
 * Hosts the subscription screens: a toolbar, a network warning label and a container into which
 * fragments are added and pushed onto a back stack. On first creation it shows
 * SubscribedOrganizationsFragment, and later screens arrive through MoveToFragment, which
 * fragments call through ISubscriptionFragmentContext. Back presses pop the stack, except at the
 * bottom entry, where that fragment's own OnBackPressed decides. Every stack change calls
 * RefreshFragment on the new top fragment so it can restore its toolbar.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Xamarin.Essentials;
using GarvaRel.Shared;
using Google.Android.Material.Snackbar;
using Plugin.Connectivity;
using static Android.Views.Display;
using static GarvaRel.Core.Android.Source.Views.AHTextView;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    /// <summary>
    /// Orientation, screen size and keyboard changes do not recreate this activity, so the
    /// fragments keep their views.
    /// </summary>
    [Activity(Label = "SubscriptionsActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden)]
    public class SubscriptionsActivity : BaseActivity, ISubscriptionFragmentContext
    {
        private AHTextView networkWarning;
        private SubscribedOrganizationsFragment subscribedOrganizationsFragment;
        private Toolbar toolbar;

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
            SetContentView(Resource.Layout.activity_subscriptions);

            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, Res.strings.subscriptions, true);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            // Only on first creation. After recreation the fragment manager restores the fragment
            // itself, and adding it again would stack a second copy.
            if (savedInstanceState == null)
            {
                subscribedOrganizationsFragment = SubscribedOrganizationsFragment.NewInstance();
                MoveToFragment(subscribedOrganizationsFragment);
            }
            InitializeBackStackChanged();
        }

        protected override void ManageThemeChange()
        {
            // to avoid base call
        }

        protected override void connectivityChanged(
          BaseActivity.NetworkState isConnected,
          BaseActivity.NetworkState isConenctedOldStatus)
        {
            // Connectivity changes that arrive before ManageOnCreate finds the warning view are
            // ignored.
            if (networkWarning != null)
            {
                connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // Routes the toolbar's up button through the same back logic as the device back
            // button.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override void OnBackPressed()
        {
            // At the bottom entry, popping would leave an empty container, so the fragment decides
            // instead. SubscribedOrganizationsFragment then closes the activity or asks about
            // discarding. The entry name works as a tag because MoveToFragment uses FragmentName
            // for both.
            if (SupportFragmentManager.BackStackEntryCount <= 1)
            {
                var entry = SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1);
                ((SubscriptionBaseFragment)SupportFragmentManager.FindFragmentByTag(entry.Name)).OnBackPressed();
                return;
            }

            HideKeyboard();
            SupportFragmentManager.PopBackStack();
        }

        void HideKeyboard()
        {
            var focusedView = CurrentFocus;
            if (focusedView != null)
            {
                UtilsHelper.HideKeyboard(this, focusedView);
            }
        }

        private void InitializeBackStackChanged()
        {
            SupportFragmentManager.BackStackChanged += (s, e) =>
            {
                // Runs after pushes as well as pops and refreshes whichever fragment is now on
                // top.
                if (SupportFragmentManager.BackStackEntryCount >= 1)
                {
                    var entry = SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1);
                    ((SubscriptionBaseFragment)SupportFragmentManager.FindFragmentByTag(entry.Name)).RefreshFragment();
                }
            };
        }

        public void MoveToFragment(SubscriptionBaseFragment fragment)
        {
            HideKeyboard();
            var trans = SupportFragmentManager.BeginTransaction();
            // Add keeps the previous fragment and its views in the container, so popping returns
            // to it without recreating its view.
            trans.Add(Resource.Id.main_container, fragment, fragment.FragmentName);
            trans.AddToBackStack(fragment.FragmentName);
            trans.Commit();
        }

        public void SetUpActionBar(string title, bool showCancelButton)
        {
            // Does nothing before ManageOnCreate has found the toolbar.
            if (toolbar != null)
            {
                SetUpActionBar(toolbar, title, true, showCancelButton);
            }
        }
    }
}
