/*
 * Runs the TrackMe popup. It builds the selectable durations from a default ascending list,
 * trimmed so that no entry is shorter than the organization's tracking interval. It keeps the
 * selected duration in step with the active tracking event, and it starts, updates or stops
 * tracking. The state shared across methods is the durations array, selectedDuration and
 * lastOneMinute. OnAppear rebuilds the list and subscribes to event updates, and OnDissapear must
 * remove that subscription. InfiniteDuration marks tracking with no end time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using Res;
using Shared.Interface;

namespace GarvaRel.Shared.ViewModel
{
    public class TrackingPopupViewModel : ViewModel
    {
        private const int InfiniteDuration = int.MaxValue;

        /// <summary>
        /// Always a suffix of DefaultDurations, so it stays ascending and ends with
        /// InfiniteDuration.
        /// </summary>
        private int[] durations;
        private int selectedDuration;
        /// <summary>
        /// Set when the active event had one minute left, so that the next check with no active
        /// event resets the selection to the first duration.
        /// </summary>
        private bool lastOneMinute;

        private void InitializeDurationArry()
        {
            // The interval is converted to whole minutes and raised to at least 5. For 90 s this
            // gives max(1, 5) = 5, so index 0 and the full list. For 420 s it gives 7, the first
            // entry ≥ 7 is 10 at index 1, and the list starts at 10. Above 720 minutes, only
            // InfiniteDuration matches.
            var minutes = Math.Max((int)TimeSpan.FromSeconds(OrganizationConnection.Instance.PrimaryOrganization.TrackingInterval).TotalMinutes, DefaultDurations.First());
            MinIndexDuration = Array.FindIndex(DefaultDurations, d => d >= minutes);
            durations = new int[DefaultDurations.Count() - MinIndexDuration];
            Array.Copy(DefaultDurations, MinIndexDuration, durations, 0, DefaultDurations.Count() - MinIndexDuration);
        }

        public int MinIndexDuration { get; private set; }
        /// <summary>
        /// This is the last valid index, not the number of entries: 21 entries give 20.
        /// </summary>
        public int DurationCount => durations.Length - 1;

        public int SelectedDuration
        {
            get
            {
                return selectedDuration;
            }
            // OnDurationChanged is invoked without a null check, so it must be assigned before
            // this setter is used; the constructor writes the field directly.
            set
            {
                Logger.Verbose("Tracking Popup - Selected duration changed. Will refresh UI. New duration = " + value);

                selectedDuration = value;
                OnDurationChanged();
            }
        }

        /// <summary>
        /// During construction SelectedDuration is still 0. With no active event,
        /// GetCurrentTrackingDuration returns that 0, and the first duration is selected. With an
        /// active event, the remaining minutes are kept even when they are not in the list.
        /// </summary>
        public TrackingPopupViewModel()
        {
            InitializeDurationArry();
            int currentTrackingDuration = GetCurrentTrackingDuration();

            // Set the default option in the UI if tracking isn't running
            selectedDuration = currentTrackingDuration == default ? durations[0] : currentTrackingDuration;
        }

        public Action OnDurationChanged { set; get; }
        public Action DismissPopup { set; get; }

        /// <summary>
        /// The getter maps the selected minutes to the nearest list entry and returns its index.
        /// For example, with 13 left and the list 5, 10, 15, the distances are 8, 3 and 2, so it
        /// picks 15 at index 2.
        /// </summary>
        public int SelectedDurationIndex
        {
            get
            {
                return Array.IndexOf(durations, GetNearestDuration(SelectedDuration));
            }

            set
            {
                // Selecting the index already shown does not rewrite the duration or the active
                // event.
                if (SelectedDurationIndex == value)
                {
                    Logger.Verbose("Tracking Popup - Skipping SelecetedDurationIndex setter because the value did not change");
                    return;
                }

                // value must be a valid index into durations.
                int duration = durations[value];

                SelectedDuration = duration;

                // If already tracking, track again with the new duration
                if (IsTracking)
                {
                    UpdateTrackingEvent();
                }
            }
        }

        /// <summary>
        /// Expects an active tracking event, which the caller checks through IsTracking. The finish
        /// time becomes now in UTC plus the selected minutes, or DateTime.MaxValue for infinite,
        /// and the event is then passed to AddEvent again.
        /// </summary>
        private async void UpdateTrackingEvent()
        {
            TrackingEvent ev = OrganizationConnection.Instance.Events.ActiveTrackingEvent;
            if (selectedDuration == InfiniteDuration)
            {
                ev.ScheduledFinishTime = DateTime.MaxValue;
            }
            else
            {
                ev.ScheduledFinishTime = DateTime.UtcNow.AddMinutes(TimeSpan.FromMinutes(SelectedDuration).TotalMinutes);
            }

            await OrganizationConnection.Instance.Events.AddEvent(ev);
            Logger.Info("TrackMe event updated");
        }

        public String SelectedDurationTitle => MinutesToString(selectedDuration);

        /// <summary>
        /// Any value below 2 prints as one minute. "hours" is used only from 120 upward, because 90
        /// / 60 = 1. For example, 90 gives "1 hour 30 minutes" and 125 gives "2 hours 5 minutes".
        /// </summary>
        public string DurationInString(int minutes)
        {
            String hour = minutes / 60 > 1 ? strings.hours : strings.hour;

            if (minutes < 60)
            {
                if (minutes < 2)
                {
                    return $"{1} {strings.minute}";
                }

                return $"{minutes.ToLocalizedNumber()} {strings.minutes}"; //for in plural from
            }
            
            if (minutes % 60 == 0)
            {
                return $"{(minutes / 60).ToLocalizedNumber()} {hour}";
            }

            return $"{(minutes / 60).ToLocalizedNumber()} {hour} {(minutes % 60).ToLocalizedNumber()} {strings.minutes}";
        }

        private static String MinutesToString(int minutes)
        {
            // Anything above 720, which covers InfiniteDuration, is shown as indefinite, because
            // 720 is the longest finite entry.
            if (minutes > 720)
            {
                return strings.indefinite;
            }
            else
            {
                String hour = minutes / 60 > 1 ? strings.hours : strings.hour;

                if (minutes < 60)
                {
                    if (minutes < 2)
                    {
                        return string.Format(strings.track_me_for_one_minute);
                    }

                    return string.Format(strings.track_me_for_number_of_minutes, minutes.ToLocalizedNumber());
                }
                else if (minutes % 60 == 0)
                {
                    return $"{strings.track_for} {(minutes / 60).ToLocalizedNumber()} {hour}";
                }

                return $"{strings.track_for} {(minutes / 60).ToLocalizedNumber()} {hour} {(minutes % 60).ToLocalizedNumber()} {strings.minutes}";
            }
        }
        /// <summary>
        /// When geolocation is on, the popup is dismissed right after StartTracking is called.
        /// StartTracking is async void, so the popup does not wait for tracking to actually start.
        /// </summary>
        private async Task TryStartTracking()
        {
            GeolocatorWrapper geolocator = new GeolocatorWrapper();
            if (geolocator.IsGeolocationEnabled)
            {
                StartTracking();
                if(DismissPopup!=null)
                    DismissPopup();
            }
            else if(DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals("iOS"))
            {
                await ShowLocationServicesDisabledDialog(strings.cancel, null);
            }
            else
            {
                await ShowLocationServicesDisabledDialogAsync();
            }
        }

        /// <summary>
        /// Tolerates having no active event, because the null-conditional call skips the cancel.
        /// </summary>
        private static void StopTracking()
        {
            TrackingEvent ev = OrganizationConnection.Instance.Events.ActiveTrackingEvent;
            ev?.TokenSource.Cancel();
        }

        /// <summary>
        /// Tracking ends by cancelling the event's token source.
        /// </summary>
        private void StopTrackingAndDismiss(TrackingEvent ev)
        {
            ev.TokenSource.Cancel();
            Logger.Info("TrackMe event stopped");
            DismissPopup?.Invoke();
        }

        /// <summary>
        /// No active event means start, with an analytics event sent first; otherwise the active
        /// event is stopped and the popup is dismissed.
        /// </summary>
        public async void ToggleTracking()
        {
            TrackingEvent ev = OrganizationConnection.Instance.Events.ActiveTrackingEvent;

            if (ev == null)
            {
                DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Tracking_Started");
                await TryStartTracking();
            }
            else
            {
                StopTrackingAndDismiss(ev);
            }
        }

        public bool IsTracking => OrganizationConnection.Instance.IsTracking;
      

        public string TrackingStateTitle => !OrganizationConnection.Instance.IsTracking ? strings.start_tracking : strings.stop_tracking;

        private async void StartTracking()
        {
            try
            {
                Tracking tracking = new Tracking(OrganizationConnection.Instance);
                // Infinite is passed to Tracking as TimeSpan.Zero.
                TimeSpan duration = SelectedDuration == InfiniteDuration ? TimeSpan.Zero : TimeSpan.FromMinutes(SelectedDuration);
                await tracking.StartTracking(duration);
            }
            catch (InvalidOperationException e)
            {
                Logger.Info("TrackingPopupViewModel.StartTracking - caught exception " + e.Message);
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
            }
        }

        /// <summary>
        /// The list is rebuilt because the organization's interval may have changed since
        /// construction. Each call adds a handler, so it must be paired with OnDissapear, or
        /// updates will fire OnTrackingChanged more than once.
        /// </summary>
        public void OnAppear()
        {
            InitializeDurationArry();
            RefreshDuration();
            OrganizationConnection.Instance.Events.OnUpdateHandler += OnTrackingChanged;            
        }

        public void OnDissapear()
        {
            OrganizationConnection.Instance.Events.OnUpdateHandler -= OnTrackingChanged;
        }

        /// <summary>
        /// Checks whether TrackMe is already running and returns the duration
        /// </summary>
        /// <returns>The duration left (in minutes) if TrackMe is running; the last duration if it's indefinite; the selected duration, otherwise</returns>
        private int GetCurrentTrackingDuration()
        {
            // Minutes are rounded up, so 30 seconds left gives 1. When a one-minute value was seen
            // and the event has since ended, the selection is reset to the first duration, so the
            // popup does not keep showing 1. A finish time of MaxValue maps to the last entry,
            // InfiniteDuration.
            TrackingEvent ev = OrganizationConnection.Instance.Events.ActiveTrackingEvent;
            if (ev == null)
            {
                if (lastOneMinute)
                {
                    RefreshDuration();
                    lastOneMinute = false;
                }
                return SelectedDuration;
            }
            if (ev.ScheduledFinishTime == DateTime.MaxValue)
            {
                return durations.Last();
            }

            int minutes = (int)Math.Ceiling(ev.GetTimeLeft().TotalMinutes);

            if (minutes == 1)
            {
                lastOneMinute = true;
                return minutes;
            }

            lastOneMinute = false;
            return minutes;
        }

        /// <summary>
        /// Runs on every event update while subscribed, and pushes the remaining time through the
        /// SelectedDuration setter so the UI refreshes.
        /// </summary>
        private void OnTrackingChanged()
        {
            int currentTrackingDuration = GetCurrentTrackingDuration();
            Logger.Verbose("Tracking Popup - OnTrackingChanged. New value = " + currentTrackingDuration);

            SelectedDuration = currentTrackingDuration;
        }

        /// <summary>
        /// The strict &lt; keeps the earlier entry on a tie: 75 is 15 away from both 60 and 90, and
        /// 60 is returned. The initial 5 is returned only if no entry is closer than int.MaxValue.
        /// </summary>
        private int GetNearestDuration(int remainingTime)
        {
            int minDeltaTime = InfiniteDuration;
            int tempValue = 5; //Initial value set to 5. Because 5 minutes is the least time for TrackMe
            foreach (int d in durations)
            {
                int deltaTime = Math.Abs(remainingTime - d);
                if (deltaTime < minDeltaTime)
                {
                    minDeltaTime = deltaTime;
                    tempValue = d;
                }
            }

            return tempValue;
        }

        private void RefreshDuration()
        {
            // While tracking, the selection is left as the remaining time.
            if (!IsTracking)
            {
                selectedDuration = durations[0];
            }
        }

        /// <summary>
        /// First take max of 5 and tracking interval, then round it of to the next available one.
        /// If you have tracking interval of 90 seconds, it will round of to 5 minutes.
        /// If you have tracking interval of 7 minutes, it will round off to 10 minutes.
        /// </summary>
        private static readonly int[] DefaultDurations = { 5, 10, 15, 20, 25, 30, 45, 60, 90, 120, 180, 240, 300, 360, 420, 480, 540, 600, 660, 720, InfiniteDuration };

    }
}
