/*
 * Detects a run of NumberOfClicks key presses within a time window and reports it once. The first
 * press starts a one-shot timer. If the timer expires first, the count drops to zero; reaching the
 * target instead calls the callback and stops the timer.
 */
using System;
using System.Timers;
using GarvaRel.Shared;
namespace GarvaRel.Core.Android.Source.Utils
{
    public class KnoxKeyDetector
    {
        private readonly Timer ShortTimer;
        private int NumberOfClicks { get; set; }
        private Action<KeyType> OnKeyDetection { get; set; }
        private int KeyPressCounter;
        /// <summary>
        /// Static, so every detector serializes on this one lock.
        /// </summary>
        private static readonly object counterLock = new object();

        public KnoxKeyDetector(int timeWindow, int numOfClicks, Action<KeyType> onKeyDetection)
        {
            OnKeyDetection = onKeyDetection;
            NumberOfClicks = numOfClicks;
            ShortTimer = new Timer();
            ShortTimer.AutoReset = false;
            // timeWindow is in seconds: 2 gives 2000 ms.
            ShortTimer.Interval = timeWindow * 1000;
            ShortTimer.Elapsed += new ElapsedEventHandler(OnShortTimeElapsedHandler);
        }
        private void OnShortTimeElapsedHandler(object sender, ElapsedEventArgs e)
        {
            lock (counterLock)
            {
                KeyPressCounter = 0;
            }
        }
        public void PumpKeyEvent(KeyType keyType)
        {
            GarvaRel.Shared.Logger.Info("KnoxKeyDetector.PumpKeyEvent : " + KeyPressCounter);
            lock (counterLock)
            {
                KeyPressCounter++;
                // Only the first press starts the window, so later presses don't extend it. With
                // timeWindow 2 and numOfClicks 3, presses at 0, 1 and 1.5 s trigger; a third press
                // at 2.5 s comes after the reset and counts as 1.
                if (KeyPressCounter == 1)
                {
                    RestartShortTimer();
                }
                if (KeyPressCounter == NumberOfClicks)
                {
                    GarvaRel.Shared.Logger.Info("################ Found 2 clicks: Active Mode #######################");
                    OnKeyDetection?.Invoke(keyType);
                    ResetAll();
                }
            }
        }
        private void RestartShortTimer()
        {
            ShortTimer.Stop();
            ShortTimer.Start();
        }
        private void ResetAll()
        {
            KeyPressCounter = 0;
            ShortTimer.Stop();
        }
    }
}
