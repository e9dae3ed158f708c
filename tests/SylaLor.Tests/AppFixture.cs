using System.Diagnostics;
using System.Reflection;
using CommunityToolkit.Maui.Alerts;
using Microsoft.AspNetCore.Builder;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using SylaLor.Core.Features;
using SylaLor.Host;
using SylaLor.Server;

namespace SylaLor.Tests;

/// <summary>
/// The tracking server's stand-in on a free loopback port and the app started once, as the Host
/// starts it, pointed at the server. The app's tests run one at a time in the App collection.
/// </summary>
public sealed class AppFixture : IAsyncLifetime
{
    private WebApplication server;

    public string Url { get; private set; }
    public Application App { get; private set; }
    public Store Store => server.Services.GetRequiredService<Store>();

    public async Task InitializeAsync()
    {
        var port = ServerAddress.FreePort();
        Url = $"http://127.0.0.1:{port}";
        server = TrackingServer.Create(port);
        await server.StartAsync();
        Environment.SetEnvironmentVariable("SYLALOR_API_URL", Url);
        App = AppHost.Start();
    }

    public async Task DisposeAsync() => await server.DisposeAsync();

    /// <summary>
    /// The page the user sees: the top modal page (the page inside it when it is a navigation
    /// page), else the window's page.
    /// </summary>
    public Page Shown
    {
        get
        {
            var page = AppHost.ShownPage(App);
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }
    }

    public T Resolve<T>() => ServiceHelpers.GetService<T>();

    /// <summary>
    /// Back on the sign-in page, as after logging out.
    /// </summary>
    public LoginViewModel StartAtLogin()
    {
        Resolve<INavigationService>().NavigateToMainPageAsync(nameof(LoginPage));
        return WaitForPage<LoginPage>().ViewModel;
    }

    /// <summary>
    /// Signs in from the sign-in page as a user does and waits for the main tabs.
    /// </summary>
    public MainPage SignIn(string userName = "admin", string password = "Admin@123")
    {
        var login = StartAtLogin();
        login.Login.UserName = userName;
        login.Login.Password = password;
        login.SignInCommand.Execute(null);
        return WaitForPage<MainPage>();
    }

    /// <summary>
    /// Waits until the condition holds (the app's work runs in the background), at most 30 s.
    /// </summary>
    public static void WaitFor(Func<bool> condition, string what)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException($"Timed out waiting for {what}");
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Waits until a page of the type is shown and has appeared (its view model initialized).
    /// </summary>
    public T WaitForPage<T>() where T : Page
    {
        WaitFor(() => Shown is T page && HasAppeared(page), typeof(T).Name);
        return (T)Shown;
    }

    private static bool HasAppeared(Page page) =>
        (bool)typeof(Page).GetProperty("HasAppeared", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(page)!;

    /// <summary>
    /// The text of the message bar the app shows last.
    /// </summary>
    public static string Message => Snackbar.Current?.Text;
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
