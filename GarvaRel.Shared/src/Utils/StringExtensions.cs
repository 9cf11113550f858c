/*
 * Trimming helpers that turn null or empty input into an empty string instead of throwing.
 */
using System;
using System.Linq;

namespace GarvaRel.Shared.Utils
{
    public static class StringExtensions
    {
        public static string SafeTrim(this string value)
        {
            if (!string.IsNullOrEmpty(value))
                return value.Trim();
            else
                return string.Empty;
        }

        /// <summary>
        /// Trims first, then cuts: "  abcd  " with maxLength 2 gives "ab".
        /// </summary>
        public static string SafeTrim(this string value, int maxLength)
        {
            value = value.SafeTrim();
            return value.Substring(0, Math.Min(maxLength, value.Length));
        }
    }
}
