/*
 * Runs the compose-report screen: the user types a message, attaches photos and videos shown in a
 * grid, and sets a location on a map, with two tabs that swap using slide animations. Location
 * comes from the view model, which calls UpdateMapLocation. Permission checks run on resume and on
 * window focus until a location becomes static, either restored from saved state or picked in
 * ReportMapActivity. Picked media arrive through OnActivityResult and AddMedia into the grid.
 * Processing progress is bound to a token source that is renewed in OnResume and cancelled in
 * OnPause. Media and location are saved as JSON in the instance bundle and replayed when the
 * activity is created again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Media;
using GarvaRel.Core.Android.Source.Screens.Map;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.MapModel;
using GarvaRel.Source.Utils;
using Xamarin.Essentials;
using AHEditText = GarvaRel.Core.Android.Source.Views.AHEditText;
using Logger = GarvaRel.Shared.Logger;
using LoggerParams = GarvaRel.Shared.LoggerParams;
using MapHelper = GarvaRel.Core.Android.Source.Utils.MapHelper;
using Settings = GarvaRel.Shared.Utils.Settings;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source.Screens.ComposeReport
{
    /// <summary>
    /// Declaring orientation changes lets the activity handle rotation itself rather than being
    /// recreated, and StateVisible opens the soft keyboard on entry.
    /// </summary>
    [Activity(MainLauncher = false, ConfigurationChanges = ConfigChanges.Orientation, WindowSoftInputMode = SoftInput.StateVisible)]
    public class ComposeReportActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra key read in ManageOnCreate to get the event category passed to the view
        /// model.
        /// </summary>
        public const string ExtraEventCategory = "ExtraEventCategort";
        public const string ImageUrl = "imageUrl";
        public const string MediaType = "mediaType";
        public const string PictureUri = "pictureUri";
        /// <summary>
        /// Bundle key for the JSON media list, written in OnSaveInstanceState and read in
        /// OnRestoreData.
        /// </summary>
        public const string MediaInfoKey = "report_media_info_key";
        /// <summary>
        /// Bundle key for the JSON location, written in OnSaveInstanceState and read in
        /// OnRestoreData.
        /// </summary>
        public const string LocationKey = "report_location_key";

        /// <summary>
        /// Visible tab; the default value Media matches InitializeViews selecting the media tab at
        /// start.
        /// </summary>
        private enum Page
        {
            Media,
            Map
        }

        /// <summary>
        /// Token for media progress observers. It is not readonly because OnResume replaces it
        /// after OnPause has cancelled the previous one.
        /// </summary>
        CancellationTokenSource uiUpdatesTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Passed to every media processing task in AddMedia; ManageOnDestroy cancels it only if
        /// the report was not sent.
        /// </summary>
        readonly CancellationTokenSource cancelSendTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Reused dialog instance for the custom location-permission screen.
        /// </summary>
        AHInfoDialogFragment TwoButtonDialog = AHInfoDialogFragment.newInstance(true);
        AHEditText messageEditText;
        AHTextView mediaCountTextView;
        AHTextView searchingLocationText;
        AHTextView networkWarning;
        AHTextView maxMediaText;
        AHTextView tapText;
        AHTextView locationButtonText;
        AHTextView mediaButtonText;
        AHButton openMediaButton;
        ImageButton mediaButton;
        ImageButton locationButton;
        MediaGridView mediaGridView;
        View mediaContainer;
        View locationContainer;
        View selectorImage;
        View locationButtonContainer;
        ComposeReportViewModel viewModel;
        Animation slideInRight;
        Animation slideInLeft;
        Animation slideOutRight;
        Animation slideOutLeft;
        AHMapView mapView;
        Page currentPage;
        MediaLauncher launcher;
        IMenuItem sendButton;
        Toolbar toolbar;
        /// <summary>
        /// Last known location. It is set by OnRestoreData or UpdateMapLocation, and a non-null
        /// value at creation is reused as a static location instead of searching again.
        /// </summary>
        LocationPod locationPod;
        /// <summary>
        /// Media restored from the bundle, replayed into the grid by UpdateMediaView.
        /// </summary>
        List<ComposeReportMediaInfo> composeReportMediaList;
        /// <summary>
        /// Guards FirstFocuse so the focus and keyboard setup happens only once, although the
        /// layout event fires repeatedly.
        /// </summary>
        bool FirstInit = false;
        MarshmallowPermission.PermissionStatus showLocationStatus;
        private bool isAppLevelLocationPermission = false;
        private bool isDeviceLevelLocationPermission = false;
        /// <summary>
        /// Once true, OnResume and OnWindowFocusChanged stop calling CheckLocationStatusAsync, so a
        /// chosen or restored location is not replaced.
        /// </summary>
        private bool isStaticMapLocation = false;
        /// <summary>
        /// The order matters: OnRestoreData must fill locationPod and composeReportMediaList before
        /// the start check and UpdateMediaView, and views must be found before mapView.OnCreate and
        /// the media replay use them.
        /// </summary>
        protected override void ManageOnCreate(Bundle bundle)
        {
            var eventCategory = Intent.GetStringExtra(ExtraEventCategory);
            // On SDK levels above 29 the view model gets the organization's report map location
            // timeout; on 29 and below it gets TimeSpan.Zero.
            TimeSpan timeout = (int)Build.VERSION.SdkInt > 29 ? OrganizationConnection.Instance.PrimaryOrganization.ReportMapLocationTimeout : TimeSpan.Zero;
            viewModel = new ComposeReportViewModel(eventCategory, OrganizationConnection.Instance, this.UpdateMapLocation, timeout);
            this.Register(viewModel);
            launcher = new MediaLauncher(this);
            SetContentView(Resource.Layout.activity_compose_report);
            OnRestoreData(bundle);

            InitializeViews();
            InitializeStrings();
            mapView.OnCreate(bundle);
            mapView.OpenMapOnMarker = OpenMapActivity;
            mediaGridView.OnMediaCountChanged = OnCountChanged;
            messageEditText.Text = viewModel.Message;
            messageEditText.AddTextChangedListener(new AHTextWatcher(2000, viewModel.ErrorHandler));
            InitializeAnimations();
            InitializeButtonsClick();

            // Location search starts only on a fresh screen; a restored location is applied later
            // through SetStaticLocation in CheckLocationStatusAsync.
            if (locationPod == null)
            {
                viewModel.Start();
            }
            UpdateMediaView();
            // GlobalLayout fires on every layout pass, so FirstFocuse protects itself with
            // FirstInit.
            mediaCountTextView.ViewTreeObserver.GlobalLayout += FirstFocuse;
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, viewModel.Title, true, false);
        }
        /// <summary>
        /// Replays each restored item through AddMedia with request code 0 and no intent, which
        /// takes its saved-info branch. Each call is awaited, so items are added in saved order.
        /// </summary>
        async void UpdateMediaView()
        {
            if (composeReportMediaList != null && composeReportMediaList.Count > 0)
            {

                foreach (var mediaInfo in composeReportMediaList)
                {
                    await AddMedia(0, global::Android.App.Result.Ok, null, mediaInfo);
                }
            }
        }

        /// <summary>
        /// The media JSON is written only when the grid holds media. The location is always
        /// written, and a null locationPod serializes to the text "null", which OnRestoreData turns
        /// back into null.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            if (mediaGridView.MediaAdapter != null && mediaGridView.MediaAdapter.MediaCount > 0)
            {
                var reportMediaList = mediaGridView.MediaAdapter.MediaList;
                // This local list shadows the field of the same name; only the local is
                // serialized.
                var composeReportMediaList = new List<ComposeReportMediaInfo>();
                foreach (var reportMedia in reportMediaList)
                {
                    ComposeReportMediaInfo composeReportMedia = new ComposeReportMediaInfo();
                    composeReportMedia.WriteData(reportMedia);
                    composeReportMediaList.Add(composeReportMedia);
                }
                string mediaJsonText = Newtonsoft.Json.JsonConvert.SerializeObject(composeReportMediaList);
                outState.PutString(MediaInfoKey, mediaJsonText);
            }

            String locationJsonText = Newtonsoft.Json.JsonConvert.SerializeObject(this.locationPod);
            outState.PutString(LocationKey, locationJsonText);
        }

        /// <summary>
        /// A null bundle on a fresh start leaves locationPod and composeReportMediaList null.
        /// </summary>
        void OnRestoreData(Bundle bundle)
        {
            if (bundle != null)
            {
                var locationJsonText = bundle.GetString(LocationKey);
                if (!string.IsNullOrEmpty(locationJsonText))
                {
                    locationPod = Newtonsoft.Json.JsonConvert.DeserializeObject<LocationPod>(locationJsonText);
                }

                var mediaJsonText = bundle.GetString(MediaInfoKey);
                if (!string.IsNullOrEmpty(mediaJsonText))
                {
                    composeReportMediaList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ComposeReportMediaInfo>>(mediaJsonText);
                }
            }
        }
        void SelectMediaTab()
        {
            IsMediaSelected(true);
        }

        void SelectLocationTab()
        {
            IsMediaSelected(false);
        }

        /// <summary>
        /// Selects either the media or the location tab widgets; the count label follows the media
        /// tab only.
        /// </summary>
        void IsMediaSelected(bool isSelected)
        {
            mediaButtonText.Selected = isSelected;
            mediaButton.Selected = isSelected;
            mediaCountTextView.Selected = isSelected;
            locationButtonText.Selected = !isSelected;
            locationButton.Selected = !isSelected;
        }

        /// <summary>
        /// Skips passes where no view has focus yet. On the first focused pass it focuses the
        /// message box, shows the keyboard and puts the cursor after the existing text.
        /// </summary>
        void FirstFocuse(object sender, EventArgs e)
        {
            if (CurrentFocus == null || FirstInit) { return; }
            FirstInit = true;

            messageEditText.RequestFocus();
            UtilsHelper.ShowKeyboard(this, messageEditText);
            messageEditText.SetSelection(viewModel.Message.Length);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Only the send item triggers OnSendReport, but the keyboard is hidden for any item.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.sendButton)
            {
                OnSendReport();
            }
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.activity_report_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Caches the first menu item as the send button, which relies on the menu resource
            // listing it first.
            sendButton = menu.GetItem(0);
            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// The view model callback may arrive off the UI thread, so work is marshalled with
        /// RunOnUiThread. It stores the location, draws and centres the marker, then
        /// reverse-geocodes it and shows the place name, or the unknown-location text when the name
        /// is empty. Exceptions are only logged.
        /// </summary>
        private void UpdateMapLocation(LocationPod location)
        {
            RunOnUiThread(async () =>
            {
                try
                {
                    locationPod = location;
                    this.mapView.DrawMarker(location);
                    this.mapView.SetCameraOnMarker();
                    var locationName = await MapHelper.ReverseGeocode(this, new AHLatLng(location));
                    searchingLocationText.SetTextColor(new global::Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.bleConnectedTextColor)));
                    searchingLocationText.Text = String.IsNullOrEmpty(locationName) ? Res.strings.location_unknown : locationName;
                    if (location == null)
                    {
                        searchingLocationText.Text = Res.strings.location_unknown;
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(LoggerParams.Create("Failed to set compose report map location").WithExcpetion(e));
                }
            });
        }

        /// <summary>
        /// Sets the two permission flags. The device flag is only refreshed when the app permission
        /// is granted; otherwise it keeps its previous value.
        /// </summary>
        async Task CheckLocationPermissions()
        {
            if (await CheckLocationPermissionAsync(MarshmallowPermission.Permission.Location))
            {
                isAppLevelLocationPermission = true;
                Logger.Verbose("As App Permissions enabled check device location ON/OFF ?");
                var geoService = (new GeolocatorWrapper());
                if (!geoService.IsGeolocationEnabled)
                {
                    isDeviceLevelLocationPermission = false;
                }
                else
                {
                    isDeviceLevelLocationPermission = true;
                }
            }
            else
            {
                isAppLevelLocationPermission = false;
            }
        }

        /// <summary>
        /// Click target of the location status text: a missing app permission opens app details
        /// settings, otherwise device location being off opens device location settings. With both
        /// granted it does nothing.
        /// </summary>
        public void GoToSettings()
        {
            if (!isAppLevelLocationPermission)
            {
                GoToAppDetailsSettings();
            }
            else
            {
                if (!isDeviceLevelLocationPermission)
                {
                    GoToDeviceLocationSettings();
                }
            }
        }


        /// <summary>
        /// Registers UpdateMapLocation as the result callback before starting the view model
        /// search.
        /// </summary>
        public void UpdateLocation()
        {
            viewModel.RequestLocation(this.UpdateMapLocation);
            viewModel.Start();
        }

        /// <summary>
        /// Called on every resume and window focus gain until the location is static. With both
        /// permissions and no location it starts a search and shows the acquiring text. With a
        /// stored location it pins that location. Without permission it shows the turn-location-on
        /// text in the accent colour.
        /// </summary>
        public async Task CheckLocationStatusAsync()
        {
            await CheckLocationPermissions();

            if (isAppLevelLocationPermission && isDeviceLevelLocationPermission)
            {
                if (locationPod == null)
                {
                    UpdateLocation();

                    searchingLocationText.Text = Res.strings.acquiring_location;
                    searchingLocationText.SetTextColor(new global::Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.bleConnectedTextColor)));
                }
                else
                {
                    // Reusing a stored location marks it static, so later resume and focus events
                    // do not trigger another search.
                    viewModel.SetStaticLocation(locationPod);
                    isStaticMapLocation = true;
                }

            }
            else
            {
                searchingLocationText.Text = Res.strings.turn_location_on;
                searchingLocationText.SetTextColor(new global::Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.colorAccent)));
            }
        }

        void OnOpenMedia()
        {
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            // Media can be added only when the "Photo" policy is enabled; otherwise a short toast
            // is shown.
            if (DiContainer.Default.Resolve<IPolicyManager>().isPolicyEnabled(this, "Photo"))
            {
                OpenMedia();
            }
            else
            {
                Toast.MakeText(this, Res.strings.policy_disabled, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Clears focus from the message box, then offers a two-button dialog whose callbacks start
        /// the launcher's photo or video flow; results return through OnActivityResult.
        /// </summary>
        void OpenMedia()
        {
            messageEditText.ClearFocus();

            AHInfoDialogFragment.newInstance(true).ShowTwoButtonDialog(this, Res.strings.add_photo_video, "",
                Res.strings.video, Res.strings.photo, launcher.OpenAddPhoto, true, launcher.OpenAddVideo);
        }

        /// <summary>
        /// Copies every grid item and the current message into the view model before sending, so
        /// media added after the last send are included.
        /// </summary>
        void OnSendReport()
        {
            foreach (var m in mediaGridView.MediaAdapter.MediaList)
            {
                viewModel.AddMediaInfo(m);
            }
            viewModel.Message = messageEditText.Text;
            viewModel.SendReport();
        }

        /// <summary>
        /// Requires the "Map" policy, ignores taps while the map tab is already shown, then runs
        /// the permission flow that decides how the map is opened.
        /// </summary>
        public async void OnShowMapPage()
        {
            if (!DiContainer.Default.Resolve<IPolicyManager>().isPolicyEnabled(this, "Map"))
            {
                Toast.MakeText(this, Res.strings.policy_disabled, ToastLength.Short).Show();
                return;
            }
            UtilsHelper.HideKeyboard(this, this.CurrentFocus);
            if (currentPage == Page.Map)
            {
                return;
            }

            await ShowLocationPermissions();
        }

        /// <summary>
        /// Shows the view model's location-disabled dialog only when the flag is set, then clears
        /// the flag so the dialog is not repeated. Then it moves the selector, marks the tab and
        /// slides the map page in.
        /// </summary>
        public async void ShowMap()
        {
            if (Settings.Instance.canShowDevicePopUpReportMapTab)
            {
                await viewModel.LocationDisabledSettingsDialog();
                Settings.Instance.canShowDevicePopUpReportMapTab = false;
            }
            currentPage = Page.Map;
            RepositionSelector(locationButtonContainer);
            SelectLocationTab();
            SwapPage(locationContainer, mediaContainer, locationButton, mediaButton, true);

        }

        /// <summary>
        /// A granted permission opens the map with the device-location prompt enabled. If a custom
        /// dialog is due, it is shown once and the map is opened from its callbacks; on later taps
        /// the map opens directly. Any other status opens the map without the device prompt.
        /// </summary>
        private async Task ShowLocationPermissions()
        {
            showLocationStatus = await GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Location, MarshmallowPermission.Permission.Location);
            if (showLocationStatus.Equals(MarshmallowPermission.PermissionStatus.Granted))
            {
                Logger.Verbose("OpenLocationTab : App permissions enabled : show Device Level Location pop up");
                Settings.Instance.canShowDevicePopUpReportMapTab = true;
                ShowMap();
            }
            else if (ShouldShowCustomDialog(MarshmallowPermission.Permission.Location))
            {
                if (!Settings.Instance.isShownOsNeverAskAgainPopUpReportMapTab)
                {
                    OpenBlackBerryCustomScreen();
                    Settings.Instance.isShownOsNeverAskAgainPopUpReportMapTab = true;
                    Logger.Verbose("OpenLocationTab : As User Selected NeverAskAain Show BBCustomScreen_NeverAskAgain once ");
                }
                else
                {
                    Settings.Instance.canShowDevicePopUpReportMapTab = false;
                    ShowMap();
                }
            }
            else
            {
                Settings.Instance.canShowDevicePopUpReportMapTab = false;
                ShowMap();
            }

        }

        /// <summary>
        /// The two dialog callbacks either open app details settings or record the prompt as shown
        /// and open the map tab.
        /// </summary>
        public void OpenBlackBerryCustomScreen()
        {
            Logger.Verbose("OpenLocationTab : Open BlackBerryCustomScreen");
            TwoButtonDialog.ShowTwoButtonDialog(this, Res.errors.location_services_disabled_title, Res.strings.location_permission_report_locationTab_app_level, Res.strings.dismiss, Res.strings.settings, GoToAppSettings, DirectlyOpenDetailsScreen);
        }

        public void GoToAppSettings()
        {
            Logger.Verbose("OpenLocationTab : User selected dismiss in NeverAskAgain Pop Up Dialog: OpenDetailsScreen ");
            GoToAppDetailsSettings();
        }

        /// <summary>
        /// Records that the prompt has been shown, disables the device prompt and opens the map tab
        /// directly.
        /// </summary>
        public void DirectlyOpenDetailsScreen()
        {
            Logger.Verbose("OpenLocationTab : User selected dismiss in NeverAskAgain Pop Up Dialog: OpenDetailsScreen ");

            Settings.Instance.canShowDevicePopUpReportMapTab = false;
            Settings.Instance.isShownOsNeverAskAgainPopUpReportMapTab = true;

            ShowMap();
        }

        /// <summary>
        /// Ignores taps while already on the media tab; sliding with slideLeft false mirrors the
        /// map transition.
        /// </summary>
        public void OnShowMediaPage()
        {
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            if (currentPage == Page.Media)
            {
                return;
            }
            currentPage = Page.Media;
            RepositionSelector(mediaButton);
            SelectMediaTab();
            SwapPage(mediaContainer, locationContainer, mediaButton, locationButton, false);
        }

        /// <summary>
        /// Request code 21 is matched in OnActivityResult to read the picked position back.
        /// </summary>
        public void OpenMapActivity(LatLng center, LatLng position)
        {
            var intent = new Intent(this, typeof(ReportMapActivity));
            intent.PutExtra("MapCenter", center);
            intent.PutExtra("UserLocation", position);
            StartActivityForResult(intent, 21);
        }

        /// <summary>
        /// A new token source is needed because OnPause cancelled the last one. Gallery videos that
        /// are still processing are resubscribed so their progress shows again, and then the
        /// location check runs unless the location is static.
        /// </summary>
        protected override async void OnResume()
        {
            uiUpdatesTokenSource = new CancellationTokenSource();
            if (mediaGridView.MediaAdapter.MediaCount > 0)
            {
                mediaGridView.MediaAdapter.MediaList.Where(m => m.Type == GarvaRel.Shared.Model.MediaType.Video && m.Source == MediaSource.Gallery && m.ProcessingTask != null).ToList().ForEach(m =>
                {
                    m.ProcessingTask.Subscribe(new MediaProcessingProgressObserver(m.FileName), uiUpdatesTokenSource.Token);
                });
            }

            base.OnResume();
            mapView.OnResume();

            if (!isStaticMapLocation)
            {
                await CheckLocationStatusAsync();
            }
        }

        /// <summary>
        /// Cancelling stops progress observers from touching the UI while the activity is not
        /// visible.
        /// </summary>
        protected override void OnPause()
        {
            uiUpdatesTokenSource.Cancel();
            mapView.OnPause();
            base.OnPause();
        }

        /// <summary>
        /// Unsent media processing is cancelled. After a successful send the tasks are left
        /// running.
        /// </summary>
        protected override void ManageOnDestroy()
        {
            if (!viewModel.ReportSent)
            {
                cancelSendTokenSource.Cancel();
            }
            viewModel.OnDestroy();
            mapView.OnDestroy();
        }

        public override void OnLowMemory()
        {
            mapView.OnLowMemory();
            base.OnLowMemory();
        }

        /// <summary>
        /// Assigned to viewModel.CompleteAction, so the view model closes the screen with an Ok
        /// result.
        /// </summary>
        void CloseActivity()
        {
            SetResult(global::Android.App.Result.Ok);
            Finish();
        }

        /// <summary>
        /// Runs on the UI thread. For example, a count of 3 shows "(3)" with the add button
        /// enabled. A count of 0 hides the label, and a count of 5 disables the add button.
        /// </summary>
        public void OnCountChanged(int count)
        {
            RunOnUiThread(() =>
            {
                mediaCountTextView.Text = "(" + count + ")";
                mediaCountTextView.Visibility = ViewStates.Visible;
                switch (count)
                {
                    case 0:
                        openMediaButton.Enabled = true;
                        mediaCountTextView.Visibility = ViewStates.Invisible;
                        break;
                    case 5:
                        openMediaButton.Enabled = false;
                        break;
                    default:
                        openMediaButton.Enabled = true;
                        break;
                }
            });
        }

        /// <summary>
        /// Any result that is not Ok is ignored, and any exception goes to the view model's error
        /// handler.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, global::Android.App.Result resultCode, Intent data)
        {
            try
            {
                if (resultCode != global::Android.App.Result.Ok) { return; }
                if (requestCode == 21)
                {
                    // A picked position is wrapped in a local LocationPod for SetStaticLocation,
                    // and isStaticMapLocation then blocks later automatic location checks; a null
                    // extra is ignored.
                    var latlng = (LatLng)data.GetParcelableExtra("UserLocation");
                    if (latlng != null)
                    {
                        var position = new AHLatLng(latlng.Latitude, latlng.Longitude);
                        LocationPod locationPod = new LocationPod(position);
                        viewModel.SetStaticLocation(locationPod);
                        isStaticMapLocation = true;
                        return;
                    }
                    return;
                }

                // This request is treated as a video. A duration of 0 or less reports
                // NotValidImage. A non-viable duration opens VideoCropActivity with code 1004. A
                // viable one, for example 12000 ms, gets StartTimeMs 0 and EndTimeMs 12000 before
                // AddMedia.
                if (requestCode == REQUEST_LOGIN_SUCCESS)
                {
                    var duration = MediaUtils.VideoDurationInMs(this, data.Data);
                    if (duration > 0)
                    {
                        if (!MediaUtils.IsDurationViable(this, data.Data))
                        {
                            var intent = new Intent(this, typeof(VideoCropActivity));
                            intent.SetDataAndType(data.Data, data.Type);
                            StartActivityForResult(intent, 1004);
                        }
                        else
                        {
                            data.PutExtra("StartTimeMs", 0);
                            data.PutExtra("EndTimeMs", MediaUtils.VideoDurationInMs(this, data.Data));
                            await AddMedia(requestCode, resultCode, data);
                        }
                    }
                    else
                    {
                        await viewModel.ErrorHandler.HandleAsync(Error.NotValidImage);
                    }
                    return;
                }

                // All other request codes, including crop results with 1004, go straight to
                // AddMedia.
                await AddMedia(requestCode, resultCode, data);
            }
            catch (Exception e)
            {
                await viewModel.ErrorHandler.HandleAsync(e);
            }
        }

        /// <summary>
        /// Builds a ReportMediaInfo either from a launcher result, where it also saves a local
        /// thumbnail, or from saved info. It then adds it to the grid, starts processing under
        /// cancelSendTokenSource and subscribes progress under the current UI token.
        /// GarvaRelException is handed to the error handler as is; any other failure becomes
        /// Error.NotValidImage.
        /// </summary>
        async Task AddMedia(int requestCode, global::Android.App.Result resultCode, Intent data, ComposeReportMediaInfo info = null)
        {
            try
            {

                ReportMediaInfo mediaInfo;
                if (info == null)
                {
                    mediaInfo = await launcher.OnActivityResult(requestCode, data, viewModel.Organization);
                    var thumbnailPath = await MediaUtils.SaveThumbnailUrlLocally(mediaInfo.Path, mediaInfo.Type);
                    mediaInfo.ThumbnailPath = thumbnailPath;
                }
                else
                {
                    // Rebuilds the item from saved fields, with the MIME type recomputed from the
                    // original path as the last argument.
                    mediaInfo = new ReportMediaInfo(info.Source, info.MimeType, info.OriginalPath, MediaUtils.GetMimeType(info.OriginalPath));
                    mediaInfo.ProcessingInfo = info.ProcessingInfo;
                    mediaInfo.GDPath = info.GDPath;
                    mediaInfo.ThumbnailPath = info.ThumbnailPath;
                }
                await mediaGridView.AddImage(mediaInfo);
                await mediaInfo.InitMediaTask(cancelSendTokenSource.Token);
                mediaInfo.ProcessingTask.Subscribe(new MediaProcessingProgressObserver(mediaInfo.FileName), uiUpdatesTokenSource.Token);
            }
            catch (GarvaRelException e)
            {
                Logger.Error(e.Message);
                await viewModel.ErrorHandler.HandleAsync(e);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                await viewModel.ErrorHandler.HandleAsync(Error.NotValidImage);
            }
        }

        /// <summary>
        /// With slideLeft true the incoming page uses slide_in_left and the outgoing one
        /// slide_out_right; with false, slide_in_right and slide_out_left.
        /// </summary>
        void SwapPage(View inView, View outView, View inButton, View outButton, bool slideLeft)
        {
            inButton.Selected = true;
            outButton.Selected = false;
            inView.Visibility = ViewStates.Visible;
            outView.Visibility = ViewStates.Invisible;
            inView.StartAnimation(slideLeft ? slideInLeft : slideInRight);
            outView.StartAnimation(slideLeft ? slideOutRight : slideOutLeft);
        }

        /// <summary>
        /// Centres the selector under the view. For example, Left 200, Width 100 and a selector
        /// Width of 40 give a left margin of 200 + 50 - 20 = 230. The top margin is kept and the
        /// right and bottom margins are zeroed.
        /// </summary>
        void RepositionSelector(View view)
        {
            int middle = view.Width / 2;
            var parameters = (FrameLayout.LayoutParams)selectorImage.LayoutParameters;
            parameters.SetMargins(view.Left + middle - selectorImage.Width / 2, parameters.TopMargin, 0, 0);
            selectorImage.RequestLayout();

            messageEditText.ClearFocus();
        }
        #region Intializations

        /// <summary>
        /// Ends by selecting the media tab to match the initial currentPage.
        /// </summary>
        public void InitializeViews()
        {
            mediaCountTextView = FindViewById<AHTextView>(Resource.Id.mediaCountText);
            messageEditText = FindViewById<AHEditText>(Resource.Id.messageEdit);
            mediaGridView = FindViewById<MediaGridView>(Resource.Id.mediaGrid);
            mediaButton = FindViewById<ImageButton>(Resource.Id.mediaButton);
            selectorImage = FindViewById(Resource.Id.selectorImage);
            mediaContainer = FindViewById(Resource.Id.mediaContainer);
            locationContainer = FindViewById(Resource.Id.locationContainer);
            locationButtonContainer = FindViewById(Resource.Id.locationButtonContainer);
            searchingLocationText = FindViewById<AHTextView>(Resource.Id.searchingLocationText);
            openMediaButton = FindViewById<AHButton>(Resource.Id.addPhotoVideoButton);
            locationButton = FindViewById<ImageButton>(Resource.Id.locationButton);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            maxMediaText = FindViewById<AHTextView>(Resource.Id.maxMedia);
            tapText = FindViewById<AHTextView>(Resource.Id.tapText);
            locationButtonText = FindViewById<AHTextView>(Resource.Id.locationButtonText);
            mediaButtonText = FindViewById<AHTextView>(Resource.Id.mediaButtonText);
            mapView = FindViewById<AHMapView>(Resource.Id.map);
            SelectMediaTab();
        }
        public void InitializeStrings()
        {
            openMediaButton.Text = Res.strings.add_photo_video;
            networkWarning.Text = Res.strings.no_network_connectivity;
            searchingLocationText.Text = Res.strings.acquiring_location;
            maxMediaText.Text = Res.strings.report_max_media;
            tapText.Text = Res.strings.tap_to_change_location;
            locationButtonText.Text = Res.strings.location;
            mediaButtonText.Text = Res.strings.photos_videos;
        }
        void InitializeAnimations()
        {
            slideInRight = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_in_right);
            slideInLeft = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_in_left);
            slideOutRight = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_out_right);
            slideOutLeft = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_out_left);
        }

        /// <summary>
        /// Tab buttons ignore repeat taps within 300 ms; the location text opens settings via
        /// GoToSettings.
        /// </summary>
        void InitializeButtonsClick()
        {
            mediaButton.SetOnClickListener(new ThrottlingOnClickListener(OnShowMediaPage, TimeSpan.FromMilliseconds(300)));
            locationButton.SetOnClickListener(new ThrottlingOnClickListener(OnShowMapPage, TimeSpan.FromMilliseconds(300)));
            openMediaButton.SetOnClickListener(new ThrottlingOnClickListener(OnOpenMedia));
            searchingLocationText.SetOnClickListener(new ThrottlingOnClickListener(GoToSettings));
            viewModel.CompleteAction = CloseActivity;
        }

        /// <summary>
        /// Shows or hides the network warning label through the shared base handler.
        /// </summary>
        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        /// <summary>
        /// Each time the window regains focus, for example after a dialog or settings screen
        /// closes, the location status is checked again unless it is static.
        /// </summary>
        public override async void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            if (hasFocus)
            {
                if (!isStaticMapLocation)
                {
                    await CheckLocationStatusAsync();
                }
            }
        }

        protected override void ManageThemeChange()
        {
        }
        #endregion
    }
}
