namespace SylaLor.Core.Features.TestHarness.States;

/// <summary>
/// The scenario that starts from nothing: choosing it keeps the scenarios page open.
/// </summary>
public class InitialState : StateNeeds
{
}
