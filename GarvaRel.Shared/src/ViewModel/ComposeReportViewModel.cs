/*
 * Composes a report for one event category of the connection's primary organization. The
 * constructor resolves the category, seeds the message with its default text and creates two
 * location requests. The ILocationRequest supplies the position sent with the report, while the
 * MapLocationRequest feeds positions to the onLocationAcquired callback; SetStaticLocation
 * replaces both with a fixed point. SendReport packages the message and media, posts them in the
 * background, then calls CompleteAction, or calls CancelAction if building the report throws.
 * OnDestroy always cancels the map request, but cancels the report's location request only when no
 * report was sent, since the background post may still use it.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class ComposeReportViewModel : ViewModel
    {
        private EventCategory eventCategory;
        private ILocationRequest locationRequest;
        private MapLocationRequest mapLocationRequest;
        private bool reportSent;
        private string message;
        /// <summary>
        /// The Message setter passes this limit to SafeTrim.
        /// </summary>
        public const int MaxReportLength = 2000;
        private OrganizationConnection conn;
        private TimeSpan timeout;

        public List<ReportMediaInfo> LsMediaInfo { get;  private set; }

        public Action CompleteAction { get; set; }
        public Action<String> CancelAction { get; set; }

        public bool ReportSent => reportSent;

        public string Title =>  this.eventCategory.Title;

        public string Message {
            get
            {
                return this.message;
            }
            // This setter also runs for the constructor's default category message, so that text
            // goes through SafeTrim as well.
            set
            {
                this.message = value.SafeTrim(MaxReportLength);
            }
        }

        public int ReportDetailMediaLimit => 5;

        public Organization Organization { get; set; }

        public ComposeReportViewModel(EventCategory ec, OrganizationConnection connection, Action<LocationPod> onLocationAcquired, TimeSpan timeout)
            : this(ec.RemoteId, connection, onLocationAcquired, timeout) { }

        /// <summary>
        /// Throws InvalidOperationException when no category matches categoryRemoteId.
        /// SingleOrDefault also throws when more than one category matches.
        /// </summary>
        public ComposeReportViewModel(string categoryRemoteId, OrganizationConnection connection, Action<LocationPod> onLocationAcquired, TimeSpan timeout)
        {
            this.conn = connection;
            this.Organization = this.conn.PrimaryOrganization;
            this.timeout = timeout;
            eventCategory = this.conn
                .EventCategories
                .All
                .SingleOrDefault(e => e.RemoteId == categoryRemoteId);

            if (eventCategory == null)
                throw new InvalidOperationException(string.Format("Can't find event category, id = {0}", categoryRemoteId));
        
            this.Message = eventCategory.Message;
             this.LsMediaInfo = new List<ReportMediaInfo>();
            RequestLocation(onLocationAcquired);
        }

        /// <summary>
        /// Each request is created only once, so an onLocationAcquired passed on a later call is
        /// ignored while the map request already exists.
        /// </summary>
        public void RequestLocation(Action<LocationPod> onLocationAcquired)
        {
            if (locationRequest == null)
            {
                locationRequest = CreateLocationRequest();
            }
            if (mapLocationRequest == null)
            {
                mapLocationRequest = new MapLocationRequest(
                    this.Organization.ReportLocationDesiredAccuracy,
                    timeout,
                    onLocationAcquired);
            }
        }

        /// <summary>
        /// The accuracy fields are 0 for a manually chosen point. The new static request is
        /// installed before the old one is cancelled, so locationRequest never points at a
        /// cancelled request.
        /// </summary>
        public void SetStaticLocation(LocationPod location)
        {
            var position = new Plugin.Geolocator.Abstractions.Position
            {
                Accuracy = 0,
                Altitude = location.Altitude,
                AltitudeAccuracy = 0,
                Longitude = location.Longitude,
                Latitude = location.Latitude
            };

            var originalLocationRequest = locationRequest;
            locationRequest = new StaticLocationRequest(position);
            originalLocationRequest?.Cancel();

            mapLocationRequest.SetStaticLocation(location);
        }

        /// <summary>
        /// Returns null when device location is off, and PostEvent then passes null unless
        /// SetStaticLocation has set a request since. IsUpdateLocationAllowed chooses between the
        /// on-demand and legacy request; both use the report accuracy and timeout.
        /// </summary>
        private ILocationRequest CreateLocationRequest()
        {
            var geolocator = new GeolocatorWrapper();
            if (geolocator.IsGeolocationEnabled)
            {
                if (this.Organization.IsUpdateLocationAllowed)
                {
                    return new OnDemandLocationRequest(this.Organization.ReportLocationDesiredAccuracy, this.Organization.ReportLocationTimeout);
                }
                return new LegacyLocationRequest(this.Organization.ReportLocationDesiredAccuracy, this.Organization.ReportLocationTimeout);
            }
            return null;
        }

        /// <summary>
        /// Starts the map lookup only when device location is enabled; it relies on the constructor
        /// having created mapLocationRequest.
        /// </summary>
        public void Start()
        {
            var geolocator = new GeolocatorWrapper();
            if (geolocator.IsGeolocationEnabled)
            {
                mapLocationRequest.Start();
            }
        }

        public void OnDestroy()
        {
            mapLocationRequest.Cancel();
            if (!reportSent && locationRequest != null)
            {
                locationRequest.Cancel();
            }
        }

        /// <summary>
        /// When building the report or resolving the analytics service throws, reportSent stays
        /// false, CompleteAction is skipped and CancelAction receives an error string.
        /// </summary>
        public virtual void SendReport()
        {
            Report report;
            try
            {
                LocationPod lpod = null;

                report = new Report(this.eventCategory, Message, lpod);

                report.Media = LsMediaInfo;

                // Fire-and-forget: PostEvent handles its own errors, so reportSent and
                // CompleteAction follow even if the upload later fails.
                Task.Run(async () =>
                {
                    await PostEvent(report);
                });


                DiContainer.Default.Resolve<Interface.IAppCenter>().SendAnalyticsEvent("Report_Sent");
            }
            catch
            {
                ErrorHandler.Handle(Errors.UnknownError("Error on Send Report"));
                if (CancelAction != null)
                {
                    CancelAction("error on post event");
                }
                return;
            }

            reportSent = true;
            if (CompleteAction != null)
            {
                CompleteAction();
            }
        }

        /// <summary>
        /// Failures while sending are handled here, on the background task, so they never reach
        /// SendReport.
        /// </summary>
        private async Task PostEvent(Report report)
        {
            try
            {
                var sender = new ReportSender(this.conn);
                await sender.SendReportAsync(report, locationRequest);
            }
            catch
            {
                ErrorHandler.Handle(Errors.UnknownError("Error on post event"));
            }

        }

        public void AddMediaInfo(ReportMediaInfo info)
        {
            LsMediaInfo.Add(info);
        }

        /// <summary>
        /// Returns false after opening settings when location is off and the dialog returns 0;
        /// otherwise it returns true.
        /// </summary>
        public async Task<bool> LocationDisabledSettingsDialog()
        {
            var geolocator = new GeolocatorWrapper();
            if (!geolocator.IsGeolocationEnabled)
            {
                var result = await ShowLocationServicesDisabledDialogReport(Res.strings.location_permission_report_locationTab_device_level, Res.strings.dismiss, null);
                if (result == 0)
                {
                    showSettingsDialog();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the device-level or app-level template text and returns the dialog's raw result.
        /// </summary>
        public async Task<int> LocationDisabledSettingsDialog(bool isDeviceLevelPermissionDisable)
        {
            string message = "";
            if (isDeviceLevelPermissionDisable)
                message = Res.strings.location_permission_report_template_device_level;
            else
                message = Res.strings.location_permission_report_template_app_level;
            var result = await ShowLocationServicesDisabledDialogReport(message, Res.strings.dismiss, null);
            return result;
        }
    }
}
