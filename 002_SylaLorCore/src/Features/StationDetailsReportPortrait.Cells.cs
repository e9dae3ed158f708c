namespace SylaLor.Core.Features;

/// <summary>
/// The cells InitializeComponent's columns build, each from its template.
/// </summary>
public partial class StationDetailsReportPortrait
{
    private object CreateTimeInStationCell() => CreateTimeInStationTemplate().CreateContent();

    private object CreateTimeOutStationCell() => CreateTimeOutStationTemplate().CreateContent();

    private object CreateRouteCell() => CreateRouteButtonTemplate().CreateContent();

    private object CreateLinkVideoCell() => CreateViewVideoLabel();
}
