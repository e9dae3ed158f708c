namespace SylaLor.Core.Features;

/// <summary>
/// The named part InitializeComponent builds (the bar of the most frequent violation, which the
/// other bars are scaled against), and the violations list's row.
/// </summary>
public partial class KpiDriverGeneralPointMeTab
{
    private Border violetInfoMaxValue;

    private object CreateViolateInfoItem() => LoadDataTemplate();
}
