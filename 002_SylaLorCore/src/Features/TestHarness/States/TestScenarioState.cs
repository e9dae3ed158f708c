/*
 * Describes one saved scenario: its label, creation time, booking events to prepare, an attached
 * object, and a disabled flag.
 */
using System;

namespace SylaLor.Core.Features.TestHarness.States;

public partial class TestScenarioState
{
    public string Description { get; set; }
    public DateTime Timestamp { get; set; }
    /// <summary>
    /// The page checks this object's runtime type to decide whether the scenario counts as the
    /// initial state.
    /// </summary>
    public StateNeeds StateToPrepare { get; set; }
    public object StateObject { get; set; }

    public bool Disabled { get; set; } = false;
}
