namespace SylaLor.Core.Features;

/// <summary>
/// The tab InitializeComponent builds, and the ranking list's row template.
/// </summary>
public partial class KpiDriverMonthRankTab
{
    private KpiDriverMonthRankTab root;

    private sealed partial class app
    {
        public KpiDriverMonthRankTab root;

        public object LoadDataTemplate() => root.CreateRankItemView();
    }
}
