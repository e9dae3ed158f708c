/*
 * Provides a time-range picker whose segmented container grows to twice its base height when the
 * segment at index 3 is chosen, then reveals a second selector once the growth completes. Choosing
 * another segment while that selector is shown reverses the animation and hides it at the end. It
 * also exposes a bindable date picker type, two-way by default, starting at date-and-time.
 */
using System.Diagnostics.CodeAnalysis;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Widgets;

public partial class ReportSelectTimeView
{
    public DatePickerType DatePickerType
    {
        get { return (DatePickerType)GetValue(DatePickerTypeProperty); }
        set { SetValue(DatePickerTypeProperty, value); }
    }
    
    public static readonly BindableProperty DatePickerTypeProperty = BindableProperty.Create(
        nameof(DatePickerType),
        typeof(DatePickerType),
        typeof(ReportSelectTimeView),
        defaultValue: DatePickerType.DateTime,
        defaultBindingMode: BindingMode.TwoWay);
    
    public ReportSelectTimeView()
    {
        InitializeComponent();
        // Starts collapsed with the extra selector hidden, matching the state the selection
        // handler expects before any expansion.
        TimeSelectorContainer.HeightRequest = GpsDimens.SelectTimeSegmentedContainerHeight;
        TimeOtherSelector.IsVisible = false;
        TimeSelector.SelectedIndex = 0;
    }

    private void TimeSelector_OnSegmentSelected(object sender, SegmentSelectEventArgs e)
    {
        if (e.NewValue == 3)
        {
            TimeSelectorContainer.Animate(
                "invis",
                new Animation(
                    d =>
                    {
                        var calcCurrentValue = CalcCurrentValue(
                            GpsDimens.SelectTimeSegmentedContainerHeight,
                            GpsDimens.SelectTimeSegmentedContainerHeight * 2,
                            d);
                        TimeSelectorContainer.HeightRequest = calcCurrentValue;
                        // The extra selector appears only at the final frame, so it never shows
                        // inside a half-grown container.
                        if (d == 1)
                        {
                            TimeOtherSelector.IsVisible = true;
                        }
                    },
                    0,
                    1),
                length: 200,
                easing: Easing.Linear);
        }
        else
        {
            // Collapsing is skipped unless the extra selector is showing, so ordinary segment
            // changes cause no animation.
            if (TimeOtherSelector.IsVisible)
            {
                TimeSelectorContainer.Animate(
                    "invis",
                    new Animation(
                        d =>
                        {
                            var calcCurrentValue = CalcCurrentValue(
                                GpsDimens.SelectTimeSegmentedContainerHeight * 2,
                                GpsDimens.SelectTimeSegmentedContainerHeight,
                                d);
                            TimeSelectorContainer.HeightRequest = calcCurrentValue;
                            if (d == 1)
                            {
                                // Hidden only after shrinking finishes, mirroring the expand path.
                                TimeOtherSelector.IsVisible = false;
                            }
                        },
                        0,
                        1),
                    length: 200,
                    easing: Easing.Linear);
            }
        }
    }

    /// <summary>
    /// Linear interpolation; for example, from 40 to 80 at ratio 0.25 gives 40 + 40 × 0.25 = 50.
    /// </summary>
    public double CalcCurrentValue(
        double from,
        double to,
        double animationRatio) =>
        from + (to - from) * animationRatio;
}
