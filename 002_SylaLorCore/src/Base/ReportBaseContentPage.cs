/*
 * Builds the report page's toolbar and places it in PageToolBar. The toolbar is a primary-coloured
 * strip holding the help and show/hide-columns icon buttons, stacked with no spacing above a
 * ReportHeaderView. The buttons bind their press commands by path against the page's binding
 * context, so the view model must expose ShowHideColumnCommand, HelpInfoCommand and
 * IsHelpInfoButtonVisible. DatePickerType is a bindable property on the page that the header
 * follows through a binding.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;

using SylaLor.Core.Features;

namespace SylaLor.Core
{
    /// <summary>
    /// The report page: the title bar, then the report header (date range, vehicle, search,
    /// filter and Excel buttons) under a row with the show/hide columns and help buttons, then
    /// PageContent. DatePickerType says how the header's date pickers pick.
    /// </summary>
    public class ReportBaseContentPage : GpsBaseContentPage
    {
        /// <summary>
        /// Defaults to DatePickerType.DateTime, so the header's pickers use that mode until a page
        /// sets another.
        /// </summary>
        public static readonly BindableProperty DatePickerTypeProperty = BindableProperty.Create(nameof(DatePickerType), typeof(DatePickerType), typeof(ReportBaseContentPage), DatePickerType.DateTime);

        public ReportBaseContentPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;

            var columnButton = CreateButton("ic_listnumber", "ShowHideColumnCommand");
            var helpButton = CreateButton("ic_infocircle", "HelpInfoCommand");
            // Visibility follows the view model's IsHelpInfoButtonVisible, so a report can hide
            // help while the columns button stays.
            helpButton.SetBinding(IsVisibleProperty, "IsHelpInfoButtonVisible");

            var reportHeader = new ReportHeaderView();
            // The binding's source is the page itself, not its binding context, so the header
            // follows the page's own DatePickerType and not a view model property.
            reportHeader.SetBinding(ReportHeaderView.DatePickerTypeProperty, new Binding(nameof(DatePickerType), source: this));

            PageToolBar = new VerticalStackLayout
            {
                Spacing = Dimens.NoSpacing,
                Children =
                {
                    new Grid
                    {
                        BackgroundColor = AppColors.PrimaryColor,
                        Padding = new Thickness(Dimens.PaddingSm, 0, Dimens.PaddingSm, Dimens.PaddingXs),
                        Children =
                        {
                            new HorizontalStackLayout
                            {
                                // Right-aligns the pair; help comes first in Children, so it sits
                                // left of the columns button.
                                HorizontalOptions = LayoutOptions.End,
                                Spacing = Dimens.SpacingSm,
                                Children = { helpButton, columnButton }
                            }
                        }
                    },
                    reportHeader
                }
            };
        }

        public DatePickerType DatePickerType
        {
            get => (DatePickerType)GetValue(DatePickerTypeProperty);
            set => SetValue(DatePickerTypeProperty, value);
        }

        private static IconButton CreateButton(string icon, string command)
        {
            var button = new IconButton
            {
                Icon = icon,
                IconBackgroundColor = AppColors.WhiteColor,
                IconButtonHeight = Dimens.IconButtonHeightSm,
                IconButtonWidth = Dimens.IconButtonWidthSm,
                IconColor = AppColors.PrimaryColor,
                IconCornerRadius = Dimens.IconCornerRadiusSm
            };
            // The path is resolved against the button's binding context, which it inherits from
            // the page, so a wrong command name fails silently instead of throwing.
            button.SetBinding(IconButton.IconPressCommandProperty, command);
            return button;
        }
    }
}
