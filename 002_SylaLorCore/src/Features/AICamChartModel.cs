/*
 * Pairs a name with an integer value for a chart, both exposed as observable properties.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Features;

public partial class AICamChartModel : BaseModel
{
    [ObservableProperty]
    private string name;

    [ObservableProperty]
    private int value;
}
