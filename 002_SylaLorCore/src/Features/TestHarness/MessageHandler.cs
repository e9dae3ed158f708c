using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SylaLor.Core.Features.TestHarness;

/// <summary>
/// Sends a value to the app's messenger under the message's name, for whoever registered for it.
/// </summary>
public static class MessageHandler
{
    public static void SendMessage<TValue>(object sender, string message, TValue value) =>
        WeakReferenceMessenger.Default.Send(new ValueChangedMessage<TValue>(value), message);
}
