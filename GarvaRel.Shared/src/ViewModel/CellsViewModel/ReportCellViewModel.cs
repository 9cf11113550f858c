/*
 * Presents a sent or sending report as a list cell and lets the user cancel or retry it. Every
 * property reads the current ReportEvent, so after UpdateEvent swaps in a newer event, the flags
 * and texts follow its status without recomputing. Cancel signals the report's token source; retry
 * sends the stored event again through a new ReportSender and routes any exception to
 * ErrorHandler.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;
using System;

namespace GarvaRel.Shared.ViewModel.CellsViewModel {
    public class ReportCellViewModel : BaseCellViewModel {
        ReportEvent reportEvent;
        public ReportCellViewModel(ReportEvent reportEvent) : base(reportEvent) {
            UpdateEvent(reportEvent);
        }

        public void UpdateEvent(ReportEvent ev) {
            reportEvent = ev;
        }

        /// <summary>
        /// The cancel and retry flags exclude each other: cancel appears only while in progress,
        /// retry only after failure or cancellation.
        /// </summary>
        public bool IsCancelVisible {
            get {
                return reportEvent.Status == UserEventStatus.InProgress;
            }
        }

        public bool IsRetryVisible {
            get {
                return reportEvent.Status == UserEventStatus.Failed || reportEvent.Status == UserEventStatus.Cancelled;
            }
        }

        /// <summary>
        /// Media badges appear only once the report itself has completed.
        /// </summary>
        public bool IsMediaInProgress {
            get {
                return reportEvent.Status == UserEventStatus.Completed && reportEvent.HasMediaInProgress;
            }
        }

        public bool IsFailedMedia {
            get {
                return reportEvent.Status == UserEventStatus.Completed && reportEvent.HasFailedMedia;
            }
        }

        public string OriginatorText {
            get {
                return reportEvent.OriginatorText;
            }
        }

        public string Title {
            get {
                return reportEvent.Report.Title;
            }
        }

        public UserEventStatus Status {
            get {
                return reportEvent.Status;
            }
        }

        public void CancelReport() {
            reportEvent.TokenSource.Cancel();
        }

        public string Start {
            get {
                // Despite the name, this shows the time elapsed since the last update.
                return reportEvent.LastUpdateTime.ToTimeSinceString();

            }
        }

        public override string FromName {
            get {
                // The organization name is looked up by the report's organization id on each read
                // and inserted into a status-specific sentence; for example, a failed report gets
                // the unable-to-send wording with that name.
                string systemName = OrganizationConnection.Configurations[reportEvent.OrganizationId].Name;
                if (Status == UserEventStatus.InProgress) {
                    return string.Format(Res.strings.report_sending, systemName);
                } else if (Status == UserEventStatus.Failed) {
                    return string.Format(Res.strings.report_unable_to_send, systemName);
                } else if (Status == UserEventStatus.Cancelled) {
                    return string.Format(Res.strings.report_cancelled, systemName);
                } else if (Status == UserEventStatus.Completed) {
                    return string.Format(Res.strings.you_sent_a_report, systemName);
                }
                // Statuses outside the four handled ones fall back to the base cell's sender text.
                return base.FromName;
            }
        }

        public bool HasLocation {
            get {
                // Location and media are offered only once sending has finished, successfully or
                // not; a cancelled or in-progress report shows neither.
                return ReportSendingEndedOrFailed && reportEvent.HasLocation;
            }
        }

        public bool HasMedia {
            get {
                return ReportSendingEndedOrFailed && reportEvent.HasMedia;
            }
        }

        bool ReportSendingEndedOrFailed {
            get {
                return reportEvent.Status == UserEventStatus.Completed
                      || reportEvent.Status == UserEventStatus.Failed;
            }
        }

        /// <summary>
        /// The caller cannot await this method, so failures reach ErrorHandler rather than the
        /// caller.
        /// </summary>
        public async void RetrySendReport() {
            try {
                ReportSender reportSender = new ReportSender(OrganizationConnection.Instance);
                await reportSender.SendReportEventAsync(reportEvent);
            } catch (Exception ex) {
                ErrorHandler.Handle(ex);
            }
        }
    }
}
