/*
 * Generic JSON reply wrapper whose status code arrives as text and is parsed on demand into the
 * Error enum.
 */
using GarvaRel.Shared.ErrorManagement;
using Newtonsoft.Json;
using System;

namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteResponse<TResult>
    {
        public TResult Result { get; set; }

        [JsonProperty("StatusCode")]
        public string StatusCodeString { get; set; }
        [JsonIgnore]
        public Error StatusCode
        {
            get
            {
                Error parsedError;

                // Parsing ignores case, so "ok" gives Error.Ok, and null or unmatched text gives
                // Error.UnknownGeneric. Numeric text also parses, because Enum.TryParse accepts
                // it.
                return Enum.TryParse(StatusCodeString, true, out parsedError) ? parsedError : Error.UnknownGeneric;
            }
        }

        public string StatusMessage { get; set; }

        public bool IsOkResponse()
        {
            // ApplicationWillExpire counts as success along with Ok.
            return StatusCode.Equals(Error.Ok) || StatusCode.Equals(Error.ApplicationWillExpire);
        }
    }
}
