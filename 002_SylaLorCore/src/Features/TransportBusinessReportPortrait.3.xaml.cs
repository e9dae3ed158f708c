/*
 * Code-behind for a portrait report view that sizes its chart and grid containers to its own
 * height, starts chart loading once the view model's data is ready, and builds a tappable route
 * label template.
 */
using PelleNix.Core.Models.Fields;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Data;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

public partial class TransportBusinessReportPortrait : ContentView
{
    private bool _isCapturingPortraitSnapshot;

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        AppLogService.Debug("CHART_DATA_DEBUG", $"Portrait OnSizeAllocated. width={width}, height={height}");

        // Non-positive heights are skipped so neither container gets a collapsed height request.
        if (height <= 0)
            return;

        // Writes only on change; a repeated height leaves the request untouched.
        if (PortraitMiniChartContainer != null && PortraitMiniChartContainer.HeightRequest != height)
            PortraitMiniChartContainer.HeightRequest = height;

        if (PortraitGridContainer != null && PortraitGridContainer.HeightRequest != height)
            PortraitGridContainer.HeightRequest = height;
    }


    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not TransportBusinessReportViewModel vm)
            return;

        // Defaults are restored before awaiting, so filter fields exist while data is pending.
        if (vm.Filter?.Fields == null)
            vm.ResetDefaultFilterFields();

        await vm.ChartDataAvailableTask;

        // Loads only with data present, the chart hidden and no load running.
        if (vm is { HasData: true, IsChartVisible: false, IsLoading: false })
            await vm.LoadChartData();
    }

    private DataTemplate CreateRouteLabelTemplate() => new(() =>
    {
        var routeLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            TextColor = AppColors.PrimaryColor,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        var routeText = new TranslateExtension { Text = "TRANSPORTBUSSINESS_LABEL_ROUTE" };
        routeLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)routeText).ProvideValue(null));

        var routeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // Rows carry their own context, so the command comes from this view's BindingContext while
        // the parameter is the row's OrderNumber.
        routeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToViewRouteCommand", source: this));
        routeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
        routeLabel.GestureRecognizers.Add(routeTap);

        return routeLabel;
    });

}
