/*
 * Turns enum member names into lowercase snake_case codes.
 */
using System.Text.RegularExpressions;

namespace GarvaRel.Shared.Utils
{
    public static class EnumExtensions
    {
        // Thanks to https://stackoverflow.com/questions/15169052/how-do-you-convert-a-pascalcase-string-to-snake-case
        public static string ToResxCode(this System.Enum e)
        {
            var enumString = e.ToString();
            return regex.Replace(enumString, "_").ToLower();
        }

        /// <summary>
        /// The pattern inserts "_" at three kinds of boundary: where an uppercase run meets a
        /// capitalised word, where a non-uppercase character is followed by an uppercase one, and
        /// where a letter meets a non-letter. For example, "HTTPServerError2" becomes
        /// "http_server_error_2".
        /// </summary>
        private static readonly Regex regex = new Regex(
            "(?<=[A-Z])(?=[A-Z][a-z]) |" +
            "(?<=[^A-Z])(?=[A-Z]) |" +
            "(?<=[A-Za-z])(?=[^A-Za-z])"
            , RegexOptions.IgnorePatternWhitespace);
    }
}
