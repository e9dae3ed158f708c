using System.Net;
using System.Net.Http.Headers;
using PelleNix.Entities.Constant;
using PelleNix.Utilities.Constant;
using Refit;

namespace PelleNix.Service;

/// <summary>
/// Builds the REST clients of the service interfaces on ServerConfig.ApiEndpoint. Each call carries
/// the session's token as a bearer token. The clients are the interfaces' committed Refit clients,
/// Refit.Implementation.Generated+{namespace without dots}{interface name} in the interface's
/// assembly.
/// </summary>
public static class RestServiceFactory
{
    /// <summary>
    /// The session token the server issued at sign-in; empty before it.
    /// </summary>
    public static string SessionToken { get; set; }

    public static T CreateService<T>()
    {
        var contract = typeof(T);
        var clientName = $"Refit.Implementation.Generated+{contract.Namespace?.Replace(".", string.Empty)}{contract.Name}";
        var clientType = contract.Assembly.GetType(clientName, throwOnError: true);
        var client = new HttpClient(new SessionHandler { InnerHandler = new HttpClientHandler() })
        {
            BaseAddress = new Uri(ServerConfig.ApiEndpoint),
            Timeout = TimeSpan.FromSeconds(60)
        };
        return (T)Activator.CreateInstance(clientType, client, RequestBuilder.ForType<T>(new RefitSettings()));
    }

    private class SessionHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(SessionToken))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", SessionToken);
            }
            var response = await base.SendAsync(request, cancellationToken);
            StaticSettings.IsUnauthorized = response.StatusCode != HttpStatusCode.Unauthorized;
            return response;
        }
    }
}
