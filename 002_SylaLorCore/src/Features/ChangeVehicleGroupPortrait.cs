/*
 * Builds the vehicle-group picker in code: a search box, an "all" row, a list of group rows and a
 * confirm button stacked in a grid. Every binding path names a member of the inherited binding
 * context, the page's view model, except inside rows, where the context is one group item. The row
 * icons therefore bind back through this view to reach the view model's commands. Ticking is done
 * by commands only: taps on the "all" row and on list items go to the view model, which updates
 * the bound IsSelected and IsSelectedAllVehicleGroup flags.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

/// <summary>
/// The company's vehicle groups as a tree with a tick each: a search, "select all" where a
/// vehicle may be in several groups, edit and delete icons per group, and the button that assigns
/// the chosen vehicles to the ticked groups (or removes them). Bindings use the page's view model.
/// </summary>
public class ChangeVehicleGroupPortrait : ContentView
{
    public ChangeVehicleGroupPortrait()
    {
        var search = new SearchEntry { Margin = Dimens.MarginSm };
        search.SetBinding(SearchEntry.TextChangedCommandProperty, "SearchCommand");

        // Disabled, the box only shows IsSelectedAllVehicleGroup; changing it goes through the tap
        // on the whole row below.
        var checkAll = new CheckBox { Color = AppColors.PrimaryColor, IsEnabled = false };
        checkAll.SetBinding(CheckBox.IsCheckedProperty, "IsSelectedAllVehicleGroup");
        var all = new HorizontalStackLayout
        {
            Padding = Dimens.PaddingSm,
            Children = { checkAll, new Label { Text = LocalizationResourceManager.Current["COMMON_LABEL_ALL"], VerticalOptions = LayoutOptions.Center } }
        };
        all.SetBinding(IsVisibleProperty, "IsVisibleCheckAllCheckbox");
        var tapAll = new TapGestureRecognizer();
        tapAll.SetBinding(TapGestureRecognizer.CommandProperty, "CheckAllListVehicleGroupCommand");
        all.GestureRecognizers.Add(tapAll);

        var list = new SfListView { ItemTemplate = new DataTemplate(CreateGroupRow) };
        list.SetBinding(SfListView.ItemsSourceProperty, "ListVehicleGroup");
        list.SetBinding(SfListView.TapCommandProperty, "CheckListVehicleGroupCommand");

        var confirm = new Button { Style = PelleNix.Core.Styles.Styles.AcceptButton, Margin = Dimens.MarginSm };
        confirm.SetBinding(Button.CommandProperty, "SelectListVehicleGroupCommand");
        confirm.SetBinding(Button.TextProperty, new Binding("IsAssign", converter: new ConfirmTextConverter()));

        // The search, the "all" row and the button take their natural height and the list gets the
        // rest, so the button stays at the bottom while the list scrolls.
        var grid = new Grid { RowDefinitions = { new(GridLength.Auto), new(GridLength.Auto), new(GridLength.Star), new(GridLength.Auto) } };
        grid.Add(search, 0, 0);
        grid.Add(all, 0, 1);
        grid.Add(list, 0, 2);
        grid.Add(confirm, 0, 3);
        Content = grid;
    }

    private View CreateGroupRow()
    {
        // InputTransparent lets a tap on the box reach the list, whose TapCommand toggles the
        // item, so the box never changes IsSelected itself.
        var check = new CheckBox { Color = AppColors.PrimaryColor, InputTransparent = true };
        check.SetBinding(CheckBox.IsCheckedProperty, "IsSelected");
        var name = new Label { VerticalOptions = LayoutOptions.Center };
        name.SetBinding(Label.TextProperty, "Name");
        var row = new Grid { Padding = Dimens.PaddingSm, ColumnDefinitions = { new(GridLength.Auto), new(GridLength.Star), new(GridLength.Auto), new(GridLength.Auto) }, ColumnSpacing = Dimens.SpacingSm };
        row.Add(check, 0);
        row.Add(name, 1);
        row.Add(CreateIcon("ic_edit", "EditVehicleGroupCommand"), 2);
        row.Add(CreateIcon("ic_delete", "DeleteVehicleGroupCommand"), 3);
        return row;
    }

    private ImageIcon CreateIcon(string source, string command)
    {
        var icon = new ImageIcon { Source = source, IconColor = AppColors.PrimaryColor, IconSize = Dimens.ImageIconMd, VerticalOptions = LayoutOptions.Center };
        var tap = new TapGestureRecognizer();
        // Inside a row the binding context is the group item, so the path starts at this view's
        // BindingContext; the parameter "." passes the row's group to the command.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding($"BindingContext.{command}", source: this));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        icon.GestureRecognizers.Add(tap);
        return icon;
    }

    /// <summary>
    /// The confirm button's text for the screen's mode (assign or remove).
    /// </summary>
    private class ConfirmTextConverter : IValueConverter
    {
        /// <summary>
        /// Only a boxed true gives the assign text; false or null gives the remove text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            LocalizationResourceManager.Current[value is true ? "ASSIGNVEHICLEGROUP_BUTTON_ASSIGN" : "ASSIGNVEHICLEGROUP_BUTTON_UNASSIGN"];

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
