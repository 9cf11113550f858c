/*
 * Collects HTTP request/response records for diagnostics in one shared in-memory queue. A caller
 * passes a request/response pair to Enqueue. Enqueue builds a record only when the application
 * code matches, then adds it under the queue's lock. Readers take records back out through
 * Dequeue, Count or the queue itself. Instance creates the shared object once, with double-checked
 * locking on a separate lock object.
 */
using Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Net.Http;
using GarvaRel.Shared;

namespace Shared.Utils
{
    /// <summary>
    /// Process-wide buffer of API request/response records kept for diagnostics; requests end on
    /// several threads, so records are added under a lock.
    /// </summary>
    public class DiagnosticsQueue
    {
        /// <summary>
        /// Guards only creation of the singleton; access to the records locks on the queue object
        /// itself.
        /// </summary>
        private static readonly object instanceLock = new object();
        private Queue<ApiRequestResponseDiagnostics> queue;
        private static DiagnosticsQueue instance;

        public static DiagnosticsQueue Instance
        {
            get
            {
                if (instance == null)  // lock only first-time execution to create singleton
                {
                    lock (instanceLock)
                    {
                        if (instance == null)
                        {
                            instance = new DiagnosticsQueue(); // no other thread can create instance
                        }
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// The constructor is public, so each direct construction gets its own empty queue,
        /// separate from the one behind Instance.
        /// </summary>
        public DiagnosticsQueue()
        {
            queue = new Queue<ApiRequestResponseDiagnostics>();
        }

        public void Enqueue(ApiRequestResponseDiagnostics record)
        {
            lock (queue) queue.Enqueue(record);
        }

        public void Enqueue(HttpRequestMessage requestMessage, HttpResponseMessage responseMessage)
        {
            try
            {
                // Only an application code equal to "DAN", ignoring case, keeps records; for any
                // other code the pair is dropped before either body is read.
                if (!Settings.Instance.ApplicationCode.Equals("DAN", StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }
                // The record is built before the lock is taken, so the blocking body reads never
                // hold up other threads that are enqueuing.
                ApiRequestResponseDiagnostics record = MapHttpRequestAndResponse(requestMessage, responseMessage);
                lock (queue) queue.Enqueue(record);
            }catch (Exception ex)
            {
                // An exception from the settings lookup or from mapping is logged at verbose level
                // with its stack trace and goes no further, so a diagnostics failure never reaches
                // the HTTP caller.
                Logger.Verbose(ex.StackTrace);
            }
        }
        
        private ApiRequestResponseDiagnostics MapHttpRequestAndResponse(HttpRequestMessage requestMessage,HttpResponseMessage responseMessage)
        {
            ApiRequestResponseDiagnostics record = new ApiRequestResponseDiagnostics();
            record.Url = requestMessage.RequestUri.ToString();
            record.Method = requestMessage.Method.ToString();
            Dictionary<string, string> headers = new Dictionary<string, string>();
            foreach (var header in requestMessage.Headers)
            {
                // A header with several values is joined with commas, so values "a" and "b" become
                // "a,b"; only request headers are copied, not content headers.
                headers[header.Key] = string.Join(",",header.Value);
            }
            record.Headers = headers;
            record.ResponseCode = responseMessage.StatusCode;
            // Blocks until the whole response body has been read as a string.
            record.ResponseMessage = responseMessage.Content.ReadAsStringAsync().Result;
            // Body stays unset for requests without content, such as a typical GET.
            if (requestMessage.Content != null)
            {
               record.Body = requestMessage.Content.ReadAsStringAsync().Result;
            }
            return record;
        }
        public ApiRequestResponseDiagnostics Dequeue()
        {
            return queue.Dequeue();
        }

        public Queue<ApiRequestResponseDiagnostics> GetQueue()
        {
            return queue;
        }

        public int Count()
        {
            return queue.Count;
        }

    }
}
