/*
 * Carries the outcome of a call: a success flag, a total count, the HTTP status and headers,
 * message, error and warning text, and a list of data objects.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http.Headers;

namespace PelleRix
{
    public class Response
    {
        /// <summary>
        /// Text fields start empty and Data starts as an empty list, so a fresh instance needs no
        /// null checks there. Success and TotalCount start at false and 0.
        /// </summary>
        public Response()
        {
            this.Data = new List<object>();
            this.Message = "";
            this.Error = "";
            this.Warning = "";
        }

        public bool Success { get; set; }
        public int TotalCount { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
        public string Warning { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public HttpResponseHeaders Headers { get; set; }
        public List<object> Data { get; set; }
    }
}
