/*
 * Shows a list of column entries in a drawer and closes it with either null on cancel or the same
 * list on accept, so the caller can tell the two outcomes apart.
 */
using PelleNix.Core.Styles;
using SylaLor.Entities.ResponseEntity.Report.Base;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class BottomSheetColumn : PelleNix.Core.Widgets.DrawerView
{
    public BottomSheetColumn(List<ShowHideColumnResponse> lst)
    {
        InitializeComponent();
        list.ItemsSource = lst;
    }

    private async void cancel_Clicked(object sender, EventArgs e)
    {
        // A null result marks a cancel.
        await PelleNix.Core.Widgets.Drawer.Close(null);
    }

    private async void accept_Clicked(object sender, EventArgs e)
    {
        // This hands back the list given to the constructor, or null if the item source is no
        // longer a list.
        await PelleNix.Core.Widgets.Drawer.Close(list.ItemsSource as List<ShowHideColumnResponse>);
    }
}
