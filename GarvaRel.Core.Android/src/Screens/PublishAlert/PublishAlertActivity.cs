/*
 * Hosts a multi-step alert publishing flow as fragments stacked in one container. A GhostFragment,
 * found again by its tag after recreation, holds the PublishAlertContext. Fragments write that
 * context through OnAlertContextReady and read it through PublishAlertContext. The scenario id and
 * name come from intent extras and are exposed through IPublishAlertFragmentContext.
 * MoveToFragment pushes each step under its FragmentName, and the back-stack listener uses that
 * same name as a tag to refresh the step that becomes visible.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model.Publish;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.StateHidden)]
    public class PublishAlertActivity : BaseActivity, IPublishAlertFragmentContext
    {
        Toolbar toolbar;
        /// <summary>
        /// nameof gives the constant its own name as its value. ScenariosListAdapter uses these
        /// keys when it starts this activity.
        /// </summary>
        public const string ScenarioIdExtra = nameof(ScenarioIdExtra);
        public const string ScenarioNameExtra = nameof(ScenarioNameExtra);
        GhostFragment ghostFragment;
        AHTextView networkWarning;

        /// <summary>
        /// Delegates to the ghost fragment, so this works only after ManageOnCreate has assigned
        /// ghostFragment.
        /// </summary>
        public PublishAlertContext PublishAlertContext => ghostFragment.AlertContext;

        /// <summary>
        /// Read from the launching intent on every access. It is null if the extra was not
        /// supplied.
        /// </summary>
        string IPublishAlertFragmentContext.ScenarioId => Intent.GetStringExtra(PublishAlertActivity.ScenarioIdExtra);

        string IPublishAlertFragmentContext.ScenarioName => Intent.GetStringExtra(PublishAlertActivity.ScenarioNameExtra);

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_alert_publishing);
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            var fr = SupportFragmentManager.FindFragmentByTag("GhostFragmentId");
            // After recreation the fragment manager has already restored the tagged fragment.
            // Reusing it avoids adding a second ghost and losing the stored context.
            ghostFragment = (GhostFragment)SupportFragmentManager.FindFragmentByTag("GhostFragmentId");
            FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
            // The ghost is added without AddToBackStack, so it never counts as a back-stack entry.
            if (ghostFragment == null)
            {
                ghostFragment = new GhostFragment();
                ft.Add(Resource.Id.fragmentContainer, ghostFragment, "GhostFragmentId");
                ft.Commit();
            }
            
            // A null bundle means first creation. On recreation the restored back stack already
            // holds the steps, and adding ScenarioDetailFragment again would duplicate the first
            // step.
            if (bundle == null)
            {
                MoveToFragment(new ScenarioDetailFragment());
            }
            InitializeBackStackChanged();
        }

        private void InitializeBackStackChanged()
        {
            SupportFragmentManager.BackStackChanged += (s, e) =>
                                                       {
                                                           // The top entry is at index Count - 1. Its Name
                                                           // equals the tag MoveToFragment gave the fragment,
                                                           // which lets FindFragmentByTag locate it. With no
                                                           // entries, nothing is refreshed.
                                                           if (SupportFragmentManager.BackStackEntryCount >= 1)
                                                           {
                                                               AndroidX.Fragment.App.FragmentManager.IBackStackEntry backEntry = 
                                                                   SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1);
                                                               ((BaseFragment) SupportFragmentManager.FindFragmentByTag(backEntry.Name)).RefreshFragment();
                                                           }

                                                       };
        }

        private void HideKeyboard()
        {
            View view = CurrentFocus;
            if (view != null)
            {
                UtilsHelper.HideKeyboard(this, view);
            }
        }

        /// <summary>
        /// Add rather than Replace keeps earlier steps in the container beneath the new one. The
        /// fragment name serves as both tag and back-stack name, as the listener above requires.
        /// </summary>
        public void MoveToFragment(BaseFragment fragment)
        {
            HideKeyboard();
            FragmentTransaction ftc = SupportFragmentManager.BeginTransaction();
            ftc.Add(Resource.Id.fragmentContainer, fragment, fragment.FragmentName);
            ftc.AddToBackStack(fragment.FragmentName);
            ftc.Commit();
        }

        /// <summary>
        /// Does nothing if the layout had no toolbar.
        /// </summary>
        public void SetActionBar(string title, string subTitle, bool showCancelButton)
        {
            if (toolbar != null)
            {
                SetUpActionBarRobo(toolbar, title, subTitle, true, showCancelButton);
            }
        }

        /// <summary>
        /// Stored on the ghost fragment, the same place the PublishAlertContext property reads it
        /// from.
        /// </summary>
        public void OnAlertContextReady(PublishAlertContext alertContext)
        {
            ghostFragment.AlertContext = alertContext;
        }

        public override void OnBackPressed()
        {
            // A count of one means only the first step remains. Popping it would leave the
            // container holding only the ghost fragment, so the activity closes instead. For
            // example, at 3 entries Back pops to 2, then to 1, then finishes.
            if (SupportFragmentManager.BackStackEntryCount <= 1)
            {
                Finish();
                return;
            }
            else
            {
                HideKeyboard();
                SupportFragmentManager.PopBackStack();
            }
        }

        public void OpenHome()
        {
            var intent = new Intent(this, typeof(HomeActivity));
            // ClearTop with SingleTop brings an existing HomeActivity to the front and clears
            // activities above it instead of starting another instance.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Shows or hides the network warning through the shared base handler.
        /// </summary>
        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        /// <summary>
        /// Routes Up through the back-stack handling above, so it steps back one fragment before
        /// closing.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
