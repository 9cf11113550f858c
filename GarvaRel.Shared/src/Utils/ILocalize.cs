/*
 * Localization: the current culture and region, resource setup and refresh, a US-English check,
 * and formatting of dates and numbers.
 */
using System.Globalization;

namespace GarvaRel.Shared.Utils
{
    public interface ILocalize
    {
        CultureInfo CurrentCulture { get; }
        RegionInfo CurrentRegion { get; }
        void InitializeResx();
        bool IsEnglishUS { get; }
        /// <summary>
        /// Expects a UTC DateTime; the seconds variant below takes one too.
        /// </summary>
        string FormatUtcDate(System.DateTime utcDateTime);
        string FormatNumber(long number);
        void UpdateLocalization();
        string FormatUtcDateWithSeconds(System.DateTime dateTime);
    }
}
