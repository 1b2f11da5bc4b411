/*
 * Sends HTTP requests to the API after checking for a network connection, adding the session id as
 * a BxSID cookie and a fresh GUID as the X-Request-ID header. SendAsync reads the body, parses it
 * into a Response and overwrites its status code and headers from the HTTP message. Transport
 * failures are reported with their innermost exception and rethrown as ApiSendFailedException.
 * Non-success responses are reported through ShouldReportError and CaptureErrorMessage, then
 * returned rather than thrown. GetResponse returns the raw HttpResponseMessage without parsing,
 * catching or reporting anything.
 */
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Plugin.Connectivity.Abstractions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace PelleRix
{
    public class ApiCallService : IApiCallService
    {
        private readonly IConnectivity connectivity;
        private readonly IErrorReportService errorReportService;
        private readonly IHttpClientFactory httpClientFactory;

        public ApiCallService(
            Plugin.Connectivity.Abstractions.IConnectivity connectivity,
            IErrorReportService errorReportService,
            IHttpClientFactory httpClientFactory)
        {
            this.connectivity = connectivity;
            this.errorReportService = errorReportService;
            this.httpClientFactory = httpClientFactory;
        }

        public async Task<HttpResponseMessage> GetResponse(HttpMethod method, string service, string bxSID)
        {
            this.ValidateInternetConnection();
            // The request id is only sent as a header here; unlike SendAsync, exceptions from
            // sending are neither caught nor reported.
            var requestId = System.Guid.NewGuid().ToString();
            var httpResponse = await this.SendJsonAsync(method, service, bxSID, requestId, null);
            return httpResponse;
        }

        public async Task<Response> SendAsync(HttpMethod method, string service, string bxSID, StringContent content = null)
        {
            // With no connection this throws NoInternetConnectionException before a request id
            // exists, so nothing is sent or reported.
            this.ValidateInternetConnection();

            var requestId = System.Guid.NewGuid().ToString();
            var json = "";
            HttpResponseMessage httpResponse;
            Response response;
            try
            {
                httpResponse = await this.SendJsonAsync(method, service, bxSID, requestId, content);
                if (httpResponse.Content != null)
                {
                    json = await httpResponse.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // Walks to the innermost exception so its message, not a wrapper's, goes to the
                // error report and the new exception; the outer chain is dropped.
                for (; ex.InnerException != null; ex = ex.InnerException) { }
                this.CaptureException(ex, service, requestId, method);
                throw new ApiSendFailedException(ex.Message);
            }

            // Runs outside the try, so only requests that got an HTTP response are parsed.
            response = this.GetResponse(httpResponse, json);
            if (!response.Success)
            {
                // A failed response is reported but still returned, so the caller has to check
                // Success.
                this.CaptureErrorMessage(response, service, requestId, method);
            }

            return response;
        }

        private async Task<HttpResponseMessage> SendJsonAsync(HttpMethod method, string service, string bxSID, string requestId, StringContent content = null)
        {
            var request = new HttpRequestMessage(method, service);
            // An empty or whitespace session id sends no cookie at all.
            if (!string.IsNullOrWhiteSpace(bxSID))
            {
                request.Headers.Add("Cookie", $"BxSID={bxSID}");
            }

            if (!string.IsNullOrWhiteSpace(requestId))
            {
                request.Headers.Add("X-Request-ID", requestId);
            }

            if (content != null)
            {
                request.Content = content;
            }
            var client = this.httpClientFactory.Create();
            var response = await client.SendAsync(request);
            return response;
        }

        private Response GetResponse(HttpResponseMessage httpResponse, string json)
        {
            Response response = null;
            try
            {
                // An empty body, or JSON that fails to deserialize, leaves response null; the
                // parse error is swallowed and an empty Response is used instead.
                if (!string.IsNullOrWhiteSpace(json))
                {
                    response = JsonConvert.DeserializeObject<Response>(json);
                }
            }
            catch
            {
            }

            if (response == null)
            {
                response = new Response();
            }

            // Set after parsing, so these always come from the HTTP message even if the body JSON
            // had fields with the same names.
            response.StatusCode = httpResponse.StatusCode;
            response.Headers = httpResponse.Headers;

            return response;
        }

        public void CaptureErrorMessage(Response response, string service, string requestId, HttpMethod method)
        {
            try
            {
                // Reporting runs inside try/catch so a failing error service cannot replace the
                // API response with its own exception.
                if (!ShouldReportError(service, response.StatusCode))
                {
                    return;
                }

                var errorMessage = $"Api response indicates failure. " + (response.Error ?? response.StatusCode.ToString());
                var props = new Dictionary<string, object>
                {
                    { "Endpoint", service },
                    { "RequestId", requestId },
                    { "HttpMethod", method.ToString() }
                };
                this.errorReportService.CaptureMessage(errorMessage, props);
            }
            catch
            {
            }
        }

        public void CaptureException(Exception exception, string service, string requestId, HttpMethod method)
        {
            try
            {
                var props = new Dictionary<string, object>
                {
                    { "Endpoint", service },
                    { "RequestId", requestId },
                    { "HttpMethod", method.ToString() }
                };
                this.errorReportService.CaptureException(exception, props);
            }
            catch
            {
            }
        }
        public bool ShouldReportError(string service, HttpStatusCode statusCode)
        {
            // For example, a failing URL containing "1.0/login" is never reported, and a 404, 401
            // or 440 is skipped for every endpoint; ApiCallManager retries 401 and 440 after
            // renewing the session.
            return !service.ContainsIgnoreCase("1.0/data")
                && !service.ContainsIgnoreCase("1.0/locks")
                && !service.ContainsIgnoreCase("1.0/login")
                && !service.ContainsIgnoreCase("1.0/status")
                && !service.ContainsIgnoreCase("1.0/printers")
                && !service.ContainsIgnoreCase("1.0/labels")
                && statusCode != HttpStatusCode.NotFound
                && statusCode != (HttpStatusCode)440
                && statusCode != HttpStatusCode.Unauthorized;
        }

        private void ValidateInternetConnection()
        {
            if (!this.connectivity.IsConnected)
            {
                // Thrown directly, outside SendAsync's try, so it is never wrapped as
                // ApiSendFailedException or reported.
                throw new NoInternetConnectionException("Check the internet connection.");
            }
        }
    }
}
