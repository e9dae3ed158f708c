/*
 * Holds one row of chart data: time, GPS speed, machine status, distance, an optional temperature,
 * and a brush for coloring it.
 */
using System;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class TemperatureChartChartDisplay
{
    public long Id { get; set; }

    public string? Title { get; set; }

    public DateTime Time { get; set; }

    public int VelocityGPS { get; set; }

    public string? MachineStatus { get; set; }

    public double Km { get; set; }

    /// <summary>
    /// Nullable, so a row can carry no temperature reading.
    /// </summary>
    public float? Temperature { get; set; }

    public Brush? Color { get; set; }
}
