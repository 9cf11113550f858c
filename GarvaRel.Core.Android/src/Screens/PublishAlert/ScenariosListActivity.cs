/*
 * Lists the scenarios an operator can publish and reacts to the outcome of loading them.
 * ScenariosListViewModel receives three callbacks. OnDataListReady attaches the adapter and
 * toggles the empty-state text. OnError reports the error and closes the screen. OpenLogInScreen
 * switches to the login screen when the API is unavailable. IsRunning records whether the activity
 * is between OnResume and OnPause.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.PublishAlert;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]

    public class ScenariosListActivity : BaseActivity
    {
        ScenariosListViewModel viewModel;
        ScenariosListAdapter adapter;
        ListView listView;
        AHTextView emptyView;
        public bool IsRunning { get; private set; }
        AHTextView networkWarning;
        Toolbar toolbar;

        
        /// <summary>
        /// This is async void so the load can be awaited inside a lifecycle callback. LoadList is
        /// awaited last because its callbacks touch listView, emptyView and adapter, which must
        /// already be assigned.
        /// </summary>
        protected override async void ManageOnCreate(Bundle bundle)
        {
            viewModel = new ScenariosListViewModel(OnDataListReady, OnError, OpenLogInScreen);
            SetContentView(Resource.Layout.activity_scenario_list);
            UtilsHelper.ApplyThemeImage(Resource.Mipmap.CP_Background, FindViewById<ImageView>(Resource.Id.backgroundImage));
            this.Register(viewModel);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, viewModel.ScreenTitle, true, false);
            listView = FindViewById<ListView>(Resource.Id.scenarioListView);
            emptyView = FindViewById<AHTextView>(Resource.Id.noScenariosText);
            // The adapter is created here but attached only in OnDataListReady, so the list stays
            // blank until data arrives.
            adapter = new ScenariosListAdapter(this, viewModel);
            await viewModel.LoadList();
        }

        /// <summary>
        /// The screen closes after every error. Because handling is awaited first, Finish runs only
        /// once the handler's async work completes.
        /// </summary>
        async void OnError(Error error)
        {
            if (error != Error.PublishingAPISessionExpired) //in this case we will already show an error (in the login screen)
            {
                await viewModel.ErrorHandler.HandleAsync(error);
            }
            Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();
            IsRunning = true;
        }

        protected override void OnPause()
        {
            IsRunning = false;
            base.OnPause();
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// When the API is available nothing happens and the list stays. Otherwise this screen is
        /// replaced by login, which opens a fresh list after success.
        /// </summary>
        private void OpenLogInScreen(bool isAPIAvailable)
        {
            if (!isAPIAvailable)
            {
                var intent = new Intent(this, typeof(OperatorLoginActivity));
                StartActivity(intent);
                Finish();
            }
        }

        void OnDataListReady()
        {
            // Attaching the adapter here makes the ListView query Count and rows from the
            // now-loaded view model.
            listView.Adapter = adapter;
            
            // Zero scenarios shows centered text. Otherwise Invisible hides the text but, unlike
            // Gone, keeps its layout space.
            if (viewModel.ScenariosCount == 0)
            {
                emptyView.Text = viewModel.NoScenariosAvailableText;
                emptyView.Visibility = ViewStates.Visible;
                emptyView.Gravity = GravityFlags.Center;
 
            }
            else
            {
                emptyView.Visibility = ViewStates.Invisible;
            }
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            // The warning is looked up in ManageOnCreate, hence the null check. With no scenarios
            // it is always hidden, and otherwise the shared handler decides.
            if (networkWarning != null)
            {
                if (viewModel.ScenariosCount == 0)
                {
                    networkWarning.Visibility = ViewStates.Gone;
                }
                else
                {
                    connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
                }
            }
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
