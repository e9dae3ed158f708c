using System.Collections.Generic;

namespace SylaLor.Core.Features.TestHarness.States;

/// <summary>
/// In harness mode the test scenarios are kept in memory here instead of being read from their file.
/// </summary>
public class StoppedBookingManager
{
    public static bool TestHarnessMode { get; set; }

    public static StoppedBookingManager Instance { get; } = new();

    public List<TestScenarioState> TestScenarios { get; set; } = [];
}
