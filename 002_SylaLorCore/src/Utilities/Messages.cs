namespace SylaLor.Core.Utilities;

/// <summary>
/// The names the app's messages are sent under.
/// </summary>
public static class Messages
{
    public const string ScenarioSelectedMsg = nameof(ScenarioSelectedMsg);
}
