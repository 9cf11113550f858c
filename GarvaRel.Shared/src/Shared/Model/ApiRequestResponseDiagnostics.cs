/*
 * Records one API request and its response for diagnostics, together with the time the record was
 * made.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Shared.Model
{
    public class ApiRequestResponseDiagnostics
    {
        /// <summary>
        /// Set in UTC when the object is constructed and cannot be changed afterwards.
        /// </summary>
        public DateTime StartTime { get; } = DateTime.UtcNow;
        public string Url { get; set; }
        public string Method { get; set; }
        public Dictionary<string,string> Headers { get; set; }
        public string Body { get; set; }
        public HttpStatusCode ResponseCode { get; set; }
        public string ResponseMessage { get; set; } = "";
    }
}
