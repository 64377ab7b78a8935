// Stand-in for the licence server (outside code that cannot be had): the HTTP handler through which
// the program's licence client sends its requests. It refuses every request, as a server that
// knows no licence would: 403 Forbidden with an error body. It never confirms an activation.
using System.Net;
using System.Net.Http;
using System.Text;

namespace LicenceServer
{
    public sealed class LicenceServerStandIn : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = new HttpResponseMessage(HttpStatusCode.Forbidden)
            {
                RequestMessage = request,
                Content = new StringContent("{\"message\":\"No licence is known to this server.\",\"errorCode\":403}", Encoding.UTF8, "application/json"),
            };
            return Task.FromResult(response);
        }
    }
}
