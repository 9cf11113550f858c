/*
 * Shows the users of one event's organization and lets the list be filtered by status through a
 * spinner. Event details come from the launching Intent, and a view model fetches the user list
 * and the per-status summary. The view model reports back through four callbacks: start loading,
 * stop loading, success and error. On success, the spinner entries are rebuilt, the users list is
 * reloaded sorted by display name, and the offline layout is hidden. Refreshes are started on
 * resume, by pull-to-refresh, after a child screen returns, after a spinner pick and when the
 * network comes back. Each refresh is gated by IsFetchingData, the view model's own refresh flag
 * and connectivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Screens.AO;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.AO;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.AO;
using Google.Android.Material.Snackbar;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.AO
{
    [Activity(Label = "UserStatusActivity", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.UiMode | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
    public class UserStatusActivity : BaseActivity, CustomSpinner.OnSpinnerEventsListener
    {

        #region For Userstatus
        private Toolbar toolbar;
        private AHTextView networkWarning;
        private AHTextView networkStatusText;
        private AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout refreshLayout;
        private AHTextView lastUpdatedTime;
        private CustomSpinner userStatusSpinner;
        /// <summary>
        /// Set on each spinner pick to the spinner position minus 2, so -1 means "All" and 0 or
        /// more indexes the view model's summary list; being static, it is shared by every instance
        /// of this activity.
        /// </summary>
        public static int position;
        private UserStatusAdapter userStatusAdapter;
        public string paEventId;
        public string paEventOrgCode;
        private APIAOUserSummaryViewModel viewModel;
        private RecylerViewSlideSelector sideSelector;
        private UsersListAdapter adapter;
        private LinearLayoutManager LayoutManager;
        private RecyclerView listview;
        private LinearLayout contentContainer;
        private LinearLayout offlineContainer;
        private DividerItemDecoration sideDivider;
        /// <summary>
        /// Request code that OnActivityResult checks before reading the UserName and UserStatus
        /// extras for the confirmation snackbar.
        /// </summary>
        public const int REQUEST_CODE_EDIT_USER_STATUS = 1002;
        public const int REQUEST_CODE_VIEW_USER_STATUS = 1003;
        private AHInfoDialogFragment infoDialog;
        private string paEventIwsId;
        private int paEventOrgId;
        private Snackbar snackbar;
        #endregion
        /// <summary>
        /// Name and status returned by the edit screen; they are kept only to build the snackbar
        /// message.
        /// </summary>
        private string UserName;
        private string UserStatus;
        /// <summary>
        /// Guards SetSideIndexer so the divider decoration is added to the RecyclerView just once,
        /// since each AddItemDecoration call stacks another divider.
        /// </summary>
        private bool addOnce;

        private bool IsRunning { get; set; }
        private bool IsEventEnded { get; set; }
        private List<AOUser> UserList = new List<AOUser>();
        private List<APIEventSummary> StatusList = new List<APIEventSummary>();
        /// <summary>
        /// -1 selects the synthetic "All" entry; any other value indexes
        /// viewModel.eventSummaryModel.eventSummaryList and is passed to RefreshAsync as the
        /// filter.
        /// </summary>
        private int SelectedIndex { get; set; }
        /// <summary>
        /// True only between onSpinnerOpened and the next handled pick, so selection events raised
        /// while the adapter is refilled in code are ignored.
        /// </summary>
        private bool ItemSelected { get; set; }
        /// <summary>
        /// Set just before RefreshAsync and cleared in StopLoading, which the view model calls
        /// back, OnPause calls, and ShowErrorDialog calls; it stops overlapping fetches.
        /// </summary>
        private bool IsFetchingData { get; set; }
        /// <summary>
        /// True while an error dialog from ShowErrorDialog is on screen; it blocks a second dialog
        /// and stops the resume and reconnect refreshes.
        /// </summary>
        private bool IsErrorDialogAvailable { get; set; }
        /// <summary>
        /// Reads the event extras, sets up the views, and builds the view model with this
        /// activity's callbacks. For an ended event the title is the view-only one, pull-to-refresh
        /// is disabled and the last-updated time is hidden. The spinner adapter must be set up
        /// after SelectedIndex is -1, and the list adapter after the view model exists, because it
        /// receives the view model's ErrorHandler.
        /// </summary>
        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_update_userstatus);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            infoDialog = AHInfoDialogFragment.newInstance(false);
            refreshLayout = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.refreshLayout);
            lastUpdatedTime = FindViewById<AHTextView>(Resource.Id.last_updated_time);
            IsEventEnded = Intent.GetBooleanExtra("PaEventEnded", false);
            string paEventTitle = Intent.GetStringExtra("PaEventTitle");
            if (IsEventEnded)
            {
                SetUpActionBarRobo(toolbar, Res.strings.view_users_status, paEventTitle);
                refreshLayout.Enabled = false;
                lastUpdatedTime.Visibility = ViewStates.Gone;
            }
            else
            {
                SetUpActionBarRobo(toolbar, Res.strings.update_users_status, paEventTitle);
                refreshLayout.Enabled = true;
                lastUpdatedTime.Visibility = ViewStates.Visible;
            }

            refreshLayout.SetColorSchemeResources(Resource.Color.textColorPrimary);
            // The pull indicator is cleared at once, and progress is then shown through the view
            // model's start-loading callback; the fetch still returns early if one is already
            // running.
            refreshLayout.Refresh += async (s, e) =>
            {
                if (refreshLayout.Refreshing)
                {
                    refreshLayout.Refreshing = false;
                }
                await GetAOUsersSummaryAsync();
            };
            lastUpdatedTime.Text = string.Format(Res.strings.last_updated_on_prefix, "");
            userStatusSpinner = FindViewById<CustomSpinner>(Resource.Id.userStatusSpinner);
            contentContainer = FindViewById<LinearLayout>(Resource.Id.contentContainer);
            offlineContainer = FindViewById<LinearLayout>(Resource.Id.offlineContainer);
            networkStatusText = FindViewById<AHTextView>(Resource.Id.networkStatusText);
            networkStatusText.Text = Res.strings.no_network_connectivity;
            sideDivider = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
            sideDivider.Drawable = ContextCompat.GetDrawable(this, Resource.Drawable.divider_ao);
            paEventOrgId = Intent.GetIntExtra("PaEventOrgId", 0);
            // The organization id is read before this line because the view model is built with
            // it; the organization code and event ids are read afterwards, as they are only needed
            // when a refresh is requested.
            viewModel = new APIAOUserSummaryViewModel(OrganizationConnection.Instance, paEventOrgId, StartLoadingSpinner, StopLoading, OnSuccessHandler, OnError);
            paEventOrgCode = Intent.GetStringExtra("PaEventOrgCode");
            paEventId = Intent.GetStringExtra("PaEventId");
            paEventIwsId = Intent.GetStringExtra("PaEventOrgIwsId");
            this.Register(viewModel);
            SelectedIndex = -1;
            SetSpinnerAdapter();
            SetUserListAdapter();
        }
        /// <summary>
        /// An account status update failure closes the screen without going through the error
        /// handler; any other error is handled by the view model's ErrorHandler and then the
        /// offline layout replaces the content.
        /// </summary>
        private async void OnError(Error error)
        {
            if (error == Error.IWSAPIAccountStatusUpdateFailed)
            {
                Finish();
                return;
            }
            await viewModel.ErrorHandler.HandleAsync(error);
            DisplayOfflineLayout();
        }

        /// <summary>
        /// Runs after a successful fetch: the spinner entries are rebuilt for the current
        /// SelectedIndex, the users list is refilled, and the content is shown again.
        /// </summary>
        private void OnSuccessHandler()
        {
            UpdateSpinnerAdapter();
            ReloadUsersListData();
            HideOfflineLayout();
        }
        /// <summary>
        /// Loading may be started off the UI thread, so the spinner with the "getting user list"
        /// text is posted to it.
        /// </summary>
        private void StartLoadingSpinner() => RunOnUiThread(() => StartLoadingSpinner(Res.strings.getting_user_list));
        private void StopLoading()
        {
            IsFetchingData = false;
            StopLoadingSpinner();
        }
        /// <summary>
        /// Shows an indefinite snackbar over the content container, stretched to full width and
        /// with centered 15sp text. It stays until DispatchTouchEvent dismisses it.
        /// </summary>
        private void SetSnackbarText(string message)
        {
            snackbar = Snackbar.Make(contentContainer, message, Snackbar.LengthIndefinite);
            var view = snackbar.View;
            view.LayoutParameters.Width = ViewGroup.LayoutParams.MatchParent;
            view.SetBackgroundColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.snackbar_background)));
            view.Alpha = 66F;
            var textView = (TextView)view.FindViewById(Resource.Id.snackbar_text);
            textView.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.row_text_normal_color)));
            textView.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15);
            textView.Gravity = GravityFlags.CenterHorizontal;
            snackbar.Show();
        }
        /// <summary>
        /// A touch that goes down outside the snackbar's hit rectangle dismisses it and drops the
        /// reference. The event is always passed on to the base class, so the touch still reaches
        /// the screen underneath.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
            {
                if (snackbar != null && snackbar.IsShown)
                {
                    global::Android.Graphics.Rect view = new global::Android.Graphics.Rect();
                    snackbar.View.GetHitRect(view);
                    if (!view.Contains((int)ev.GetX(), (int)ev.GetY()))
                    {
                        snackbar.Dismiss();
                        snackbar = null;
                    }
                }
            }
            return base.DispatchTouchEvent(ev);
        }
        /// <summary>
        /// Whatever request returns, the list is refetched with ItemSelected cleared. Only a
        /// successful edit with both extras present also shows "name updated to status".
        /// </summary>
        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            
            ItemSelected = false;
            await GetAOUsersSummaryAsync();
            if (requestCode == REQUEST_CODE_EDIT_USER_STATUS && resultCode == Result.Ok && data != null)
            {
                UserName = data.GetStringExtra("UserName");
                UserStatus = data.GetStringExtra("UserStatus");
                if (!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(UserStatus))
                {
                    SetSnackbarText(UserName + " " + Res.strings.updated_to_ao + " \"" + UserStatus + "\"");
                }
            }
        }
        /// <summary>
        /// When an error dialog is open, the refresh is left to that dialog's dismiss action.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            IsRunning = true;
            if (!IsErrorDialogAvailable)
            {
                ItemSelected = false;
                await GetAOUsersSummaryAsync();
            }
        }
        /// <summary>
        /// Clears IsFetchingData through StopLoading before cancelling, so the next resume is not
        /// blocked by a request that was cut off.
        /// </summary>
        protected override void OnPause()
        {
            IsRunning = false;
            StopLoading();
            CancelRequest();
            base.OnPause();
        }
        protected override void ManageThemeChange()
        {
            OpenHomeScreen(false);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        private void CancelRequest() => viewModel.CancelRequest();
        /// <summary>
        /// Does nothing while a fetch is in progress here or inside the view model. When offline,
        /// it shows the network error dialog and the offline layout instead. After RefreshAsync it
        /// rebuilds the spinner entries, which OnSuccessHandler also does when the view model
        /// reports success.
        /// </summary>
        async Task GetAOUsersSummaryAsync()
        {
            if (IsFetchingData || viewModel.isEventRefreshInProcess)
            {
                return;
            }
            if (CrossConnectivity.Current.IsConnected)
            {
                IsFetchingData = true;
                await viewModel.RefreshAsync(paEventOrgCode, paEventId, SelectedIndex, IsEventEnded, paEventIwsId, paEventOrgId);
                UpdateSpinnerAdapter();
            }
            else
            {
                ShowErrorDialog(Res.errors.cannot_connect_title, Res.errors.cannot_connect_message, true);
                DisplayOfflineLayout();
            }
        }
        /// <summary>
        /// Maps a filter index to its spinner entry: -1 gives a fresh "All" entry, and any other
        /// value must be a valid index into the current summary list.
        /// </summary>
        private APIEventSummary GetEventSummaryItem(int selectedIndex)
        {
            APIEventSummary selectedItem = null;
            if (selectedIndex == -1)
            {
                selectedItem = GetStatusAll();
            }
            else
            {
                selectedItem = viewModel.eventSummaryModel.eventSummaryList[selectedIndex];
            }
            return selectedItem;
        }
        /// <summary>
        /// Shows the error dialog if the current error dialog is not displayed
        /// </summary>
        /// <param name="title"> Error dialog title</param>
        /// <param name="message"> Error dialog message </param>
        /// <param name="isNetworkError"> Determines if the error dialog is a network error</param>
        private void ShowErrorDialog(string title, string message, bool isNetworkError)
        {
            // Only one dialog at a time; later errors are dropped while one is open. StopLoading
            // runs first so the spinner and the fetch flag do not stay set behind the dialog.
            if (IsErrorDialogAvailable)
            {
                return;
            }
            IsErrorDialogAvailable = true;
            StopLoading();
            RunOnUiThread(() =>
            {
                infoDialog = AHInfoDialogFragment.newInstance(false);
                Action onDismiss = () => IsErrorDialogAvailable = false;
                if (isNetworkError)
                {
                    // A network error dialog retries on dismiss if the device is back online. It
                    // calls the view model directly rather than GetAOUsersSummaryAsync, so the
                    // fetch guard is neither checked nor set here.
                    onDismiss = async () =>
                    {
                        IsErrorDialogAvailable = false;
                        if (CrossConnectivity.Current.IsConnected)
                        {
                            await viewModel.RefreshAsync(paEventOrgCode, paEventId, SelectedIndex, IsEventEnded, paEventIwsId, paEventOrgId);
                        }
                    };
                }
                infoDialog.ShowOneButtonDialog(this, title, message, Res.strings.dismiss, onClose: () => onDismiss?.Invoke());
            });
        }
        /// <summary>
        /// A missing user model is replaced with a new empty model, so the adapter is refilled even
        /// before data arrives. The list is sorted by display name, and the side indexer is built
        /// only when real users exist. The last-updated text shows the time of this reload, not a
        /// time reported by the server.
        /// </summary>
        private void ReloadUsersListData()
        {
            APIUserListModel prevEventuserListModel = viewModel.eventUserListModel != null ? viewModel.eventUserListModel : new APIUserListModel();
            contentContainer.Visibility = ViewStates.Visible;
            RunOnUiThread(() =>
            {
                adapter.Mitems = prevEventuserListModel.UserList.OrderBy(o => o.UserProperties.DisplayName).ToList();
                listview.SetAdapter(adapter);
                adapter.NotifyDataSetChanged();
                if (viewModel.eventUserListModel != null && prevEventuserListModel.UserList.Count > 0)
                {
                    SetSideIndexer();
                }
            });
            string lastUpdatedStr = string.Format(Res.strings.last_updated_on_prefix, DateTime.UtcNow.ToLocalizedString());
            RunOnUiThread(() => lastUpdatedTime.Text = lastUpdatedStr);
            StopLoading();
        }
        void SetUserListAdapter()
        {
            listview = FindViewById<RecyclerView>(Resource.Id.listView);
            LayoutManager = new LinearLayoutManager(this);
            listview.SetLayoutManager(LayoutManager);
            // The adapter gets CancelRequest and the shared ErrorHandler along with the event
            // details, so screens it opens can stop this screen's fetch and report errors the same
            // way.
            adapter = new UsersListAdapter(this, paEventOrgCode, paEventId, paEventIwsId, paEventOrgId, IsEventEnded, CancelRequest, viewModel.ErrorHandler);
        }
        /// <summary>
        /// Rebuilds the section index from the adapter's current items and reattaches the side
        /// selector on every reload; only the divider is guarded by addOnce.
        /// </summary>
        void SetSideIndexer()
        {
            adapter.BuildSectionIndexer();
            sideSelector = FindViewById<RecylerViewSlideSelector>(Resource.Id.side_selector);
            sideSelector.Invalidate();
            sideSelector.SetListView(listview);
            if (addOnce)
            {
                return;
            }
            if (!addOnce)
            {
                listview.AddItemDecoration(sideDivider);
                addOnce = true;
            }
        }
        /// <summary>
        /// Goes back, hides the keyboard, and then returns the base result.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            HideKeyboard();
            return base.OnSupportNavigateUp();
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
        /// The spinner reports opening to this activity, which is how ItemSelected gets armed. The
        /// adapter starts on the empty StatusList and is refilled by UpdateData.
        /// </summary>
        void SetSpinnerAdapter()
        {
            userStatusSpinner.SetSpinnerEventsListener(this);
            userStatusAdapter = new UserStatusAdapter(this, Resource.Layout.view_status_adapter_row, Resource.Id.title, StatusList);
            userStatusSpinner.Adapter = userStatusAdapter;
            userStatusSpinner.ItemSelected += OnItemSelected;
        }
        /// <summary>
        /// Spinner rows are: 0 = the current selection repeated, 1 = "All", then one row per
        /// status. For example, a pick at row 3 gives position 1, so the second status in the
        /// summary list is used. Picking row 0 gives -2 and is ignored. The selected entry is
        /// captured before the refetch so it can be placed first in the rebuilt list.
        /// </summary>
        async void OnItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (!ItemSelected)
            {
                return;
            }
            if (e.View != null)
            {
                position = e.Position - 2;
                if (position < -1)
                {
                    return;
                }
                SelectedIndex = position;
                APIEventSummary selectedItem = GetEventSummaryItem(position);
                CancelRequest();
                ItemSelected = false;
                await GetAOUsersSummaryAsync();
                StatusList.Clear();
                StatusList = UpdateList(viewModel.eventSummaryModel.eventSummaryList, selectedItem);
                UpdateData();
            }
        }

        /// <summary>
        /// Example: with summary list [A, B, C] and SelectedIndex 1, StatusList becomes [B, All, A,
        /// B, C]. Nothing happens until the view model has a summary model.
        /// </summary>
        private void UpdateSpinnerAdapter()
        {
            if (viewModel.eventSummaryModel == null)
            {
                return;
            }
            StatusList.Clear();
            if (SelectedIndex == -1)
            {
                StatusList = UpdateList(viewModel.eventSummaryModel.eventSummaryList, GetStatusAll());
            }
            else
            {
                StatusList = UpdateList(viewModel.eventSummaryModel.eventSummaryList, viewModel.eventSummaryModel.eventSummaryList[SelectedIndex]);
            }
            UpdateData();
        }
        /// <summary>
        /// The spinner sees new entries only through this Clear/AddAll copy of StatusList, posted
        /// to the UI thread.
        /// </summary>
        private void UpdateData()
        {
            RunOnUiThread(() =>
           {
               userStatusAdapter.Clear();
               userStatusAdapter.AddAll(StatusList);
               userStatusAdapter.NotifyDataSetChanged();
               userStatusSpinner.RefreshDrawableState();
           });
        }

        /// <summary>
        /// Builds a new synthetic entry each time, with the total user count. Its upper-cased
        /// CommonName is how UpdateList recognizes "All".
        /// </summary>
        APIEventSummary GetStatusAll()
        {
            return new APIEventSummary() { CommonName = Res.strings.all.ToUpper(), StatusDescription = Res.strings.all, UsersCount = viewModel.eventSummaryModel.UsersCount };
        }
        /// <summary>
        /// Updates selected item status to top of the Spinner List
        /// </summary>
        private List<APIEventSummary> UpdateList(List<APIEventSummary> eventSummaryModel, APIEventSummary selectedValue)
        {
            List<APIEventSummary> userStatusList = new List<APIEventSummary>();
            // The "All" check compares upper-cased names, while the lookup of other entries uses
            // an exact CommonName match.
            if (selectedValue.CommonName.ToUpper().Equals(Res.strings.all.ToUpper()))
            {
                userStatusList.Add(GetStatusAll());
            }
            else
            {
                // Find returns null when the selected CommonName is no longer in the refreshed
                // list, and in that case "All" becomes the first entry.
                APIEventSummary item = eventSummaryModel.Find(u => u.CommonName.Equals(selectedValue.CommonName));
                userStatusList.Add(item ?? GetStatusAll());
            }
            // Row 1 is always "All", even when row 0 is also "All"; OnItemSelected's minus-2
            // offset relies on this layout.
            userStatusList.Add(GetStatusAll());
            for (int i = 0; i < eventSummaryModel.Count; i++)
            {
                userStatusList.Add(eventSummaryModel[i]);
            }
            return userStatusList.ToList();
        }     

        /// <summary>
        /// After the base handler updates the network warning, the list is refetched once the
        /// network is OK, no error dialog is open (IsErrorDialogAvailable false), and the session
        /// has not expired.
        /// </summary>
        protected override async void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
            bool isErrorDialogDisplayed = !IsErrorDialogAvailable;
            if (isConnected == NetworkState.NetworkOK && isErrorDialogDisplayed && !viewModel.SessionExpiredMessage)
            {
                ItemSelected = false;
                await GetAOUsersSummaryAsync();
            }
        }
        /// <summary>
        /// Arms ItemSelected so that the next selection event is treated as a user pick.
        /// </summary>
        public void onSpinnerOpened()
        {
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            ItemSelected = true;
        }

        public void onSpinnerClosed() { }

        /// <summary>
        /// Both layout switches post to the UI thread because the view model callbacks that call
        /// them may run elsewhere.
        /// </summary>
        private void DisplayOfflineLayout() => RunOnUiThread(() =>
                                            {
                                                contentContainer.Visibility = ViewStates.Gone;
                                                offlineContainer.Visibility = ViewStates.Visible;
                                            });
        private void HideOfflineLayout() => RunOnUiThread(() =>
                                            {
                                                contentContainer.Visibility = ViewStates.Visible;
                                                offlineContainer.Visibility = ViewStates.Gone;
                                            });     
        /// <summary>
        /// Each row shows "description (count)". In the drop-down, row 0, the current selection,
        /// gets a highlight background, and status rows from row 2 on are indented 50dp so they sit
        /// under "All".
        /// </summary>
        internal class UserStatusAdapter : ArrayAdapter<APIEventSummary>
        {
            private readonly Context context;
            int leftPadding = 50;
            int padding = 12;
            int mediumPadding = 15;

            public UserStatusAdapter(Activity context, int resouceId, int textviewId, List<APIEventSummary> list)
               : base(context, resouceId, textviewId, list)
            {
                this.context = context;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return CustomView(position, convertView, parent, false);
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                View view = CustomView(position, convertView, parent, true);
                if (position == 0)
                {
                    view.SetBackgroundResource(Resource.Drawable.spinner_selected_item_bg_ao);
                }
                return view;
            }

            /// <summary>
            /// A new row is inflated on every call and convertView is not reused. All paddings are
            /// given in dp and converted to pixels. The closed spinner and drop-down row 0 use
            /// 15/12/30/12 dp, row 1 uses 15/12/15/12 dp, and later rows use 50/12/15/12 dp.
            /// </summary>
            public View CustomView(int position, View convertView, ViewGroup parent, bool isDropDownView)
            {
                LayoutInflater inflater = (LayoutInflater)context.GetSystemService("layout_inflater");
                convertView = inflater.Inflate(Resource.Layout.view_status_adapter_row, parent, false);

                AHTextView title = convertView.FindViewById<AHTextView>(Resource.Id.title);
                string text = "";
                APIEventSummary selectedItem = GetItem(position);
                text = selectedItem.StatusDescription + " (" + selectedItem.UsersCount.ToString() + ")";
                
                if (!string.IsNullOrEmpty(text))
                {
                    title.Text = text;
                }
                if (isDropDownView)
                {
                    if (position != 1 && position != 0)
                    {
                        title.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding), (int)UtilsHelper.ConvertDpToPixel(Context, mediumPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding));
                    }
                    else if (position == 0)
                    {
                        title.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, mediumPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding), (int)UtilsHelper.ConvertDpToPixel(Context, 30f), (int)UtilsHelper.ConvertDpToPixel(Context, padding));
                    }
                    else
                    {
                        title.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, mediumPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding), (int)UtilsHelper.ConvertDpToPixel(Context, mediumPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding));
                    }
                }
                else
                {
                    title.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, mediumPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding), (int)UtilsHelper.ConvertDpToPixel(Context, 30f), (int)UtilsHelper.ConvertDpToPixel(Context, padding));
                }
                return convertView;
            }
        }

    }
}
