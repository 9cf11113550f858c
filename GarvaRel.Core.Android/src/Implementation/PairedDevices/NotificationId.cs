/*
 * Hands out notification ids from a shared atomic counter, so concurrent callers get distinct
 * values starting at 1.
 */
using Android.Runtime;
using Java.Util.Concurrent.Atomic;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    public class NotificationID
    {
        static readonly AtomicInteger counter = new AtomicInteger(0);
        public static int GetID()
        {
            return counter.IncrementAndGet();
        }
    }
}
