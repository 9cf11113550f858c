using GarvaRel.Shared.Utils;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace GarvaRel.Shared.Utils
{
    public static class TextUtils
    {

		private static readonly int MaxOrgCodeLength = 300;
		private static readonly int MaxEmailLength = 254;
		private static readonly string pattern = @"^[^\.@]+(?:\.[^\.@]+)*@[^\.@]+(?:\.[^\.@]+)*$";
        private static readonly Regex regex = new Regex (pattern, RegexOptions.IgnoreCase);
		private static readonly Regex versionRegex = new Regex(@"[0-9][0-9]*\.[0-9][0-9]*\.[0-9][0-9]*(\.[0-9][0-9]*)?"); 


		/// <summary>
		/// Validates the length of the email.
		/// </summary>
		/// <returns><c>true</c>, if email length was validated, <c>false</c> otherwise.</returns>
		/// <param name="email">Email.</param>
		public static bool ValidateEmailLength(this string email)
		{
			// email must not be null; 254 characters still passes.
			if (email.Length > MaxEmailLength)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the email.
		/// </summary>
		/// <returns><c>true</c>, if email was validated, <c>false</c> otherwise.</returns>
		/// <param name="email">Email.</param>
		public static bool ValidateEmail(this string email)
		{
			return regex.IsMatch (email);
		}

		/// <summary>
		/// Validates the organization code.
		/// </summary>
		/// <returns><c>true</c>, if org code was validated, <c>false</c> otherwise.</returns>
		/// <param name="orgCode">Org code.</param>
		public static bool ValidateOrgCode(string orgCode)
		{
			return orgCode.Length <= MaxOrgCodeLength;
		}


        public static string Base64Encode(this byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }

		public static string Base64Encode(this string plainText)
		{
            return Convert.ToBase64String (Encoding.UTF8.GetBytes (plainText));
		}

        /// <summary>
        /// Returns the first three- or four-part numeric run found anywhere, so "v2.10.3-beta"
        /// gives "2.10.3"; null when none is found.
        /// </summary>
        public static string ParseSemVer(this string version)
        {
            var match = versionRegex.Match(version);
            if (match.Success)
            {
                return match.Value;
            }
            return null;
        }
    }

   
}
