/*
 * Builds the visual tree for one row of the boundary list: a three-column Grid holding three
 * CheckBoxView controls that share the same margin, colors, box size, row height and circle style.
 * The first box edits the item's IsVisible and shows its Name. The other two edit IsDisplayBound
 * and IsDisplayName, and their IsDisabled state is bound to that same IsVisible value, which ties
 * all three boxes together.
 */
namespace SylaLor.Core.Features
{
    using Microsoft.Maui.Controls;
    using global::System;

    public partial class BoundaryPortrait : global::Microsoft.Maui.Controls.ContentView
    {
        private sealed partial class BoundaryItemTemplate
        {
            /// <summary>
            /// Each call creates a new Grid and new check boxes, so rows never share control
            /// instances. The bindings name only a path and no source, so they resolve against
            /// whatever BindingContext the returned grid receives.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new global::Microsoft.Maui.Controls.Grid();
                // Star sizing splits the width 1.75 : 1 : 1. Out of 3.75 shares, the first column
                // gets about 46.7% and each of the other two about 26.7%, leaving more room for
                // the bound Name text.
                grid.ColumnDefinitions.Add(new global::Microsoft.Maui.Controls.ColumnDefinition { Width = new global::Microsoft.Maui.GridLength(1.75, global::Microsoft.Maui.GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new global::Microsoft.Maui.Controls.ColumnDefinition { Width = global::Microsoft.Maui.GridLength.Star });
                grid.ColumnDefinitions.Add(new global::Microsoft.Maui.Controls.ColumnDefinition { Width = global::Microsoft.Maui.GridLength.Star });

                // Column 0 box. Its checked state follows the item's IsVisible property, and its
                // label comes from the item's Name rather than from a fixed string.
                var visibleCheckBox = new global::PelleNix.Core.Widgets.CheckBoxView();
                visibleCheckBox.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                visibleCheckBox.Margin = global::PelleNix.Core.Styles.Dimens.MarginSm;
                visibleCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BorderColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                visibleCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BoxBackgroundColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                visibleCheckBox.BoxSizeRequest = global::PelleNix.Core.Styles.Dimens.BoxSizeRequest;
                // All three boxes use the same GpsDimens row height, so their heights match within
                // the row.
                visibleCheckBox.HeightRequest = global::SylaLor.Core.Styles.GpsDimens.ListViewRowHeight;
                visibleCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.IsCheckedProperty, new global::Microsoft.Maui.Controls.Binding("IsVisible"));
                visibleCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.TextProperty, new global::Microsoft.Maui.Controls.Binding("Name"));
                visibleCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TextColorProperty, global::PelleNix.Core.Styles.AppColors.TextPrimaryColor);
                visibleCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TypeProperty, global::PelleNix.Core.Widgets.CheckBoxView.CheckType.Circle);
                grid.Children.Add(visibleCheckBox);

                // Column 1 box. It carries the same styling as the first box but tracks
                // IsDisplayBound instead.
                var boundCheckBox = new global::PelleNix.Core.Widgets.CheckBoxView();
                boundCheckBox.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
                boundCheckBox.Margin = global::PelleNix.Core.Styles.Dimens.MarginSm;
                boundCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BorderColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                boundCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BoxBackgroundColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                boundCheckBox.BoxSizeRequest = global::PelleNix.Core.Styles.Dimens.BoxSizeRequest;
                boundCheckBox.HeightRequest = global::SylaLor.Core.Styles.GpsDimens.ListViewRowHeight;
                boundCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.IsCheckedProperty, new global::Microsoft.Maui.Controls.Binding("IsDisplayBound"));
                // IsDisabled is driven by IsVisible through InverterBooleanConverter. The enabled
                // state of this box therefore depends on the property the column 0 box edits, not
                // on IsDisplayBound itself.
                boundCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.IsDisabledProperty, new global::Microsoft.Maui.Controls.Binding("IsVisible", converter: global::PelleNix.Core.Styles.AppConverters.InverterBooleanConverter));
                // This label is a fixed string set with SetValue, so it is the same on every row,
                // unlike the Name binding in column 0.
                boundCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TextProperty, "Vùng bao");
                boundCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TextColorProperty, global::PelleNix.Core.Styles.AppColors.TextPrimaryColor);
                boundCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TypeProperty, global::PelleNix.Core.Widgets.CheckBoxView.CheckType.Circle);
                grid.Children.Add(boundCheckBox);

                // Column 2 box. It follows the same pattern as the column 1 box but tracks
                // IsDisplayName, and it also takes its IsDisabled state from IsVisible.
                var nameCheckBox = new global::PelleNix.Core.Widgets.CheckBoxView();
                nameCheckBox.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
                nameCheckBox.Margin = global::PelleNix.Core.Styles.Dimens.MarginSm;
                nameCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BorderColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                nameCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.BoxBackgroundColorProperty, global::PelleNix.Core.Styles.AppColors.PrimaryColor);
                nameCheckBox.BoxSizeRequest = global::PelleNix.Core.Styles.Dimens.BoxSizeRequest;
                nameCheckBox.HeightRequest = global::SylaLor.Core.Styles.GpsDimens.ListViewRowHeight;
                nameCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.IsCheckedProperty, new global::Microsoft.Maui.Controls.Binding("IsDisplayName"));
                nameCheckBox.SetBinding(global::PelleNix.Core.Widgets.CheckBoxView.IsDisabledProperty, new global::Microsoft.Maui.Controls.Binding("IsVisible", converter: global::PelleNix.Core.Styles.AppConverters.InverterBooleanConverter));
                nameCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TextProperty, "Tên điểm");
                nameCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TextColorProperty, global::PelleNix.Core.Styles.AppColors.TextPrimaryColor);
                nameCheckBox.SetValue(global::PelleNix.Core.Widgets.CheckBoxView.TypeProperty, global::PelleNix.Core.Widgets.CheckBoxView.CheckType.Circle);
                grid.Children.Add(nameCheckBox);

                // The grid is returned typed as object, with all three boxes already configured
                // and added as children.
                return grid;
            }
        }
    }
}
