/*
 * Checks that a service built by AddServicesSylaLor posts to the address in SYLALOR_API_URL. The
 * request carries the session token as a bearer header and the request object as a JSON body. The
 * test also checks that the service parses the JSON answer, using an HttpListener on a free
 * loopback port to receive the call.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using PelleNix.Service;
using PelleNix.Utilities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service;
using SylaLor.Service.IService;

namespace SylaLor.Tests.Service;

/// <summary>
/// A loopback listener stands in for the tracking server; SYLALOR_API_URL points the app at it.
/// </summary>
public class RestServiceTests
{
    [Fact]
    public async Task ServiceCallReachesItsRouteWithBodyAndTokenAndReturnsTheAnswer()
    {
        // The previous variable and token are saved and restored in finally, because both are
        // process-wide.
        var setting = Environment.GetEnvironmentVariable("SYLALOR_API_URL");
        var token = RestServiceFactory.SessionToken;
        var port = ServerAddress.FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        try
        {
            // ServerConfig.ApiEndpoint points elsewhere, so a request reaching the listener shows
            // that the environment variable is the address used.
            ServerConfig.ApiEndpoint = "http://apigateway.fleetcloud.example";
            Environment.SetEnvironmentVariable("SYLALOR_API_URL", $"http://127.0.0.1:{port}");
            RestServiceFactory.SessionToken = "token-1";

            var userId = Guid.NewGuid();
            var service = new ServiceCollection().AddServicesSylaLor().BuildServiceProvider().GetRequiredService<IVehicleOnlineService>();
            // The call is started without awaiting it. The test then takes the request from the
            // listener and checks the route, method, header and the body fields userID and
            // companyID. Only after writing the answer and closing the response does it await the
            // result.
            var call = service.GetListVehicleOnline(new VehicleOnlineRequest { UserID = userId, CompanyID = 7 });

            var context = await listener.GetContextAsync();
            var body = JsonDocument.Parse(await new StreamReader(context.Request.InputStream).ReadToEndAsync()).RootElement;
            Assert.Equal("/api/v1/vehicleonline/getlistvehicleonline", context.Request.Url.AbsolutePath);
            Assert.Equal("POST", context.Request.HttpMethod);
            Assert.Equal("Bearer token-1", context.Request.Headers["Authorization"]);
            Assert.Equal(userId, body.GetProperty("userID").GetGuid());
            Assert.Equal(7, body.GetProperty("companyID").GetInt32());

            var answer = Encoding.UTF8.GetBytes("""{"statusCode":200,"data":[{"VehicleId":5,"VehiclePlate":"29A-12345"}]}""");
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(answer);
            context.Response.Close();

            // The answer's status code and its single vehicle's plate come back in the parsed
            // result.
            var result = await call;
            Assert.Equal(200, result.statusCode);
            Assert.Equal("29A-12345", Assert.Single(result.data).VehiclePlate);
        }
        finally
        {
            Environment.SetEnvironmentVariable("SYLALOR_API_URL", setting);
            RestServiceFactory.SessionToken = token;
        }
    }
}
