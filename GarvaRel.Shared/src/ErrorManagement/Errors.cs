/*
 * Builds one cached ErrorInfo for each Error enum value in the static constructor. Each entry
 * pairs the value's resx code with the matching ErrorCodes entry. ByStatusCode and
 * BySpecialStatusCode hand out these shared instances. BySpecialStatusCode also changes the
 * instance, so later ByStatusCode calls for the same error see that change. UnknownError builds a
 * fresh, uncached instance each time.
 */
using System.Collections.Generic;
using System;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ErrorManagement
{
    public static class Errors
    {
        private static readonly Dictionary<Error, ErrorInfo> infos;

        static Errors ()
        {
            ErrorCodes codes = new ErrorCodes ();

            infos = new Dictionary<Error, ErrorInfo> ();
            try
            {
                foreach (Error error in Enum.GetValues (typeof (Error)))
                {
                    var errorString = error.ToResxCode ();
                    // A resx code "x" gives the keys "x_title" and "x_message". Dictionary.Add
                    // throws if an error value is seen twice.
                    infos.Add (error, new ErrorInfo (error, errorString + "_title", errorString + "_message", codes [error]));
                }
            }
            catch (Exception ex)
            {
                Logger.Error ("Failed to initialize errors: {0}", ex);
                // The exception is rethrown, so the type initializer fails. Later uses of Errors
                // then throw TypeInitializationException.
                throw;
            }
        }

        public static ErrorInfo ByStatusCode (Error statusCode)
        {
            if (!infos.ContainsKey (statusCode))
                throw new InvalidOperationException ("StatusCode " + statusCode + " not found");

            return infos [statusCode];
        }

        public static ErrorInfo BySpecialStatusCode (Error statusCode)
        {
            if (!infos.ContainsKey (statusCode))
                throw new InvalidOperationException ("StatusCode " + statusCode + " not found");

            var info = infos [statusCode];
            // This changes the cached instance that every caller shares, not a copy.
            info.DismissLabel = Res.strings.OK;
            info.DisplayMessage = info.Message;
            return info;
        }

        public static ErrorInfo UnknownError (string message)
        {
            // "ZZZZ" stays unprefixed until ErrorCode adds the platform code.
            return new ErrorInfo (Error.UnknownGeneric, "Unknown Error", message, "ZZZZ");
        }

        public static void Init ()
        {
            // Reading the static field forces the static constructor to run here, so any setup
            // failure shows up at this call.
            object.Equals (infos, null);
        }
    }
}
