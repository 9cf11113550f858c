/*
 * Sends check-in and check-out events for the primary organization. Each public method builds a
 * location request from the organization's check-in accuracy and timeout and builds a titled
 * report for its event type. It wraps the report in a CheckinEvent or CheckoutEvent keyed by the
 * primary organization id from Settings. It then runs a SendCheckInCheckOutWithLocation task
 * through the shared runner and returns the event.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using Res;

namespace GarvaRel.Shared.UserTasks
{
    public class LocationReportingSender
    {
        readonly UserTaskRunner runner;
        readonly OrganizationConnection orgConnection;
        /// <summary>
        /// Captured once at construction, so location settings come from the organization that was
        /// primary then, while the event's organization id is read from Settings on each send.
        /// </summary>
        readonly Organization organization;

        public LocationReportingSender(OrganizationConnection orgConnection )
        {
            this.runner = new UserTaskRunner(orgConnection);
            this.orgConnection = orgConnection;
            this.organization = orgConnection.PrimaryOrganization;
        }

        private ILocationRequest CreateLegacyLocationRequest( int desiredAccuracy, TimeSpan timeout)
        {
            return new LegacyLocationRequest(desiredAccuracy, timeout);
        }

        public async Task<CheckinEvent> SendCheckinAsync()
        {
            var locationRequest = GetLocationRequest();
            var report = GetReport(EventType.Checkin);
            // GetReport returns null only for event types other than Checkin and Checkout, which
            // this method never passes.
            if (report == null)
                return null;
            var checkinEvent = new CheckinEvent(Settings.Instance.PrimaryOrganizationId, report);

            var sendCheckInCheckOut = new SendCheckInCheckOutWithLocation(orgConnection, checkinEvent, locationRequest);
            await runner.UserTaskExecuteAsync(sendCheckInCheckOut);
            return checkinEvent;
        }

        public async Task<CheckoutEvent> SendCheckoutAsync()
        {
            var locationRequest = GetLocationRequest();
            var report = GetReport(EventType.Checkout);
            if (report == null)
                return null;
            var checkoutEvent = new CheckoutEvent(Settings.Instance.PrimaryOrganizationId, report);

            var sendCheckInCheckOut = new SendCheckInCheckOutWithLocation(orgConnection, checkoutEvent, locationRequest);
            await runner.UserTaskExecuteAsync(sendCheckInCheckOut);
            return checkoutEvent;
        }

        /// <summary>
        /// Both reports have an empty second argument and a null third, and differ only in category
        /// and localized title; other event types are logged and yield null.
        /// </summary>
        Report GetReport(EventType eventType)
        {
            switch (eventType)
            {
                case EventType.Checkin:
                    return new Report(orgConnection.EventCategories.Checkin, "", null) { Title = Res.strings.checked_in, };
                case EventType.Checkout:
                    return new Report(orgConnection.EventCategories.CheckOut, "", null) { Title = Res.strings.checked_out };
                default:
                    Logger.Error($"Can't create report, invalid event {eventType} type.");
                    return null;
            }
        }

        ILocationRequest GetLocationRequest()
        {
            return CreateLegacyLocationRequest(organization.CheckinLocationDesiredAccuracy, organization.CheckinLocationTimeout);
        }
    }
}
