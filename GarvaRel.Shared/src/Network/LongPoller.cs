/*
 * Slows down a base poller that ticks every five minutes. On each tick the base work runs only
 * once the configured interval has passed since the last completed run. ChangeInterval replaces
 * that interval.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public abstract class LongPoller<TRemoteResult> : Poller<TRemoteResult>
    {
        private TimeSpan interval;
        private DateTime lastSync;

        protected LongPoller(TimeSpan interval, int orgId) : base(TimeSpan.FromMinutes(5), orgId)
        {
            this.interval = interval;
        }

        protected override async Task OnTimerEvent(int orgId)
        {
            var now = DateTime.Now;
            // lastSync starts at DateTime.MinValue, so the first tick always runs. With a
            // 15-minute interval, every third tick does the work.
            if (now - lastSync < interval)
            {
                return;
            }
            await base.OnTimerEvent(orgId);
            // This is set only after the base work returns, so a throwing run is retried on the
            // next tick.
            lastSync = now;
        }

        public override void ChangeInterval(int orgId, TimeSpan newInterval)
        {
            this.interval = newInterval;
        }
    }
}
