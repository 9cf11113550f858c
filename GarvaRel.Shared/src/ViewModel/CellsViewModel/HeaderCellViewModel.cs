/*
 * Fills the header row of an event's details screen: sender, title, timestamps, icon name and
 * visibility flags. The constructor does all the work once. It branches on the event's runtime
 * type and often borrows wording from that type's own cell or details view model, so the values do
 * not follow later changes to the event. For report events the header also offers cancel and
 * retry: cancel signals the report's token source, and retry resends the whole report on a
 * background task through ReportSender.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;

using static GarvaRel.Shared.ViewModel.CellsViewModel.EventDetailReportViewModel;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class HeaderCellViewModel : DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.HeaderCell;
            }
        }

        public string From { get; set; }
        public string Title { get; set; }
        public string TimeStamp { get; set; }
        public string UpdatedTimeStamp { get; set; }
        public string ImageName { get; set; }

        /// <summary>
        /// Signals the report's own cancellation token. Only report headers set IsCancelVisible, so
        /// DescriptorEvent is expected to be a ReportEvent when the view calls this.
        /// </summary>
        public void OnCancel()
        {
            (DescriptorEvent as ReportEvent).TokenSource.Cancel();
        }

        /// <summary>
        /// Returns at once; the resend runs on a thread-pool task, and its outcome is not returned
        /// to the caller.
        /// </summary>
        public void OnRetry()
        {
            Task.Run(async () =>
            {
                await RetrySendReport();
            });
        }

        /// <summary>
        /// Any exception from creating the sender or from sending goes to ErrorHandler instead of
        /// escaping the background task.
        /// </summary>
        async Task RetrySendReport()
        {
            try
            {
                ReportSender reportSender = new ReportSender(OrganizationConnection.Instance);
                await reportSender.SendReportEventAsync(DescriptorEvent as ReportEvent);
            }
            catch (Exception ex)
            {
                ErrorHandler.Handle(ex);
            }
        }

        public bool IsCancelVisible { get; private set; }
        public bool IsRetryVisible { get; private set; }
        public bool IsPaIconVisible { get; private set; }
        public bool IsMediaInProgress { get; private set; }
        public bool IsFailedMedia { get; private set; }

        public bool HasAttachment { get; private set; }

        public bool IsAOEvent { get; private set; }

        /// <summary>
        /// Defaults are set first so that event types without a branch, or branches that leave a
        /// value unset, get hidden buttons, no badges and the default user image.
        /// </summary>
        public HeaderCellViewModel(IEvent ev)
        {
            this.DescriptorEvent = ev;
            this.IsCancelVisible = false;
            this.IsRetryVisible = false;
            this.IsMediaInProgress = false;
            this.IsFailedMedia = false;
            this.IsPaIconVisible = false;
            this.HasAttachment = false;
            this.ImageName = "ic_default_user";
            this.IsAOEvent = false;
            if (ev is Alert)
            {
                Alert a = ev as Alert;
                From = a.SystemName.Trim();
                Title = $"{a.Title.Trim()}";
                TimeStamp = a.Start.ToLocalizedString();
                // The severity icon comes from the alert's priority; an accountability event
                // targeted at the officer replaces it just below.
                ImageName = OrgSeverityViewModel.OrgSeverityIconImageFileName(a.Priority);
				if (ev is PersonnelAccountabilityEvent) {
                    // Officer-targeted accountability events use the officer icon and hide the
                    // accountability badge; all other accountability events show the badge.
                    if ((ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
					{
                        IsAOEvent = true;
						IsPaIconVisible = false;
						ImageName = OrgSeverityViewModel.AOIconImageFileName();
					}else{
						IsPaIconVisible = true;
					}
				}

                // A null attachment list and an empty one both mean no attachment.
                if (a.AlertAttachments != null && a.AlertAttachments.Count > 0)
                {
                    HasAttachment = true;
                }
                else
                {
                    HasAttachment = false;
                }
            }
            else if (ev is CheckinEvent)
            {
                CheckinEvent checkinEvent = ev as CheckinEvent;
                CheckinCellViewModel cVM = new CheckinCellViewModel(checkinEvent);
                From = cVM.FromName;
                Title = cVM.EventTitle;
                TimeStamp = checkinEvent.Start.ToLocalizedString();
            }
            else if (ev is CheckoutEvent)
            {
                CheckoutEvent checkoutEvent = ev as CheckoutEvent;
                CheckoutCellViewModel cVM = new CheckoutCellViewModel(checkoutEvent);
                From = cVM.FromName;
                Title = cVM.EventTitle;
                TimeStamp = checkoutEvent.Start.ToLocalizedString();
            }
            else if (ev is ReportEvent)
            {
                ReportEvent reportEvent = ev as ReportEvent;
                EventDetailReportViewModel cVM = new EventDetailReportViewModel(reportEvent);
                From = cVM.SystemNameText;
                Title = cVM.ReportTitle;
                TimeStamp = reportEvent.Start.ToLocalizedString();
                // Cancel is offered only while the report is sending, and retry only after a
                // failure or cancellation. The media flags are raised only after the report itself
                // completed.
                IsCancelVisible = reportEvent.Status == UserEventStatus.InProgress;
                IsRetryVisible = reportEvent.Status == UserEventStatus.Failed || reportEvent.Status == UserEventStatus.Cancelled;
                IsMediaInProgress = (reportEvent.Status == UserEventStatus.Completed && reportEvent.HasMediaInProgress);
                IsFailedMedia = (reportEvent.Status == UserEventStatus.Completed && reportEvent.HasFailedMedia);
            }
            else if (ev is EmergencyEvent)
            {
                var emergencyEvent = ev as EmergencyEvent;
                EmergencyCellViewModel cVM = new EmergencyCellViewModel(emergencyEvent);
                From = cVM.FromName;
                Title = cVM.EventTitle;
                UpdatedTimeStamp = null;
                // A failed emergency shows only its start time, in the long format, with no
                // location wording.
                if (emergencyEvent.Status == UserEventStatus.Failed)
                {
                    TimeStamp = emergencyEvent.Start.ToLocalizedLongString();
                }
                else
                {
                    // DateTime.MinValue marks a time that was never set, so the located time is
                    // preferred and the unlocated time is the fallback.
                    if(emergencyEvent.EventTimeWithLocation != DateTime.MinValue)
                    {
                        TimeStamp = string.Format(Res.strings.timestamp_with_location, emergencyEvent.EventTimeWithLocation.ToLocalizedLongString());
                    }
                    else
                    {
                        TimeStamp = string.Format(Res.strings.timestamp_without_location, emergencyEvent.EventTimeWithoutLocation.ToLocalizedLongString());
                    }
                    // The update line appears only when a located update time was set; otherwise
                    // it stays null, as reset above.
                    if (emergencyEvent.EventUpdateWithLocation != DateTime.MinValue)
                    {
                        {
                            // The text takes the update's time, the position and the position's time.
                            var location = emergencyEvent.Location;
                            // Example: latitude 51.5074 and longitude -0.12781 format as "51.5074,
                            // -0.12781", with up to five decimals and no trailing zeros. With no
                            // location the position text is empty, and the position's time falls
                            // back to the update time.
                            UpdatedTimeStamp = string.Format(Res.strings.timestamp_updated_location, emergencyEvent.EventUpdateWithLocation.ToLocalizedLongString(),
                                location == null ? "" : $"{location.Latitude:0.#####}, {location.Longitude:0.#####}", (location?.TimeStamp ?? emergencyEvent.EventUpdateWithLocation).ToLocalizedLongString());
                        }
                    }
                }
                IsMediaInProgress = (emergencyEvent.Status == UserEventStatus.Completed && emergencyEvent.HasMediaInProgress);
                IsFailedMedia = (emergencyEvent.Status == UserEventStatus.Completed && emergencyEvent.HasFailedMedia);
            }
            else if (ev is TrackingEvent) {
                TrackingEvent trackingEvent = ev as TrackingEvent;
                // The title comes from the tracking details view model, but the sender text is
                // taken straight from the event.
                TrackMeDetailsViewModel cVM = new TrackMeDetailsViewModel(trackingEvent, OrganizationConnection.Instance);
                From = trackingEvent.OriginatorText;
                Title = cVM.Title;
                TimeStamp = trackingEvent.Start.ToLocalizedString();
            }
        }
    }
}
