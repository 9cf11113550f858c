/*
 * Maps a nullable alert category to display text. ToFriendlyString reads the localized label from
 * the strings resources, and ToFriendlyStringForAutomation reads text meant for accessibility
 * tools from the accessibility resources. Both return an empty string for null and look up one
 * resource per known enum value. For a value outside the switch, both log it (a warning for
 * display, a verbose entry for automation) and fall back to the enum's own name.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Utils
{
    public static class AlertCategoryExtensions
    {
        /// <summary>
        /// Declared on the nullable enum, so it can be called on a null category with no check at
        /// the call site. Each case reads the resource at call time, so the text follows the
        /// culture currently set on the strings resources.
        /// </summary>
        public static string ToFriendlyString(this AlertCategory? category)
        {
            // Null maps to empty text rather than to a label such as Other, so a missing category
            // shows nothing.
            if (!category.HasValue) return "";

            if (category.HasValue)
            {
                switch (category.Value)
                {
                    case AlertCategory.CBRNE:
                        return Res.strings.cbrne;
                    case AlertCategory.Env:
                        return Res.strings.environmental;
                    case AlertCategory.Fire:
                        return Res.strings.fire;
                    case AlertCategory.Geo:
                        return Res.strings.geophysical;
                    case AlertCategory.Health:
                        return Res.strings.health;
                    case AlertCategory.Infra:
                        return Res.strings.infrastructure;
                    case AlertCategory.Met:
                        return Res.strings.meteorological;
                    case AlertCategory.Other:
                        return Res.strings.other;
                    case AlertCategory.Rescue:
                        return Res.strings.rescue;
                    case AlertCategory.Safety:
                        return Res.strings.safety;
                    case AlertCategory.Security:
                        return Res.strings.security;
                    case AlertCategory.Transport:
                        return Res.strings.transportation;
                    case AlertCategory.Exercise:
                        return Res.strings.exercise;
                    default:
                        // should never get here
                        break;
                }
            }

            // Reached only for a value with no case, such as an integer cast to the enum with no
            // named member; ToString then gives the number as text, for example "42".
            Logger.Warn($"Unknown alert category {category}");
            return category.ToString();
        }


        /// <summary>
        /// Gets the accessibility text for the alert category.
        /// </summary>
        public static string ToFriendlyStringForAutomation(this AlertCategory? category)
        {
            // Same null rule as the display version, so both texts are empty together.
            if (!category.HasValue) return "";

            if (category.HasValue)
            {
                switch (category.Value)
                {
                    case AlertCategory.CBRNE:
                        return Res.accessibility.cbrne;
                    case AlertCategory.Env:
                        return Res.accessibility.environmental;
                    case AlertCategory.Fire:
                        return Res.accessibility.fire;
                    case AlertCategory.Geo:
                        return Res.accessibility.geophysical;
                    case AlertCategory.Health:
                        return Res.accessibility.health;
                    case AlertCategory.Infra:
                        return Res.accessibility.infrastructure;
                    case AlertCategory.Met:
                        return Res.accessibility.meteorological;
                    case AlertCategory.Other:
                        return Res.accessibility.other;
                    case AlertCategory.Rescue:
                        return Res.accessibility.rescue;
                    case AlertCategory.Safety:
                        return Res.accessibility.safety;
                    case AlertCategory.Security:
                        return Res.accessibility.security;
                    case AlertCategory.Transport:
                        return Res.accessibility.transportation;
                    case AlertCategory.Exercise:
                        return Res.strings.exercise;
                    default:
                        // should never get here
                        break;
                }
            }

            // Unknown values fall back to the enum name here too, so assistive tools receive the
            // raw name.
            Logger.Verbose($"Unknown alert category for automation {category}");
            return category.ToString();
        }
    }
}
