using System.Diagnostics;
using System.Reflection;
using CommunityToolkit.Maui.Alerts;
using Microsoft.AspNetCore.Builder;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using Mopups.Services;
using SylaLor.Core.Features;
using SylaLor.Entities.Constant;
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

    /// <summary>
    /// The app's requests the server is answering now (the hubs' open connections left out).
    /// </summary>
    private int requestsInFlight;

    public string Url { get; private set; }
    public Application App { get; private set; }
    public Store Store => server.Services.GetRequiredService<Store>();

    /// <summary>
    /// The tracking server's services (its hubs, to push to the app).
    /// </summary>
    public IServiceProvider ServerServices => server.Services;

    public async Task InitializeAsync()
    {
        var port = ServerAddress.FreePort();
        Url = $"http://127.0.0.1:{port}";
        server = TrackingServer.Create(port);
        server.Use(async (context, next) =>
        {
            var counted = !context.Request.Path.Value.Contains("Hub", StringComparison.Ordinal);
            if (counted) Interlocked.Increment(ref requestsInFlight);
            try
            {
                await next();
            }
            finally
            {
                if (counted) Interlocked.Decrement(ref requestsInFlight);
            }
        });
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
    /// Back on the sign-in page, as after logging out: nothing left open over it, no session.
    /// </summary>
    public LoginViewModel StartAtLogin()
    {
        CloseAll();
        Resolve<INavigationService>().NavigateToMainPageAsync(nameof(LoginPage));
        SessionStorage.User = null;
        SessionStorage.ListVehicleOnline = [];
        SessionStorage.ListAppMenu = [];
        return WaitForPage<LoginPage>().ViewModel;
    }

    /// <summary>
    /// Signs in from the sign-in page as a user does and waits for the main tabs and their
    /// start-up (see WaitForMainTabs).
    /// </summary>
    public MainPage SignIn(string userName = "admin", string password = "Admin@123", bool closeStartUp = true)
    {
        var login = StartAtLogin();
        login.Login.UserName = userName;
        login.Login.Password = password;
        login.SignInCommand.Execute(null);
        return WaitForMainTabs(closeStartUp);
    }

    /// <summary>
    /// Waits until the app has signed out: the sign-in page is shown and the session is cleared.
    /// </summary>
    public LoginViewModel WaitForSignedOut()
    {
        var login = WaitForPage<LoginPage>().ViewModel;
        WaitFor(() => SessionStorage.User == null && SessionStorage.ListAppMenu?.Count == 0, "the session to end");
        return login;
    }

    /// <summary>
    /// The pages and popups the main tabs opened by themselves at the last start-up (update
    /// prompt, notices, reminders), top last.
    /// </summary>
    public List<Page> StartUpPages { get; private set; } = [];

    /// <summary>
    /// Waits for the main tabs and for their start-up: the vehicles and the menu load, then the
    /// checks' requests and the pages and popups they open (settled once the server has had no
    /// request and nothing more has opened for a second). They are listed in StartUpPages and,
    /// unless closeStartUp is false, closed, so a test starts on the tabs.
    /// </summary>
    public MainPage WaitForMainTabs(bool closeStartUp = true)
    {
        WaitFor(() => App.Windows[0].Page is MainPage, nameof(MainPage));
        WaitFor(() => SessionStorage.ListAppMenu?.Count > 0 && SessionStorage.ListVehicleOnline?.Count > 0, "the vehicles and the menu");
        return (MainPage)SettleStartUp(closeStartUp);
    }

    /// <summary>
    /// Waits until the start-up of the window's page has settled (see WaitForMainTabs).
    /// </summary>
    public Page SettleStartUp(bool closeStartUp = true)
    {
        var navigation = Settle();
        StartUpPages = navigation.ModalStack.Select(p => p is NavigationPage page ? page.CurrentPage : p).ToList();
        if (closeStartUp) CloseAll();
        return App.Windows[0].Page;
    }

    /// <summary>
    /// Waits until the app's loads have landed: the server has had no request and no page has
    /// opened or closed for a second (at most 10 s). Hands back the window page's navigation.
    /// </summary>
    public INavigation Settle()
    {
        var navigation = App.Windows[0].Page.Navigation;
        var count = -1;
        var still = Stopwatch.StartNew();
        var watch = Stopwatch.StartNew();
        while (still.Elapsed < TimeSpan.FromSeconds(1) && watch.Elapsed < TimeSpan.FromSeconds(10))
        {
            if (navigation.ModalStack.Count != count || Volatile.Read(ref requestsInFlight) > 0)
            {
                count = navigation.ModalStack.Count;
                still.Restart();
            }
            HostUiThread.Pause(TimeSpan.FromMilliseconds(20));
        }
        return navigation;
    }

    /// <summary>
    /// Closes every popup and page shown over the window's page.
    /// </summary>
    public void CloseAll()
    {
        Await(MopupService.Instance.PopAllAsync(false));
        var navigation = App.Windows[0].Page?.Navigation;
        while (navigation?.ModalStack.Count > 0)
        {
            Await(navigation.PopModalAsync(false));
        }
    }

    /// <summary>
    /// The views under the root; the app's background work may change them while they are read,
    /// so a read that meets a change is tried again.
    /// </summary>
    public static IReadOnlyList<IVisualTreeElement> Descendants(IVisualTreeElement root)
    {
        for (var tries = 1; ; tries++)
        {
            try
            {
                return root.GetVisualTreeDescendants();
            }
            catch (InvalidOperationException) when (tries < 50)
            {
                HostUiThread.Pause(TimeSpan.FromMilliseconds(20));
            }
        }
    }

    /// <summary>
    /// Waits until the condition holds (the app's work runs meanwhile), at most 30 s.
    /// </summary>
    public static void WaitFor(Func<bool> condition, string what)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException($"Timed out waiting for {what} (last message shown: {Message ?? "none"})");
            HostUiThread.Pause(TimeSpan.FromMilliseconds(20));
        }
    }

    /// <summary>
    /// Waits for the app's task, the app's work running meanwhile.
    /// </summary>
    public static void Await(Task task)
    {
        WaitFor(() => task.IsCompleted, "the app's task");
        task.GetAwaiter().GetResult();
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
