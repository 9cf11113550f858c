/*
 * Provides the app's CultureInfo, RegionInfo and date formatting from Android's locale settings,
 * and keeps them current. The constructor registers a LocalizationReceiver for the system
 * locale-changed broadcast, which calls UpdateLocalization on the ILocalize resolved from
 * DiContainer. On API 24 and later the culture is the device locale that best matches
 * SupportedLocales, with legacy Java language codes mapped to current ones.
 * InnerUpdateLocalization refreshes the application's user agent.
 */
namespace GarvaRel.Core.Android.Source.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using GarvaRel.Shared.Utils;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.OS;
    using GarvaRel.Core.Android.Source.Interface;
    using Java.Text;
    using Java.Util;
    using Locale = Java.Util.Locale;

    public class LocalizationReceiver : BroadcastReceiver
    {
        public LocalizationReceiver()
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            DiContainer.Default.Resolve<ILocalize>().UpdateLocalization();
        }
    }

    public class Localize : BaseLocalize
    {
        // Set before BaseLocalize's constructor calls GetCurrentCulture, which reads it.
        private readonly Dictionary<string, string> languageNameMapping = new Dictionary<string, string>()
        {
            { "iw", "he" }, // in Java \ Android, hebrew language has 2 codes: he \ iw
            { "in", "id" }, // in Java \ Android, indonesian language has 2 codes: id \ in
            { "ji", "yi" }, // in Java \ Android, yiddish language has 2 codes: ji \ yi
        };

        public override bool IsEnglishUS
        {
            get
            {
                var name = CurrentCulture.Name;
                // Accepts either the full "en-US" culture or a neutral "en" culture combined with
                // a US region.
                return name == "en-US" || (name == "en" && CurrentRegion.Name == "US");
            }
        }

        public Localize()
        {
            var localizationReceiver = new LocalizationReceiver();
            var intentFilter = new IntentFilter(global::Android.Content.Intent.ActionLocaleChanged);
            // Registered on the application context, so locale changes reach it for the app's
            // lifetime rather than one activity's.
            Application.Context.RegisterReceiver(localizationReceiver, intentFilter);
        }

        public static string[] SupportedLocales => new string[]
        {
            "de",
            "en-US",
            "en-GB",
            "es",
            "fr",
            "fr-CA",
            "it",
            "nl"
        };

        protected override CultureInfo GetCurrentCulture()
        {
            Locale defaultLocale = null;
            string currentLanguage = null;

            if ((int)Build.VERSION.SdkInt <= 23)
            {
                defaultLocale = Locale.Default;
            }
            else
            {
                // Takes the device locale that best matches one of SupportedLocales; API 23 and
                // below use the default locale as it is.
                defaultLocale = global::Android.OS.LocaleList.AdjustedDefault.GetFirstMatch(SupportedLocales);
            }

            // Maps legacy codes, so language "iw" with country "IL" becomes "he-IL"; unmapped
            // languages are used unchanged.
            if (!this.languageNameMapping.TryGetValue(defaultLocale.Language, out currentLanguage))
            {
                currentLanguage = defaultLocale.Language;
            }

            var cultureName = string.Join("-", currentLanguage, defaultLocale.Country);

            var defaultCulture = "en";

            CultureInfo culture = null;

            try
            {
                culture = new CultureInfo(cultureName);
            }
            catch
            {
                // Any culture name that .NET rejects falls back to neutral English.
                culture = new CultureInfo(defaultCulture);
            }

            return culture;
        }

        protected override RegionInfo GetCurrentRegion()
        {
            RegionInfo region = null;

            try
            {
                // The region comes from the default Java locale, not the matched locale, and falls
                // back to the .NET current region if the country code is rejected.
                region = new RegionInfo(Locale.Default.Country);
            }
            catch
            {
                region = RegionInfo.CurrentRegion;
            }

            return region;
        }

        private DateFormat GetDateFormat()
        {
            // English and US English use a fixed month-day-year pattern that follows the device's
            // 12/24-hour setting; other cultures get Java's medium date-time style for the default
            // Java locale.
            if (this.CurrentCulture.Name.Equals("en") || this.CurrentCulture.Name.Equals("en-US"))
            {
                var is24 = global::Android.Text.Format.DateFormat.Is24HourFormat(global::Android.App.Application.Context);
                var fmt = is24 ? "MMM d yyyy HH:mm" : "MMM d yyyy h:mm a";
                return new SimpleDateFormat(fmt);
            }

            return DateFormat.GetDateTimeInstance(DateFormat.Medium, DateFormat.Medium);
        }

        public override string FormatUtcDate(DateTime utcDateTime)
        {
            // Scaled by 1000 because Java.Util.Date counts milliseconds from the epoch.
            var date = new Java.Util.Date(utcDateTime.ToUnixTime() * 1000);
            return this.GetDateFormat().Format(date);
        }

        public override string FormatUtcDateWithSeconds(DateTime utcDateTime)
        {
            var date = new Java.Util.Date(utcDateTime.ToUnixTime() * 1000);
            return this.GetDateFormatWithSeconds().Format(date);
        }

        private DateFormat GetDateFormatWithSeconds()
        {
            if (this.CurrentCulture.Name.Equals("en") || this.CurrentCulture.Name.Equals("en-US"))
            {
                var is24 = global::Android.Text.Format.DateFormat.Is24HourFormat(global::Android.App.Application.Context);
                var fmt = is24 ? "MMM d yyyy HH:mm:ss" : "MMM d yyyy h:mm:ss a";
                return new SimpleDateFormat(fmt);
            }

            return DateFormat.GetDateTimeInstance(DateFormat.Medium, DateFormat.Medium);
        }

        protected override void InnerUpdateLocalization()
        {
            DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().InitUserAgent();
        }
    }
}
