/*
 * Holds the current culture and region and keeps the shared strings, errors and faqs resources set
 * to that culture. Derived classes supply the culture, region and date formatting.
 * UpdateLocalization rereads culture and region, resets the resources, lets the derived class
 * refresh its own, then posts a LocalizationEvent so listeners redraw with the new texts.
 */
using GarvaRel.Shared.Model;
using DSoft.Messaging;
using System;
using System.Globalization;

namespace GarvaRel.Shared.Utils
{
    public abstract class BaseLocalize : ILocalize
    {
        private CultureInfo currentCulture;
        private RegionInfo currentRegion;
        
        public CultureInfo CurrentCulture
        {
            get { return currentCulture; }
        }

        public RegionInfo CurrentRegion
        {
            get { return currentRegion; }
        }

        /// <summary>
        /// The abstract getters are called from this constructor, so derived overrides run before
        /// the derived constructor body and cannot rely on fields set there.
        /// </summary>
        public BaseLocalize()
        {
            currentCulture = GetCurrentCulture();
            currentRegion = GetCurrentRegion();
            InitializeResx();
        }

        public void InitializeResx()
        {
            Res.strings.Culture = CurrentCulture;
            Res.errors.Culture = CurrentCulture;
            Res.faqs.Culture = CurrentCulture;
        }

        public void UpdateLocalization()
        {
            // Captured before the reload so the log line can show both the old and the new
            // settings.
            var oldSetting = $"Language: {currentCulture}, Region: {currentRegion.DisplayName}";

            currentCulture = GetCurrentCulture();
            currentRegion = GetCurrentRegion();

            Logger.Info($"Locale changed from {oldSetting} to Language: {currentCulture}, Region: {currentRegion.DisplayName}");

            InitializeResx();

            //call derived classes update methods
            InnerUpdateLocalization();
            
            //notify listeners of the update
            MessageBus.Default.Post(new LocalizationEvent());
        }

        /// <summary>
        /// This method should update resources specific to derived class.
        /// </summary>
        protected abstract void InnerUpdateLocalization();

        public abstract bool IsEnglishUS { get; }

        public abstract string FormatUtcDate(DateTime utcDateTime);

        public string FormatNumber(long number)
        {
            // N0 groups digits and shows no decimals; for example, 1234567 gives 1,234,567 under
            // en-US.
            return number.ToString("N0", CurrentCulture);
        }

        protected abstract CultureInfo GetCurrentCulture();

        protected abstract RegionInfo GetCurrentRegion();

        public abstract string FormatUtcDateWithSeconds(DateTime utcDateTime);
    }
}
