/*
 * Counts key presses within a time window and fires a callback once a set number arrive in time.
 * The first press of a burst starts a one-shot timer, and PumpKeyEvent counts presses. On reaching
 * the target it invokes the detection action, or the test-success action in test mode, and then
 * resets. If the timer elapses first, the count is cleared, and in test mode the failure action
 * runs. The counter and timer are shared between the caller's thread and the timer's Elapsed
 * callback under one lock.
 */
using System;

namespace GarvaRel.Shared.Utils
{
    public class KeyDetector
    {
        /// <summary>
        /// Static, so every KeyDetector instance serializes on this same object.
        /// </summary>
        private static readonly object counterLock = new object();
        private int TimeWindow { get; set; }
        private int NumberOfClicks { get; set; }
        private Action OnKeyDetection { get; set; }
        private Action OnTestSuccess { get; set; }
        private Action OnTestFailed { get; set; }

        private int ShortTimerInterval;
        private System.Timers.Timer ShortTimer;
        private int KeyPressCounter = 0;

        private bool isTestModeEnabled;

        public KeyDetector(int timeWindow, int numOfClicks, Action onKeyDetection) {
            this.OnKeyDetection = onKeyDetection;
            this.NumberOfClicks = numOfClicks;
            ShortTimerInterval = this.TimeWindow = timeWindow;
            ShortTimer = new System.Timers.Timer();
            // One-shot, so the window is measured only from the first press of a burst.
            ShortTimer.AutoReset = false;
            // timeWindow is taken as seconds because Timer.Interval is in milliseconds, so 2 gives
            // 2000 ms.
            ShortTimer.Interval = ShortTimerInterval * 1000;
            ShortTimer.Elapsed += this.OnShortTimeElapsedHandler;
        }

        private void OnShortTimeElapsedHandler(Object sender, System.Timers.ElapsedEventArgs e) {
            lock (counterLock) {
                // Reaching the target stops the timer, so this normally means the window closed
                // short. For example, with 3 clicks required and only 2 pressed in test mode, the
                // test fails.
                if (isTestModeEnabled && KeyPressCounter < NumberOfClicks) {
                    OnTestFailed?.Invoke();
                }
                KeyPressCounter = 0;
            }
        }

        public void PumpKeyEvent() {
            Logger.Info("KeyDetector.PumpKeyEvent : " + KeyPressCounter.ToString());
            lock (counterLock) {
                KeyPressCounter++;
                // Only the first press of a burst starts the window, and later presses do not
                // extend it.
                if (KeyPressCounter == 1) {
                    this.RestartShortTimer();
                }
                if (KeyPressCounter == this.NumberOfClicks) {
                    if (isTestModeEnabled) {
                        Logger.Info("################ Found 3 clicks: Test Mode #######################");
                        OnTestSuccess?.Invoke();
                    }
                    else {
                        Logger.Info("################ Found 3 clicks: Active Mode #######################");
                        OnKeyDetection?.Invoke();
                    }
                    // Zeroes the count and stops the timer so the next press begins a new burst.
                    this.ResetAll();
                }
            }
        }

        private void RestartShortTimer() {
            ShortTimer.Stop();
            ShortTimer.Start();
        }

        private void ResetAll() {
            KeyPressCounter = 0;
            ShortTimer.Stop();
        }

        public void EnableTestMode(Action onTestSuccess, Action onTestFailed) {
            // Discards any half-counted burst so presses made before the switch don't count toward
            // the test.
            this.ResetAll();
            this.isTestModeEnabled = true;
            this.OnTestSuccess = onTestSuccess;
            this.OnTestFailed = onTestFailed;
        }

        public void DisableTestMode() {
            this.ResetAll();
            this.isTestModeEnabled = false;
            this.OnTestSuccess = null;
            this.OnTestFailed = null;
        }
    }
}
