/*
 * Turns conference call text of the form bridge number, lowercase x, passcode into a dial string
 * with ",," between the two parts, and checks dial strings against a digits-and-commas pattern.
 * FormatConferenceCallString splits the text through GetBridgeNumber and GetPasscode, trims commas
 * and spaces, and returns null on any exception.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

 namespace GarvaRel.Shared.Utils
{
    public static class ConferenceCallUtils
    {
        /// <summary>
        /// Formats a call string
        /// </summary>
        /// <param name="callInfo"></param>
        /// <returns></returns>
        public static string FormatConferenceCallString(string callInfo)
        {
            try
            {
                string conferenceInfo = "";
                // Text without a lowercase x is returned unchanged, spaces included; the match is
                // case-sensitive, so an uppercase X does not count.
                if (callInfo.Contains("x"))
                {
                    var bridgeNumber = GetBridgeNumber(callInfo);
                    var passcode = GetPasscode(callInfo);

                    if (bridgeNumber != null && passcode != null)
                    {
                        // Leading commas on the bridge and trailing commas on the passcode are
                        // dropped so that the separator can be set again below.
                        if (bridgeNumber.StartsWith(","))
                        {
                            while (bridgeNumber.StartsWith(","))
                            {
                                bridgeNumber = bridgeNumber.Substring(1);
                            }
                        }

                        if (passcode.EndsWith(","))
                        {
                            while (passcode.EndsWith(","))
                            {
                                passcode = passcode.Substring(0, passcode.LastIndexOf(","));
                            }
                        }

                        conferenceInfo = bridgeNumber + passcode;

                        if(conferenceInfo.Contains("x"))
						    conferenceInfo = callInfo.Replace("x", "");

                        // Example: "555 1234 x 9876" gives bridge "555 1234 " and passcode "9876".
                        // There are no commas, so they are joined as "555 1234 ,,9876" and spaces
                        // are removed to give "5551234,,9876". For "5551234,x9876" the single
                        // comma becomes ",,". Two or more commas are left as they are.
                        int startcharcount = conferenceInfo.Count(f => f == ',');

                        if (startcharcount == 1)
                            conferenceInfo = conferenceInfo.Replace(",", ",,");
                        else if (startcharcount <= 1)
                            conferenceInfo = string.Join(",,", bridgeNumber, passcode);

                        return conferenceInfo.Replace(" ", "");
                    }
                }
                else
                {
                    conferenceInfo = callInfo;
                    return conferenceInfo;
                }
            }
            catch (Exception ex)
            {
                // Errors such as a null callInfo are logged, and the method returns null.
                Logger.Info("Exception: " + ex);
            }
            return null;
        }
        /// <summary>
        /// An optional sign, optional digits, any commas, then at least one digit to the end.
        /// "+123,,456" and "7" match; "123," and "12a" do not.
        /// </summary>
        private static readonly Regex expression = new Regex(@"^[-+]?[0-9]*\,*?[0-9]+$");

        /// <summary>
        /// Checks whether the given number is conference call info valid
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool isConfernceCallInfoValid(string number)
        {
            // Null or non-matching input gives false.
            bool result = false;

            try
            {
                if (number != null && expression.Match(number).Success)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Verbose("Exception: " + ex);
            }

            return result;
        }

        /// <summary>
        /// Gets the bridgenumber of given call info
        /// </summary>
        /// <param name="callInfo"></param>
        /// <returns></returns>
        public static string GetBridgeNumber(string callInfo)
        {
            if (callInfo.Contains("x"))
            {
                // Returns the text before the first x with its spaces kept;
                // FormatConferenceCallString removes them later.
                return callInfo.Split('x')[0];
            }
            return callInfo.Replace(" ", "");
        }

        /// <summary>
        /// Gets the passcode of given call info
        /// </summary>
        /// <param name="callInfo"></param>
        /// <returns></returns>
        public static string GetPasscode(string callInfo)
        {
            if (callInfo.Contains("x"))
            {
                // Only the segment between the first and second x is used; anything after a second
                // x is dropped.
                return callInfo.Split('x')[1].Replace(" ", "");
            }
            Logger.Info("GetPasscode : Passcode is missing");
            return null;
        }
    }
}
