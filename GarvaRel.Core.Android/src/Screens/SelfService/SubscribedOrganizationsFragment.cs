/*
 * Shows the connected organization and the user's organization subscriptions, and lets the user
 * add subscriptions, change their start and end dates, remove them and save. A
 * SubscriptionsViewModel created in OnCreate holds the shared state: the fetched Subscriptions,
 * the ScreenType mode (Default, Add or Edit) and TempWorkingSubscriptionList, the list of pending
 * changes. A fetch ends in OnSubscriptionFetchingCompleted, which resets the mode to Default and
 * draws read-only rows. Choosing an organization (OnSelected) switches to Add mode, and the edit
 * menu item switches to Edit mode; both redraw the list with rows whose dates can be edited and
 * which can be removed. Saving sends the pending list to the view model and, on success, hides the
 * sections and fetches again.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Screens.SelfService;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using Shared.Model.SelfService;
using Shared.ViewModel.SelfService;
using static GarvaRel.Core.Android.Source.Views.AHTextView;
using GarvaRel.Shared;
using Android.Content;
using Android.Graphics;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Graphics;
using AndroidX.Fragment.App;
using Drawable = Android.Graphics.Drawables.Drawable;
using AndroidX.AppCompat.App;
using Android.App;
using Activity = Android.App.Activity;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    public class SubscribedOrganizationsFragment : SubscriptionBaseFragment
    {
        /// <summary>
        /// Set in OnCreate, which runs before OnCreateView, so the view methods below use it
        /// without null checks.
        /// </summary>
        private SubscriptionsViewModel? viewModel;

        private View? rootView;
        private ScrollView? scrollView;
        private Group? subscribedOrgsLabelGroup;
        private LinearLayout? subscribedOrgsListView;
        private AHTextView? addSubscriptionButton;
        private AHButton? saveButton;
        /// <summary>
        /// Whether the edit menu item may appear in Default mode. Only UpdateMenuOption changes it,
        /// and that call also invalidates the menu so OnPrepareOptionsMenu reads the new value.
        /// </summary>
        private bool showEditOption;

        public override void OnCreate(Bundle? savedInstanceState)
        {
            // Without this flag the options menu callbacks below are not called for this fragment.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
            SetUpViewModel();
            // Keeps this fragment instance across activity recreation, so the view model, its mode
            // and its pending list are still there when OnViewCreated rebuilds rows from saved
            // state.
            RetainInstance = true;
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.subscribed_orgs_fragment, container, false);

            // InitUserInterface reads view model flags to set the first visibilities, so it
            // depends on SetUpViewModel having run in OnCreate.
            InitUserInterface();
            SetUpActionBar();

            return rootView;
        }

        public override async void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // On a fresh start the subscriptions are fetched, and drawing is left to
            // OnSubscriptionFetchingCompleted, the callback given to the view model in
            // SetUpViewModel.
            if (savedInstanceState == null)
            {
                await viewModel.GetSubscriptionsAsync();
                return;
            }

            // With saved state the retained view model still holds the data, so rows are rebuilt
            // for the current mode without fetching. Add mode shows read-only active rows followed
            // by editable pending rows, Edit mode shows editable active rows, and Default mode
            // shows read-only rows only if data was fetched.
            switch (viewModel.ScreenType)
            {
                case ScreenType.Add:
                    UpdateActiveSubscriptionsList();
                    UpdateAddOrUpdateSubscriptionsList(viewModel.TempWorkingSubscriptionList);
                    break;
                case ScreenType.Edit:
                    if (viewModel.IsActiveSubscriptionAvailable)
                    {
                        UpdateAddOrUpdateSubscriptionsList(viewModel.Subscriptions!.ActiveSubscriptions);
                    }
                    break;
                default:
                    if (viewModel.Subscriptions != null)
                    {
                        UpdateActiveSubscriptionsList();
                    }
                    break;
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Clearing first stops repeated calls from adding the edit and save items twice.
            menu.Clear();
            inflater.Inflate(Resource.Menu.menu_edit, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            var editMenuItem = menu.FindItem(Resource.Id.action_edit);
            var saveMenuItem = menu.FindItem(Resource.Id.action_save);
            // If the inflated menu lacks either item, visibility and tint are left unchanged.
            if (editMenuItem == null || saveMenuItem == null)
            {
                return;
            }

            // The edit item shows only in Default mode after UpdateMenuOption(true). The save item
            // shows in Add and Edit modes.
            editMenuItem.SetVisible(viewModel.ScreenType == ScreenType.Default && showEditOption);
            saveMenuItem.SetVisible(viewModel.ScreenType != ScreenType.Default);

            // In Edit mode the save item is enabled only while the view model reports edits, and
            // its icon is tinted gray or the asset color to match. In Add mode the tint is left
            // unchanged.
            if (viewModel.ScreenType == ScreenType.Edit)
            {
                saveMenuItem.SetEnabled(viewModel.IsEditing);
                if (!viewModel.IsEditing)
                {
                    ChangeMenuColor(saveMenuItem, Color.Gray);
                }
                else
                {
                    Color blue = new Color(ContextCompat.GetColor(Activity, Resource.Color.assetColor));
                    ChangeMenuColor(saveMenuItem, blue);
                }
            }
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Both handled items return true so that the event is consumed and not passed to the
            // base class.
            if (item.ItemId == Resource.Id.action_edit)
            {
                OnEditSubscription();
                return true;
            }

            if (item.ItemId == Resource.Id.action_save)
            {
                OnSave();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void SetUpViewModel()
        {
            // The second callback closes the activity and is used by the view model for leaving
            // the screen.
            viewModel = new SubscriptionsViewModel(OrganizationConnection.Instance, OnSubscriptionFetchingCompleted, OpenHome);
            this.Register(viewModel);
        }

        /// <summary>
        /// The activity calls this through its back-stack listener when this fragment becomes the
        /// top entry again, for example after the selection screen is popped. It restores this
        /// screen's toolbar title.
        /// </summary>
        public override void RefreshFragment()
        {
            SetUpActionBar();
        }

        private void SetUpActionBar()
        {
            // false is passed as showCancelButton.
            SubscriptionFragmentContext.SetUpActionBar(Res.strings.subscriptions, false);
        }

        private void OpenHome()
        {
            // Finishes the whole activity instead of popping, because this fragment is the bottom
            // entry of the activity's back stack.
            Activity.Finish();
        }

        public override void OnBackPressed()
        {
            // With nothing being edited the screen closes at once. Otherwise the user is asked
            // whether to discard the pending changes.
            if (!viewModel.IsEditing)
            {
                OpenHome();
                return;
            }
            ShowDialogOnBackButtonTap();
        }

        internal async void ShowDialogOnBackButtonTap()
        {
            var action = await viewModel.ShowDialogOnBackButtonTap();

            // Only Discard closes the screen. Any other answer leaves the pending changes and the
            // mode as they are.
            if (action == ConfirmationDialogAction.Discard)
            {
                OpenHome();
            }
        }

        internal static SubscribedOrganizationsFragment NewInstance()
        {
            return new SubscribedOrganizationsFragment();
        }

        public SubscribedOrganizationsFragment()
        {
            // The Java class name becomes the tag and back-stack name in MoveToFragment, and the
            // activity finds this fragment by that name to pass back presses and refreshes to it.
            FragmentName = Class.Name;
        }

        private void InitUserInterface()
        {
            scrollView = rootView.FindViewById<ScrollView>(Resource.Id.scrollView);
            var primaryOrgLabelView = rootView.FindViewById<AHTextView>(Resource.Id.connectedOrgLabel);
            var primaryOrgView = rootView.FindViewById<AHTextView>(Resource.Id.connectedOrgText);
            primaryOrgLabelView.Text = Res.strings.connected_org;
            primaryOrgView.Text = OrganizationConnection.Instance.PrimaryOrganization.Name;

            var subscribedOrgsLabel = rootView.FindViewById<AHTextView>(Resource.Id.subscribedOrgsLabel);
            subscribedOrgsLabel.Text = Res.strings.subscribed_orgs;
            subscribedOrgsLabelGroup = rootView.FindViewById<Group>(Resource.Id.subscribedOrgsLabelGroup);
            // The subscribed section shows while editing or when active subscriptions exist.
            // OnSubscriptionRemoved uses the same rule.
            subscribedOrgsLabelGroup.Visibility = viewModel.IsEditing || viewModel.IsActiveSubscriptionAvailable ? ViewStates.Visible : ViewStates.Gone;
            subscribedOrgsListView = rootView.FindViewById<LinearLayout>(Resource.Id.subscribedOrgsListView);
            subscribedOrgsListView.Visibility = viewModel.IsEditing || viewModel.IsActiveSubscriptionAvailable ? ViewStates.Visible : ViewStates.Gone;

            addSubscriptionButton = rootView.FindViewById<AHTextView>(Resource.Id.addSubscriptionButton);
            addSubscriptionButton.Text = Res.strings.add_subscription;
            // The add link is hidden in Edit mode. In the other modes it shows only when nothing
            // is being edited and the view model allows adding.
            if (viewModel.ScreenType == ScreenType.Edit)
            {
                addSubscriptionButton.Visibility = ViewStates.Gone;
            }
            else
            {
                addSubscriptionButton.Visibility = !viewModel.IsEditing && viewModel.ShouldShowAddSubscriptionLink ? ViewStates.Visible : ViewStates.Gone;
            }
            // Handlers are attached to the views inflated in this OnCreateView call, so they are
            // attached once per view.
            addSubscriptionButton.Click += OnAddSubscription;

            saveButton = rootView.FindViewById<AHButton>(Resource.Id.saveButton);
            saveButton.Text = Res.strings.save;
            // The save button is hidden in Default mode and enabled only while editing.
            saveButton.Visibility = viewModel.ScreenType == ScreenType.Default ? ViewStates.Gone : ViewStates.Visible;
            saveButton.Enabled = viewModel.IsEditing;
            saveButton.Click += OnSaveSubscriptions;
        }

        /// <summary>
        /// Replaces the list contents with one read-only row per active subscription, showing the
        /// organization name and duration.
        /// </summary>
        private void UpdateActiveSubscriptionsList()
        {
            // Clearing first lets callers redraw without duplicate rows. In Add mode the editable
            // pending rows are then appended after these rows (see OnSelected).
            subscribedOrgsListView.RemoveAllViews();
            foreach (var subscription in viewModel.Subscriptions!.ActiveSubscriptions)
            {
                var rootView = LayoutInflater.Inflate(Resource.Layout.single_subscription_row, subscribedOrgsListView, false);
                var orgName = rootView.FindViewById<AHTextView>(Resource.Id.orgName);
                var duration = rootView.FindViewById<AHTextView>(Resource.Id.duration);
                orgName.Text = subscription.OrganizationName;
                duration.Text = subscription.Duration;
                // Outside editing, the divider under the last row is hidden. For example, with
                // three subscriptions only the third row's divider is invisible. While editing,
                // every divider stays so that the editable rows appended below are separated.
                if (!viewModel.IsEditing && subscription == viewModel.Subscriptions.ActiveSubscriptions.Last())
                {
                    rootView.FindViewById<View>(Resource.Id.divider).Visibility = ViewStates.Invisible;
                }
                subscribedOrgsListView.AddView(rootView);
            }
        }

        /// <summary>
        /// Appends one editable row per subscription and does not clear the container. Callers that
        /// need a fresh list first call RemoveAllViews or UpdateActiveSubscriptionsList.
        /// </summary>
        private void UpdateAddOrUpdateSubscriptionsList(List<OrgSubscription> subscriptionList)
        {
            // A null list adds nothing. An empty list also adds nothing and posts no scroll.
            if (subscriptionList == null) return;

            foreach (var subscription in subscriptionList)
            {
                var rootView = LayoutInflater.Inflate(Resource.Layout.single_subscription_row_edit, subscribedOrgsListView, false);
                var removeButton = rootView.FindViewById<ImageView>(Resource.Id.removeButton);
                var orgName = rootView.FindViewById<AHTextView>(Resource.Id.orgName);
                var startDateLabel = rootView.FindViewById<AHTextView>(Resource.Id.startDateLabel);
                var startDateText = rootView.FindViewById<AHTextView>(Resource.Id.startDateText);
                var endDateLabel = rootView.FindViewById<AHTextView>(Resource.Id.endDateLabel);
                var optionalLabel = rootView.FindViewById<AHTextView>(Resource.Id.optionalLabel);
                var endDateText = rootView.FindViewById<AHTextView>(Resource.Id.endDateText);
                startDateLabel.Text = Res.strings.start;
                endDateLabel.Text = Res.strings.end;
                optionalLabel.Text = Res.strings.optional;
                orgName.Text = subscription.OrganizationName;
                startDateText.Text = subscription.StartDate;
                // A null or empty end date shows the "none" text, which OpenDatePickerDialog
                // treats like a missing date.
                endDateText.Text = string.IsNullOrEmpty(subscription.EndDate) ? Res.strings.none : subscription.EndDate;

                // Each handler captures its own row's subscription object, so removal and date
                // changes act on that entry. OnSubscriptionRemoved is passed to the view model as
                // the callback that redraws.
                removeButton.Click += async (s, e) =>
                {
                    await viewModel.RemoveSubscriptionsAsync(subscription, OnSubscriptionRemoved);
                };

                startDateText.Click += (sender, e) =>
                {
                    // A new start date is kept only if IsEndDateEqualOrLater accepts it against
                    // the current end date. Otherwise the pick is dropped without a message, and
                    // the text and pending list stay unchanged.
                    OpenDatePickerDialog(dateString: subscription.StartDate, isUpdatingStartDate: true, (newDateString) =>
                    {
                        if (viewModel.IsEndDateEqualOrLater(startDate: newDateString, endDate: subscription.EndDate) == false)
                        {
                            return;
                        }
                        startDateText.Text = newDateString;
                        UpdateTempWorkingSubscriptionList(subscription, isUpdatingStartDate: true, newDateString);
                    });
                };

                endDateText.Click += (sender, e) =>
                {
                    // The start date is passed as the end picker's minimum, so no separate order
                    // check is done here.
                    OpenDatePickerDialog(dateString: subscription.EndDate, isUpdatingStartDate: false, (newDateString) =>
                    {
                        endDateText.Text = newDateString;
                        UpdateTempWorkingSubscriptionList(subscription, isUpdatingStartDate: false, newDateString);
                    }, subscription.StartDate);
                };

                // Hides the bottom divider of the last row only.
                if (subscription == subscriptionList.Last())
                {
                    rootView.FindViewById<View>(Resource.Id.bottomDivider).Visibility = ViewStates.Invisible;
                }
                subscribedOrgsListView.AddView(rootView);

                // Posted so that the scroll runs after the new row is laid out. Scrolling at once
                // would use the old content height.
                scrollView.Post(new global::Java.Lang.Runnable(() =>
                {
                    scrollView.FullScroll(FocusSearchDirection.Down);
                }));
            }
        }

        /// <summary>
        /// Records a date change in the pending list, matched by OrgCode. A missing entry is
        /// created holding only the changed date, and an existing entry has just that date
        /// overwritten. In Edit mode the matching active subscription is also changed and saving
        /// becomes possible.
        /// </summary>
        private void UpdateTempWorkingSubscriptionList(OrgSubscription subscription, bool isUpdatingStartDate, string date)
        {
            var tempSubscription = viewModel.TempWorkingSubscriptionList.FirstOrDefault(s => s.OrgCode.Equals(subscription.OrgCode));
            if (tempSubscription == null)
            {
                tempSubscription = CreateTempSubscription(subscription, isUpdatingStartDate, date);
                viewModel.TempWorkingSubscriptionList.Add(tempSubscription);
            }
            else if (isUpdatingStartDate)
            {
                tempSubscription.StartDate = date;
            }
            else
            {
                tempSubscription.EndDate = date;
            }

            if (viewModel.ScreenType == ScreenType.Edit)
            {
                // Changing the active subscription too means that rows redrawn from
                // ActiveSubscriptions, for example after a removal, show the new date.
                var activeSubscription = viewModel.Subscriptions.ActiveSubscriptions.FirstOrDefault(s => s.OrgCode.Equals(subscription.OrgCode));
                if (isUpdatingStartDate)
                {
                    activeSubscription.StartDate = date;
                }
                else
                {
                    activeSubscription.EndDate = date;
                }
                // Hides the edit item and enables the save button without checking IsEditing.
                UpdateMenuOption(false);
                saveButton.Enabled = true;
            }

        }

        /// <summary>
        /// Copies only OrgCode and OrganizationName plus the one date being changed. The other date
        /// is not set here. For example, changing just the end date gives an entry whose StartDate
        /// is left unset.
        /// </summary>
        private OrgSubscription CreateTempSubscription(OrgSubscription existingSubscription, bool isUpdatingStartDate, string date)
        {
            var subscription = new OrgSubscription();
            subscription.OrgCode = existingSubscription.OrgCode;
            subscription.OrganizationName = existingSubscription.OrganizationName;
            if (isUpdatingStartDate)
            {
                subscription.StartDate = date;
            }
            else
            {
                subscription.EndDate = date;
            }
            return subscription;
        }

        /// <summary>
        /// InvalidateOptionsMenu makes OnPrepareOptionsMenu run again, and that call reads
        /// showEditOption.
        /// </summary>
        private void UpdateMenuOption(bool editOption)
        {
            showEditOption = editOption;
            Activity.InvalidateOptionsMenu();
        }

        /// <summary>
        /// Used after a successful save: hides the edit item and every section, then fetches again.
        /// The mode goes back to Default, and the sections reappear in
        /// OnSubscriptionFetchingCompleted.
        /// </summary>
        private async void RefreshUI()
        {
            UpdateMenuOption(false);
            subscribedOrgsLabelGroup.Visibility = ViewStates.Gone;
            subscribedOrgsListView.Visibility = ViewStates.Gone;
            addSubscriptionButton.Visibility = ViewStates.Gone;
            saveButton.Visibility = ViewStates.Gone;
            await viewModel.GetSubscriptionsAsync();
        }

        /// <summary>
        /// Mutate gives this icon its own drawable state before tinting, so the color filter does
        /// not carry over to other uses of the same drawable resource. SrcAtop recolors the opaque
        /// pixels and keeps the alpha.
        /// </summary>
        private void ChangeMenuColor(IMenuItem? saveMenuItem, Color color)
        {
            var saveIcon = saveMenuItem?.Icon;
            if (saveIcon != null)
            {
                saveIcon.Mutate();
                saveIcon.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(color, BlendModeCompat.SrcAtop));

            }
        }

        /// <summary>
        /// Resets the mode to Default and sets the add link from ShouldShowAddSubscriptionLink.
        /// With no active subscriptions it returns early, leaving the list sections and the edit
        /// item as they were. Otherwise it shows the edit item and the list and draws read-only
        /// rows.
        /// </summary>
        public void OnSubscriptionFetchingCompleted()
        {
            viewModel.ScreenType = ScreenType.Default;

            if (viewModel.ShouldShowAddSubscriptionLink)
            {
                addSubscriptionButton.Visibility = ViewStates.Visible;
            }
            else
            {
                Logger.Info("No additional organizations available for Subscriptions.");
                addSubscriptionButton.Visibility = ViewStates.Gone;
            }

            if (viewModel.IsActiveSubscriptionAvailable == false)
            {
                Logger.Info("There is no active subscription available.");
                return;
            }

            UpdateMenuOption(viewModel.IsActiveSubscriptionAvailable);
            subscribedOrgsLabelGroup.Visibility = ViewStates.Visible;
            subscribedOrgsListView.Visibility = ViewStates.Visible;
            UpdateActiveSubscriptionsList();
        }

        /// <summary>
        /// Pushes the organization selection screen with the available subscriptions onto the
        /// activity's back stack. OnSelected receives the choice.
        /// </summary>
        private void OnAddSubscription(object? sender, EventArgs e)
        {
            var fragment = SelectOrgSubscriptionFragment.NewInstance(viewModel.Subscriptions!.AvailableSubscriptions, OnSelected);
            SubscriptionFragmentContext.MoveToFragment(fragment);
        }

        private void OnSaveSubscriptions(object? sender, EventArgs e)
        {
            OnSave();
        }

        /// <summary>
        /// The chosen subscription goes straight into the pending list, and the list is redrawn as
        /// read-only active rows plus editable rows for every pending entry. Choosing twice
        /// therefore shows both pending organizations.
        /// </summary>
        private void OnSelected(OrgSubscription selectedSubscription)
        {
            viewModel.ScreenType = ScreenType.Add;
            viewModel.TempWorkingSubscriptionList.Add(selectedSubscription);
            addSubscriptionButton.Visibility = ViewStates.Gone;
            UpdateMenuOption(false);
            saveButton.Visibility = ViewStates.Visible;
            saveButton.Enabled = true;
            subscribedOrgsLabelGroup.Visibility = ViewStates.Visible;
            subscribedOrgsListView.Visibility = ViewStates.Visible;
            UpdateActiveSubscriptionsList();
            UpdateAddOrUpdateSubscriptionsList(viewModel.TempWorkingSubscriptionList);
        }

        /// <summary>
        /// Switches the list to editable rows for the active subscriptions. The save button stays
        /// disabled until the view model reports edits.
        /// </summary>
        private void OnEditSubscription()
        {
            viewModel.ScreenType = ScreenType.Edit;
            UpdateMenuOption(false);
            addSubscriptionButton.Visibility = ViewStates.Gone;
            saveButton.Visibility = ViewStates.Visible;
            saveButton.Enabled = viewModel.IsEditing;
            subscribedOrgsLabelGroup.Visibility = ViewStates.Visible;
            subscribedOrgsListView.Visibility = ViewStates.Visible;
            subscribedOrgsListView.RemoveAllViews();
            UpdateAddOrUpdateSubscriptionsList(viewModel.Subscriptions!.ActiveSubscriptions);
        }
        /// <summary>
        /// Both the save menu item and the save button end here. An empty pending list sends
        /// nothing. The list is sent together with the current mode.
        /// </summary>
        private async void OnSave()
        {
            if (viewModel.TempWorkingSubscriptionList.Count <= 0)
            {
                return;
            }

            var isSuccess = await viewModel.AddUpdateOrganizationSubscriptionsAsync(viewModel.TempWorkingSubscriptionList, viewModel.ScreenType);
            // On failure the error is only logged, and the pending list and mode stay as they were
            // so the user can try again.
            if (isSuccess)
            {
                RefreshUI();
            }
            else
            {
                Logger.Error("Error in adding subscription");
            }
        }

        /// <summary>
        /// Recomputes every visibility from the view model after a removal, then redraws. Edit mode
        /// gets editable rows for the active subscriptions. The other modes get only the read-only
        /// rows, because UpdateActiveSubscriptionsList clears the container.
        /// </summary>
        private void OnSubscriptionRemoved()
        {
            if (viewModel.ScreenType == ScreenType.Edit)
            {
                addSubscriptionButton.Visibility = ViewStates.Gone;
                UpdateMenuOption(viewModel.IsEditing);
            }
            else
            {
                addSubscriptionButton.Visibility = !viewModel.IsEditing && viewModel.ShouldShowAddSubscriptionLink ? ViewStates.Visible : ViewStates.Gone;
                UpdateMenuOption(viewModel.IsActiveSubscriptionAvailable);
            }
            saveButton.Visibility = viewModel.ScreenType == ScreenType.Default ? ViewStates.Gone : ViewStates.Visible;
            saveButton.Enabled = viewModel.IsEditing;
            subscribedOrgsLabelGroup.Visibility = viewModel.IsEditing || viewModel.IsActiveSubscriptionAvailable ? ViewStates.Visible : ViewStates.Gone;
            subscribedOrgsListView.Visibility = viewModel.IsEditing || viewModel.IsActiveSubscriptionAvailable ? ViewStates.Visible : ViewStates.Gone;

            if (viewModel.ScreenType == ScreenType.Edit)
            {
                subscribedOrgsListView.RemoveAllViews();
                UpdateAddOrUpdateSubscriptionsList(viewModel.Subscriptions.ActiveSubscriptions);
                return;
            }
            UpdateActiveSubscriptionsList();
        }

        /// <summary>
        /// Opens a date picker on the given date. For an end date that is empty or "none", the
        /// start date passed as minDate is used as the initial date. If the date does not parse, no
        /// dialog opens.
        /// </summary>
        private void OpenDatePickerDialog(string? dateString, bool isUpdatingStartDate, Action<string> onUpdated, string? minDate = null)
        {
            if (isUpdatingStartDate == false)
            {
                if (string.IsNullOrEmpty(dateString) || dateString.Equals(Res.strings.none))
                {
                    dateString = minDate;
                }
            }

            if (DateTime.TryParse(dateString, out var dateTime))
            {
                // In Edit mode the start date of a subscription that the view model says has
                // already started cannot be changed, so no dialog opens.
                if (viewModel.ScreenType == ScreenType.Edit && isUpdatingStartDate && viewModel.IsSubscriptionStarted(dateTime))
                {
                    return;
                }

                // Android's picker months are zero-based, hence Month - 1. The picked date is
                // formatted with ToDateString and passed to onUpdated. Cancelling the dialog calls
                // nothing.
                DatePickerDialog datePickerDialog = new DatePickerDialog(Activity, (o, e) =>
                {
                    var newDateString = e.Date.ToDateString();
                    onUpdated?.Invoke(newDateString);
                },
                dateTime.Year, dateTime.Month - 1, dateTime.Day);

                // The result is multiplied by 1000 because DatePicker.MinDate takes milliseconds.
                // A start date can be no earlier than now. An end date can be no earlier than the
                // later of now and the start date. For example, a start that is already past gives
                // now as the minimum, and a start next week gives that start as the minimum.
                if (isUpdatingStartDate)
                {
                    datePickerDialog.DatePicker.MinDate = DateTimeExtensions.ToUnixTime(DateTime.UtcNow) * 1000;
                }
                else
                {
                    // If the start date does not parse, the end picker gets no minimum.
                    if (DateTime.TryParse(minDate, out var startDateTime))
                    {
                        if (DateTime.UtcNow.CompareTo(startDateTime) > 0)
                        {
                            datePickerDialog.DatePicker.MinDate = DateTimeExtensions.ToUnixTime(DateTime.UtcNow) * 1000;
                        }
                        else
                        {
                            datePickerDialog.DatePicker.MinDate = DateTimeExtensions.ToUnixTime(startDateTime) * 1000;
                        }
                    }
                }

                datePickerDialog.Show();
            }
        }
    }
}
