// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): spline series.
namespace Syncfusion.Maui.Charts;

/// <summary>A smooth line through the points.</summary>
public class SplineSeries : CartesianSeries
{
}

/// <summary>A smooth line through the points with the area under it filled.</summary>
public class SplineAreaSeries : CartesianSeries
{
}
