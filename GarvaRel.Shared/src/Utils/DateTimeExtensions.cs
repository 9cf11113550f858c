using System;
using System.Globalization;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Conversions of times to and from the servers' Unix times, and to the texts the screens show
    /// (in local time and the current culture). Times without a kind count as UTC.
    /// </summary>
    public static class DateTimeExtensions
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime Max(this DateTime a, DateTime b)
        {
            return a > b ? a : b;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTime(this DateTime dateTime)
        {
            return (long)(ToUtc(dateTime) - Epoch).TotalSeconds;
        }

        public static DateTime SecToDateTime(this long seconds)
        {
            return Epoch.AddSeconds(seconds);
        }

        public static DateTime MsToDateTime(this long milliseconds)
        {
            return FromMillis(milliseconds);
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToMillis(this DateTime dateTime)
        {
            // DateTime.MaxValue (no end) would overflow the milliseconds of a long-lived round trip; it is kept as long.MaxValue.
            if (dateTime == DateTime.MaxValue)
            {
                return long.MaxValue;
            }
            return (long)(ToUtc(dateTime) - Epoch).TotalMilliseconds;
        }

        public static DateTime FromMillis(long milliseconds)
        {
            if (milliseconds == long.MaxValue)
            {
                return DateTime.MaxValue;
            }
            return Epoch.AddMilliseconds(milliseconds);
        }

        /// <summary>
        /// Whole minutes from the given time until now; negative for a time still to come.
        /// </summary>
        public static int GetCurrentDiffInMinutes(this DateTime dateTime)
        {
            return (int)(DateTime.UtcNow - ToUtc(dateTime)).TotalMinutes;
        }

        public static string ToLocalizedString(this DateTime dateTime)
        {
            return ToLocal(dateTime).ToString("g", CultureInfo.CurrentCulture);
        }

        public static string ToLocalizedLongString(this DateTime dateTime)
        {
            var local = ToLocal(dateTime);
            return local.ToString("D", CultureInfo.CurrentCulture) + " " + local.ToString("t", CultureInfo.CurrentCulture);
        }

        public static string ToDateString(this DateTime dateTime)
        {
            return dateTime.ToString("d", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The round-trip form the self-service server reads.
        /// </summary>
        public static string ToLongDateTimeString(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "Now", minutes or hours ago; older times as a date.
        /// </summary>
        public static string ToTimeSinceString(this DateTime dateTime)
        {
            var since = DateTime.UtcNow - ToUtc(dateTime);
            if (since < TimeSpan.FromMinutes(1))
            {
                return Res.strings.now;
            }
            if (since < TimeSpan.FromHours(1))
            {
                var minutes = (int)since.TotalMinutes;
                return minutes.ToLocalizedNumber() + " " + (minutes == 1 ? Res.strings.minute : Res.strings.minutes);
            }
            if (since < TimeSpan.FromDays(1))
            {
                var hours = (int)since.TotalHours;
                return hours.ToLocalizedNumber() + " " + (hours == 1 ? Res.strings.hour : Res.strings.hours);
            }
            return dateTime.ToLocalizedString();
        }

        public static string ToLocalizedNumber(this int number)
        {
            return number.ToString("N0", CultureInfo.CurrentCulture);
        }

        private static DateTime ToUtc(DateTime dateTime)
        {
            return dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
        }

        private static DateTime ToLocal(DateTime dateTime)
        {
            return dateTime.Kind == DateTimeKind.Local ? dateTime : DateTime.SpecifyKind(dateTime, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
