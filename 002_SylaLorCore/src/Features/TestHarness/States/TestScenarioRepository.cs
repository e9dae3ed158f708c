/*
 * Loads and stores the test scenario list. Outside test harness mode the list comes from a JSON
 * file in the app data directory. In harness mode the list comes from the in-memory list on the
 * StoppedBookingManager instance. The chosen scenario index and state text are kept in
 * Preferences. A failed read blocks later saves, so a file that could not be parsed is not
 * replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Linq;
using Microsoft.Maui.Storage;
using System.Diagnostics;

namespace SylaLor.Core.Features.TestHarness.States;

public class TestScenarioRepository
{
    private const string FileName = "TestScenarios.json";

    // Set when the last read of the stored scenarios failed, so that file is not overwritten.
    private static bool _loadFailed;

    public TestScenarioRepository()
    {
    }

    /// <summary>
    /// Returns an empty list when the file is missing. It also returns one when reading or parsing
    /// throws, and then marks the load as failed.
    /// </summary>
    public List<TestScenarioState> GetTestScenarios()
    {
        List<TestScenarioState> ret = new List<TestScenarioState>();

        try
        {
            // The flag is cleared before each read, so one successful read allows saving again.
            _loadFailed = false;
            if (StoppedBookingManager.TestHarnessMode)
                ret = StoppedBookingManager.Instance.TestScenarios;
            else
            {
                var filePath = Path.Combine(FileSystem.AppDataDirectory, FileName);

                if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
                {
                    // read file contents, if its does not exist return an empty model
                    var contents = File.ReadAllText(filePath);
                    ret = JsonSerializer.Deserialize<List<TestScenarioState>>(contents);
                }
            }
        }
        catch (Exception ex)
        {
            _loadFailed = true;
            Debug.WriteLine($"TestScenarioRepository.GetTestScenario: ex={ex}");
        }

        return ret;
    }

    /// <summary>
    /// Returns 0 and writes nothing after a failed read. Otherwise it writes the file in both modes
    /// and returns the number of scenarios written.
    /// </summary>
    public int SaveTestScenarios(List<TestScenarioState> scenarios)
    {
        if (_loadFailed)
            return 0;

        var filePath = Path.Combine(FileSystem.AppDataDirectory, FileName);
        File.WriteAllText(filePath, JsonSerializer.Serialize(scenarios));
        // In harness mode the in-memory list is replaced too, so the next read returns the saved
        // list.
        if (StoppedBookingManager.TestHarnessMode)
        {
            StoppedBookingManager.Instance.TestScenarios = scenarios;
        }

        return scenarios.Count;
    }

    /// <summary>
    /// A stored index of 1 or more gives true, and the default of -1 keeps the initial true. If
    /// reading throws, the result is whether any scenario is described "Initial".
    /// </summary>
    public bool CanAdd()
    {
        bool ret = true;
        try
        {
            if (CurrentScenario > 0)
                ret = CurrentScenario >= 1;
        }
        catch (Exception ex)
        {
            ret = GetScenarios().Where(m => m.Description == "Initial").Any();
        }

        return ret;
    }

    public int CurrentScenario
    {
        // Returns -1 when no scenario has been stored.
        get => Preferences.Get("CurrentScenario", -1);
        set => Preferences.Set("CurrentScenario", value);
    }

    public string CurrentState
    {
        get => Preferences.Get("ScenarioState", "");
        set => Preferences.Set("ScenarioState", value);
    }

    public List<TestScenarioState> GetScenarios() => GetTestScenarios();
}
