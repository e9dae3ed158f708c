using System.Diagnostics;

namespace PelleNix.Utilities.Logger;

/// <summary>
/// Writes the app's diagnostic messages to the debug output and the console.
/// </summary>
public static class Logger
{
    public static void WriteError(string method, Exception exception)
    {
        Write($"[ERROR] {method}: {exception}");
    }

    public static void WriteDebug(string message)
    {
        Write($"[DEBUG] {message}");
    }

    private static void Write(string text)
    {
        Debug.WriteLine(text);
        Console.Error.WriteLine(text);
    }
}
