/*
 * Base for listeners that ignore any event arriving within a timeout of the last accepted one, 30
 * ms when none or zero is given.
 */
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;

namespace GarvaRel.Core.Android.Source.Views
{
    public abstract partial class ThrottlingListener : Java.Lang.Object
    {
        private readonly TimeSpan timeout;

        protected ThrottlingListener(TimeSpan timeout = default(TimeSpan))
        {
            this.timeout = timeout == TimeSpan.Zero ? TimeSpan.FromMilliseconds(30) : timeout;
        }

        protected bool IsThrottling()
        {
            var now = DateTime.UtcNow;
            // LastClick starts at DateTime.MinValue, so the first event gets through; rejected
            // events leave LastClick alone: with 30 ms, events at 0, 20 and 35 ms keep 0 and 35.
            if (now - LastClick < timeout)
            {
                return true; 
            }
            
            LastClick = now;
            return false;
        }

        protected DateTime LastClick
        {
            get;
            private set;
        }
    }
}
