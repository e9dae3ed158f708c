/*
 * Signs in through the service layer against the shared app fixture, first with a wrong password
 * and then a right one. The session ID returned by the successful login is put in the static
 * SessionStorage before the vehicle list is requested with the signed-in user and company IDs.
 */
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service;
using SylaLor.Service.IService;

namespace SylaLor.Tests.Service;

[Collection("App")]
public class SignInTests(AppFixture app)
{
    /// <summary>
    /// Each call builds a new service provider, so the two resolved services share no container
    /// instances.
    /// </summary>
    private static T Resolve<T>() => new ServiceCollection().AddServicesSylaLor().BuildServiceProvider().GetRequiredService<T>();

    [Fact]
    public async Task RightPasswordGetsASessionThatOpensTheApiAndAWrongOneIsRefused()
    {
        Environment.SetEnvironmentVariable("SYLALOR_API_URL", app.Url);
        var authentication = Resolve<IAuthenticationService>();

        var refused = await authentication.Login(new LoginRequest { UserName = "admin", Password = "wrong" });
        Assert.Equal(401, refused.statusCode);
        Assert.Null(refused.data);

        var signedIn = await authentication.Login(new LoginRequest { UserName = "admin", Password = "Admin@123" });
        Assert.Equal(200, signedIn.statusCode);
        Assert.False(string.IsNullOrEmpty(signedIn.data.SessionID));

        // The vehicle request carries no session itself, so the session ID must be stored here
        // before that call.
        SessionStorage.SessionID = signedIn.data.SessionID;
        var vehicles = await Resolve<IVehicleOnlineService>().GetListVehicleOnline(new VehicleOnlineRequest { UserID = signedIn.data.UserId, CompanyID = signedIn.data.CompanyId });
        Assert.NotEmpty(vehicles.data);
    }
}
