/*
 * Sends licence activation and deactivation requests as JSON over one HttpClient per instance,
 * fetches text pages, and logs each step. ActivateAsync serializes the request and passes it to
 * SendActivationAsync, which posts it and reads the body as a success or error response depending
 * on the status code. DeactivateAsync posts in the same way but only logs the outcome. Failures
 * while posting or reading an activation or deactivation are logged and rethrown as
 * LicensingException, so callers catch a single exception type.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Norvatec.Licensing.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

internal partial class LicenseClient : IActivationClient
{
    private readonly ILogger _logger;

    /// <summary>
    /// Thirty seconds, set as the client's Timeout in the constructor and shown in debug logs; a
    /// post that runs longer throws inside the try blocks and reaches the caller wrapped in
    /// LicensingException.
    /// </summary>
    private readonly TimeSpan _requestTimeout = new TimeSpan(0, 0, 30);
    private readonly System.Net.Http.HttpClient _httpClient;

    /// <summary>
    /// The web site's version pages come from the web site's stand-in; every other request goes to
    /// the stand-in of the licence server, which refuses it.
    /// </summary>
    internal LicenseClient(string userAgent, ILogger logger) {
        // A null logger becomes NullLogger, so no later log call needs a null check.
        _logger = logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
        _httpClient = new System.Net.Http.HttpClient(new EditorSite.EditorSiteStandIn(new LicenceServer.LicenceServerStandIn())) { Timeout = _requestTimeout };
        // TryAddWithoutValidation accepts a user agent that strict header parsing would reject,
        // and it reports failure by returning false, which is ignored here.
        _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", userAgent);
    }

    private bool OnValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) {
        // The certificate is accepted only when the policy check reported no errors of any kind.
        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }

    public async Task<string> GetAsync(string url) {
        var response = await _httpClient.GetAsync(url).ConfigureAwait(false);

        // A failing status or missing content gives an empty string instead of an exception, so an
        // empty result covers both a failure and an empty page.
        if (!response.IsSuccessStatusCode || response.Content == null)
            return string.Empty;

        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
    }

    public async Task<ActivationResponse> ActivateAsync(string url, ActivationRequest request) {
        string jsonRequest = JsonHelper.Serialize(request);
        return await SendActivationAsync(url, jsonRequest).ConfigureAwait(false);
    }

    private async Task<ActivationResponse> SendActivationAsync(string url, string jsonRequest) {
        var content = new System.Net.Http.StringContent(jsonRequest, Encoding.UTF8, "application/json");
        try {
            _logger.LogDebug($"Http Request - Sending (Request timeout: {_requestTimeout})");
            var response = await _httpClient.PostAsync(url, content)
                .ConfigureAwait(false);

            _logger.LogDebug($"Http Request - Sent");
            if (response.Content != null) {
                string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // The status picks the type: a 2xx body is read as ActivationSuccessResponse, and
                // any other status, such as 400, is read as ActivationErrorResponse and returned
                // rather than thrown.
                if (response.IsSuccessStatusCode) {
                    return JsonConvert.DeserializeObject<ActivationSuccessResponse>(responseContent);
                }
                _logger.LogDebug("Http Request - Error " + responseContent);
                return JsonConvert.DeserializeObject<ActivationErrorResponse>(responseContent);
            }
            else {
                // This throw is caught below, so the caller receives a LicensingException whose
                // inner exception is this one.
                throw new LicensingException(new Exception("No response from server"));
            }
        }
        catch (Exception ex) {
            _logger.LogError(ex, ex.Message);
            throw new LicensingException(ex);
        }
    }

    public async Task DeactivateAsync(string url, DeactivationRequest request) {
        try {
            string json = JsonHelper.Serialize(request);
            HttpResponseMessage responseMessage = null;
            var httpContent = new StringContent(json, Encoding.UTF8, "application/json");

            _logger.LogDebug($"Deactivate Request - Sending (Request timeout: {_requestTimeout})");
            var response = await _httpClient.PostAsync(url, httpContent).ConfigureAwait(false);

            _logger.LogDebug($"Deactivate Request - Sent");

            if (response.Content != null) {
                responseMessage = response;
                string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Deactivation returns nothing; a failing status is only logged, and only
                // transport or read errors reach the caller.
                if (responseMessage.IsSuccessStatusCode) {
                    _logger.LogDebug($"Deactivate Request - Completed successfully");
                } else {
                    _logger.LogError($"Deactivate Request - {response.StatusCode} - {response.ReasonPhrase} ({responseContent})");
                }
            }
            else {
                _logger.LogError($"Deactivate Request - No response from server | {response.StatusCode} - {response.ReasonPhrase})");
            }
        }
        catch (Exception ex) {
            _logger.LogError(ex, ex.Message);
            throw new LicensingException(ex);
        }
    }
}

internal class LicensingException : Exception
{
    /// <summary>
    /// Copies the wrapped exception's message and keeps that exception as InnerException; a null
    /// argument throws NullReferenceException when its message is read.
    /// </summary>
    public LicensingException(Exception ex) : base(ex.Message, ex) {
    }
}

internal class StringBox
{
    /// <summary>
    /// Set only by the constructor, so the value cannot change after the box is created.
    /// </summary>
    internal string Value { get; private set; }

    internal StringBox(string value) {
        Value = value;
    }
}
