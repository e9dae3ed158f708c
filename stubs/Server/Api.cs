using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server;

/// <summary>
/// Shared helpers of the route groups: the answer envelope, the signed-in user and paging.
/// </summary>
public static class Api
{
    /// <summary>
    /// Routes open without a session: signing in, the OTP steps and password recovery.
    /// </summary>
    private static readonly string[] OpenRoutes =
    [
        "/api/v1/authentication/login", "/api/v2/authentication/validatephonebyuser", "/api/v1/otp/", "/api/v2/otp/",
        "/api/v1/authentication/changepasswordforget", "/recaptcha/", "/api/v1/ping/", "/api/v1/mobileconfigurations/",
        "/api/v1/mobileappversion/getmobileappversion",
    ];

    public static IResult Ok<T>(T data) => Results.Json(new ResponseBase<T> { statusCode = 200, data = data });

    /// <summary>
    /// An answer the server refused: the status code with no data.
    /// </summary>
    public static IResult Fail<T>(int statusCode, T data = default) => Results.Json(new ResponseBase<T> { statusCode = statusCode, data = data });

    public static bool NeedsSession(PathString path) =>
        path.StartsWithSegments("/api") && !OpenRoutes.Any(route => path.Value.StartsWith(route, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The session of the bearer token the call carries, or null. A session still waiting for its
    /// two-factor check only opens the OTP routes.
    /// </summary>
    public static Session Session(HttpContext context, Store store)
    {
        var header = context.Request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ", StringComparison.Ordinal)) return null;
        return store.Sessions.TryGetValue(header[7..], out var session) && !session.AwaitingOtp ? session : null;
    }

    /// <summary>
    /// The signed-in user of the call (the session check already ran).
    /// </summary>
    public static UserData User(HttpContext context, Store store) => Session(context, store)?.User;

    /// <summary>
    /// One page of the items; pages count from 1, and a page size of 0 or less means all.
    /// </summary>
    public static List<T> Page<T>(IEnumerable<T> items, int pageIndex, int pageSize) =>
        pageSize <= 0 ? items.ToList() : items.Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize).ToList();
}
