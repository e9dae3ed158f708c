/*
 * Makes the cells of the transport business report grid. Each nested class wraps one
 * LoadDataTemplate that the layout hands to a DataTemplate, and most of them go through shared
 * helpers for numbers, times and addresses. The route and image cells add taps made by CreateTap,
 * which find a command on the page's view model through root and pass the row's OrderNumber. All
 * other cell values bind to the row's own properties.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class TransportBusinessReportPortrait
{
    private sealed class StartAddressCellTemplate
    {
        /// <summary>
        /// Set to the page by the layout when the template is built; only the route and image cells
        /// read it.
        /// </summary>
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("StartAddress");
    }

    private sealed class EndAddressCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("EndAddress");
    }

    private sealed class StartTimeCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateTimeCell("StartTime");
    }

    private sealed class EndTimeCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateTimeCell("EndTime");
    }

    private sealed class TotalKmGpsCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateNumberLabel("TotalKmGps");
    }

    private sealed class KmCoCellTemplate
    {
        public TransportBusinessReportPortrait root;

        /// <summary>
        /// The KmCo column shows the row's KmOfPulseMechanical value.
        /// </summary>
        public object LoadDataTemplate() => CreateNumberLabel("KmOfPulseMechanical");
    }

    private sealed class FuelConsumeCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateNumberLabel("UseFuel");
    }

    private sealed class QuotaFuelCellTemplate
    {
        public TransportBusinessReportPortrait root;

        /// <summary>
        /// The quota column reads ConstantNorms, and the next template reads Norms, so column and
        /// property names differ.
        /// </summary>
        public object LoadDataTemplate() => CreateNumberLabel("ConstantNorms");
    }

    private sealed class QuotaFuelConsumeCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate() => CreateNumberLabel("Norms");
    }

    /// <summary>
    /// A "route" link; a tap opens the trip's route for the row's order number.
    /// </summary>
    private sealed class RouteCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate()
        {
            var label = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The text is a localized binding, not a row value, so every row shows the same route
            // label in the current language.
            label.SetBinding(Label.TextProperty, LocalizationResourceManager.Current.GetBindingValue("TRANSPORTBUSSINESS_LABEL_ROUTE"));
            // A tap runs PushToViewRouteCommand with the row's OrderNumber.
            label.GestureRecognizers.Add(CreateTap(root, "BindingContext.PushToViewRouteCommand"));
            return label;
        }
    }

    /// <summary>
    /// A camera icon on trips of a camera vehicle; a tap opens the trip's images.
    /// </summary>
    private sealed class ImageCellTemplate
    {
        public TransportBusinessReportPortrait root;

        public object LoadDataTemplate()
        {
            var icon = new ImageIcon
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            icon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
            icon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
            icon.SetValue(ImageIcon.SourceProperty, "ic_camera");
            // The icon shows only on rows whose IsVideoCam is true; a hidden icon cannot be
            // tapped.
            icon.SetBinding(IsVisibleProperty, "IsVideoCam");
            icon.GestureRecognizers.Add(CreateTap(root, "BindingContext.PushToViewImageCommand"));
            return icon;
        }
    }

    /// <summary>
    /// A new recognizer is made for every cell, because each view keeps its own gesture list. The
    /// command comes from root's BindingContext, the page's view model, and the parameter is the
    /// row's OrderNumber.
    /// </summary>
    private static TapGestureRecognizer CreateTap(TransportBusinessReportPortrait root, string commandPath)
    {
        var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: root));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
        return tap;
    }

    /// <summary>
    /// Time over date.
    /// </summary>
    private static StackLayout CreateTimeCell(string path)
    {
        var layout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        layout.Children.Add(CreateLabel(new Binding(path, converter: AppConverters.TimeConverter)));
        layout.Children.Add(CreateLabel(new Binding(path, converter: AppConverters.DateConverter)));
        return layout;
    }

    /// <summary>
    /// Up to five decimals, with trailing zeros dropped: 3.1415926 shows as "3.14159" and 40 as
    /// "40".
    /// </summary>
    private static CustomLabel CreateNumberLabel(string path) => CreateLabel(new Binding(path, stringFormat: "{0:0.#####}"));

    /// <summary>
    /// Each partial class keeps its own private copy of this centered label helper.
    /// </summary>
    private static CustomLabel CreateLabel(BindingBase text)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        label.SetBinding(Label.TextProperty, text);
        return label;
    }

    /// <summary>
    /// Wraps by words and centers both ways, so long addresses break over several lines inside the
    /// 230-wide address columns.
    /// </summary>
    private static CustomLabel CreateAddressLabel(string path)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
