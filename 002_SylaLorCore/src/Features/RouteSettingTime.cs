/*
 * Checkable list item with an id and name; only the check state raises change notifications.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features;

public partial class RouteSettingTime : BaseModel
{
    public int ID { get; set; }
    public string Name { get; set; }

    [ObservableProperty]
    private bool _isChecked;
}
