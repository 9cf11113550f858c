/*
 * Shows the details of one event and lets the user step to the previous or next event with up/down
 * menu items. EventDetailViewModel is built from an event id and type, taken from the intent on a
 * fresh start or from the saved bundle after recreation. It calls back into UpdateActionBar and
 * LoadDetailView. LoadDetailView picks one detail view per effective event type, caches it for the
 * activity's lifetime and swaps it into the frame. Navigation state (isAllowBack and the up/down
 * flags) reaches the menu through InvalidateOptionsMenu and OnPrepareOptionsMenu. Resume, pause
 * and destroy are forwarded to the view model and the detail views.
 */
using System.Collections.Generic;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using S = Shared.Utils;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using System;
using Shared;
using Newtonsoft.Json;
using AndroidX.AppCompat.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.EventDetails
{
    [global::Android.App.Activity(ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
    public class EventDetailsActivity : BaseActivity
    {
        private Toolbar toolbar;
        private AHTextView networkWarning;
        private FrameLayout DetailViewFrame;
        /// <summary>
        /// Holds one view per effective type, including the derived AccountabilityOfficerEvent, so
        /// switching between two event types reuses views. All cached views are destroyed in
        /// ManageOnDestroy.
        /// </summary>
        private Dictionary<EventType, BaseEventDetailView> eventsViewCache = new Dictionary<EventType, BaseEventDetailView>();
        private EventDetailViewModel viewModel;
        private int eventId = -1;
        /// <summary>
        /// Kept so that detail views created later, on their first use, receive the same bundle in
        /// OnCreate.
        /// </summary>
        private Bundle mapSavedInstanceState;
        private EventType eventType;
        /// <summary>
        /// Copies of the view model's flags that the menu reads. UpdateNavigationItems(false)
        /// forces both to false.
        /// </summary>
        private bool isUpButtonEnabled;
        private bool isDownButtonEnabled;
        /// <summary>
        /// When false, the back key and the up arrow in the action bar do nothing on this screen.
        /// </summary>
        bool isAllowBack = true;
        /// <summary>
        /// The last event shown. LoadDetailView compares the next event with it to tell
        /// PublishAlertDetailView that the event changed.
        /// </summary>
        IEvent prevEvent;

        private BaseEventDetailView CurrentView { get; set; }

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            mapSavedInstanceState = savedInstanceState;
            if (this.Intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false))
            {
                // When launched from a push, the screen is allowed to show over the lock screen.
                Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            }
            SetContentView(Resource.Layout.activity_event_detail);

            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            SetUpActionBar(toolbar, string.Empty, true, false);
            DetailViewFrame = FindViewById<FrameLayout>(Resource.Id.detailViewFrame);
            // A fresh start reads the intent, with -1 as the default. After recreation, the values
            // written in OnSaveInstanceState are used, so the screen reopens on the event the user
            // had navigated to rather than the one first launched.
            if (savedInstanceState == null)
            {
                eventId = Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1);
                // A missing extra casts to EventType value -1, which may match no named member.
                eventType = (EventType)Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", -1);
            }
            else
            {
                eventId = savedInstanceState.GetInt("CurrentEventIdKey");
                eventType = (EventType)savedInstanceState.GetInt("CurrentEventTypeKey");
            }

            viewModel = new EventDetailViewModel(UpdateActionBar, LoadDetailView, eventId, eventType);
            this.Register(viewModel);
            // Seeds the menu flags before any event has loaded. LoadDetailView refreshes them
            // through UpdateNavigationItems(true).
            isUpButtonEnabled = viewModel.IsUpButtonEnabled;
            isDownButtonEnabled = viewModel.IsDownButtonEnabled;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Saves CurrentEvent, not the launch values, so up/down navigation survives
            // recreation.
            outState.PutInt("CurrentEventIdKey", viewModel.CurrentEvent.Id);
            outState.PutInt("CurrentEventTypeKey", (int)viewModel.CurrentEvent.Type);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The view model resumes before the view; OnPause runs in the reverse order.
            viewModel.OnResume();
            if (CurrentView != null)
            {
                CurrentView.OnResume();
            }
            UpdateActionBar();
        }
        /// <summary>
        /// For example, allow=false disables and hides both arrows and blocks back. allow=true
        /// restores the view model's current up/down state. InvalidateOptionsMenu makes
        /// OnPrepareOptionsMenu apply the change.
        /// </summary>
        public void UpdateNavigationItems(bool allow)
        {
            isAllowBack = allow;
            isUpButtonEnabled = allow ? viewModel.IsUpButtonEnabled : false;
            isDownButtonEnabled = allow ? viewModel.IsDownButtonEnabled : false;
            InvalidateOptionsMenu();
        }
        protected override void OnPause()
        {
            if (CurrentView != null)
            {
                CurrentView.OnPause();
            }
            viewModel.OnPause();
            base.OnPause();
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            // The base helper updates networkWarning first. Its resulting Visibility is then
            // passed to a publish-alert view, so the order of these two calls matters.
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
            if (CurrentView != null && CurrentView is PublishAlertDetailView) ((PublishAlertDetailView)CurrentView).OnConnectivityChanged(networkWarning.Visibility);
        }
        private void onUpArrowButtonClicked()
        {
            viewModel.GetPrevEvent();
        }

        private void onDownArrowButtonClicked()
        {
            viewModel.GetNextEvent();
        }
  

        /// <summary>
        /// Only EmergencyDetailView handles results, and only Ok ones; everything else is ignored.
        /// Because this method is async void, exceptions are routed to the view model's
        /// ErrorHandler here.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                if (CurrentView is EmergencyDetailView && resultCode == Result.Ok)
                {
                    ((EmergencyDetailView)CurrentView).OnMediaResult(requestCode, data, this);
                }
            }
            catch (Exception ex)
            {
                await viewModel.ErrorHandler.HandleAsync(ex);
            }
        }

        public void UpdateActionBar()
        {
            // RunOnUiThread lets the view model invoke this from any thread.
            RunOnUiThread(() =>
            {
                // This to update the options menu (up , down)
                InvalidateOptionsMenu();
                if (ToolBarTitleView == null)
                {
                    ToolBarTitleView = toolbar.FindViewById<TextView>(Resource.Id.titleText);
                }
                // An emergency event viewed under the Emergency home filter gets a fixed title
                // instead of the view model's title.
                if (viewModel.CurrentEvent is EmergencyEvent && HomeViewModel.Filter == HomeViewModel.FilterType.Emergency)
                {
                    ToolBarTitleView.Text = Res.strings.emergency;
                    return;
                }

                ToolBarTitleView.Text = viewModel.ActionBarTitle;
            });
        }
       
        public void LoadDetailView(IEvent ev, bool isAPIAvailable)
        {
            RunOnUiThread(() =>
            {
                var eventType = GetEventType(ev);
                GarvaRel.Shared.Logger.Verbose("LoadDetailView:" + eventType.ToString());
                // The view is swapped only when the effective type changes. Events of the same
                // type reuse the current view and only get UpdateView.
                if (CurrentView == null || eventType != CurrentView.EventType)
                {
                    DetailViewFrame.RemoveAllViews();
                    CurrentView = GetView(ev, eventType);
                    CurrentView.OnResume();
                    DetailViewFrame.AddView(CurrentView);
                }

                if (CurrentView != null && CurrentView is PublishAlertDetailView)
                {
                    if (prevEvent != null)
                    {
                        // Comparing both type and id flags a real change of event. The flag is set
                        // but never reset here.
                        bool isEventType = (prevEvent.Type != ev.Type);
                        bool isEventId = (prevEvent.Id != ev.Id);

                        if (isEventType || isEventId)
                        {
                            ((PublishAlertDetailView)CurrentView).blnPublishEventViewChange = true;
                        }
                    }
                    ((PublishAlertDetailView)CurrentView).Cancel();
                    ((PublishAlertDetailView)CurrentView).SetNavigationItems(HandleNavigationItems);
                    ((PublishAlertDetailView)CurrentView).SetNavigateToHomeAction(OpenHome);
                }

                CurrentView.UpdateView(ev, isAPIAvailable);
                UpdateActionBar();
                // Navigation is re-enabled after each load. A publish-alert view can disable it
                // again through HandleNavigationItems.
                UpdateNavigationItems(true);
                // Stored last, so the next load compares against the event just displayed.
                prevEvent = ev;
            });
        }
        void HandleNavigationItems()
        {
            UpdateNavigationItems(false);
        }
        public void OpenHome()
        {
            var intent = new Intent(this, typeof(HomeActivity));
            // ClearTop with SingleTop returns to an existing HomeActivity instance instead of
            // stacking a new one. Finish then closes this screen.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivity(intent);
            Finish();
        }

        public bool IsPublishAlertDetailView()
        {
            if (CurrentView != null && CurrentView is PublishAlertDetailView)
            {
                return true;
            }
            return false;
        }
        private BaseEventDetailView GetView(IEvent ev, EventType eventType)
        {
            // Each type's view is created and given OnCreate exactly once; later calls return the
            // cached instance.
            if (!eventsViewCache.ContainsKey(eventType))
            {
                var view = DetailsViewFactory.GetViewForEvent(this, ev);
                view.OnCreate(mapSavedInstanceState);

                eventsViewCache.Add(eventType, view);
            }

            return eventsViewCache[eventType];
        }

        private EventType GetEventType(IEvent ev)
        {
            var eventType = ev.Type;

            // For example, a personnel accountability event whose Target is "OPR" (compared after
            // ToLower) maps to AccountabilityOfficerEvent and so gets its own view.
            if (ev is PersonnelAccountabilityEvent &&
                (ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
            {
                eventType = EventType.AccountabilityOfficerEvent;
                 
            }
            return eventType;
        }
        protected override void ManageOnDestroy()
        {
            foreach (var view in eventsViewCache.Values)
            {
                view.OnDestroy();
            }
        }

        public override void OnBackPressed()
        {
            if (isAllowBack)
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// While back is blocked, the base call still runs but no back navigation is triggered
        /// here.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            if (isAllowBack)
            {
                OnBackPressed();
            }
            return base.OnSupportNavigateUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_up_down, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var upButton = menu.FindItem(Resource.Id.action_up);
            var downButton = menu.FindItem(Resource.Id.action_down);
            upButton.SetTitle(Res.strings.up);
            downButton.SetTitle(Res.strings.down);

            upButton.SetEnabled(isUpButtonEnabled);
            downButton.SetEnabled(isDownButtonEnabled);

            // Under the Emergency filter, emergency events hide both arrows. Otherwise an arrow is
            // visible only while it is enabled.
            if (viewModel.CurrentEvent is EmergencyEvent && GarvaRel.Shared.ViewModel.HomeViewModel.Filter == GarvaRel.Shared.ViewModel.HomeViewModel.FilterType.Emergency)
            {
                upButton.SetVisible(false);
                downButton.SetVisible(false);
            }
            else
            {
                upButton.SetVisible(viewModel != null &&  isUpButtonEnabled);
                downButton.SetVisible(viewModel != null && isDownButtonEnabled);
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_up)
            {
                // The view model moves to the other event and reports back through LoadDetailView
                // and UpdateActionBar.
                onUpArrowButtonClicked();
            }
            else if (item.ItemId == Resource.Id.action_down)
            {
                onDownArrowButtonClicked();
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void ManageThemeChange()
        {
            // ignored
        }
    }
}
