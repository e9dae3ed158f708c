/*
 * Holds a single time and non-nullable temperature pair for charting.
 */
using System;

namespace SylaLor.Core.Features;

public class TemperatureChartDisplay
{
    public DateTime Time { get; set; }

    public float Temperature { get; set; }
}
