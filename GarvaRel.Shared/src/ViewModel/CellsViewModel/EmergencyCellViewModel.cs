/*
 * Presents an emergency event as a list cell: its status, title, relative time, and whether to
 * show location, media and BLE-button badges. UpdateEvent swaps in a newer event and recomputes
 * the two stored media flags, while the other properties read the current event each time.
 * HeaderCellViewModel builds one of these to borrow its FromName and EventTitle.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel.CellsViewModel {
    public class EmergencyCellViewModel : BaseCellViewModel {
        private EmergencyEvent emergencyEvent;
        public bool IsMediaInProgress { get; private set; }
        public bool IsFailedMedia { get; private set; }

        public EmergencyCellViewModel(EmergencyEvent eventWithReport) : base(eventWithReport) {
            UpdateEvent(eventWithReport);
        }

        /// <summary>
        /// Media flags are raised only once the emergency itself has completed, so an in-progress
        /// or failed cell shows neither media badge.
        /// </summary>
        public void UpdateEvent(EmergencyEvent ev) {
            emergencyEvent = ev;
            IsMediaInProgress = emergencyEvent.Status == UserEventStatus.Completed && emergencyEvent.HasMediaInProgress;
            IsFailedMedia = emergencyEvent.Status == UserEventStatus.Completed && emergencyEvent.HasFailedMedia;
        }
        public UserEventStatus Status {
            get {
                return emergencyEvent.Status;
            }
        }

        public bool HasLocation {
            get {
                return emergencyEvent.HasLocation;
            }
        }

        public bool HasMedia {
            get {
                // Only photo or video attachments count; an event whose media are all of other
                // types reports no media.
                return (emergencyEvent.HasMedia && emergencyEvent.Report.Media.Exists((a) => a.Type == MediaType.Photo || a.Type == MediaType.Video));
            }
        }

        public bool ShowBLEButtonEmergencyIcon {
            get {
                return emergencyEvent.IsEventFromBLEButton;
            }
        }

        #region UI Properties

        public string TimeStamp {
            get {
                // Shows the time elapsed since the last update, not since the start.
                return emergencyEvent.LastUpdateTime.ToTimeSinceString();
            }
        }

        public string EventTitle {
            get {
                switch (emergencyEvent.Status) {
                    case UserEventStatus.InProgress:
                        return Res.strings.reporting_an_emergency;
                    case UserEventStatus.Failed:
                        return Res.strings.emergency_failed;
                    case UserEventStatus.Completed:
                        return Res.strings.emergency_message_sent;
                    // Any other status gives an empty title.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}
