/*
 * Bindable language entry for a selection list, carrying display text, a code, an id, an icon and
 * a selected flag.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features;

public partial class LanguageModel : BaseModel
{
    [ObservableProperty]
    private string name;

    public string Code { get; set; }

    public int Id { get; set; }

    [ObservableProperty]
    private bool _isSelected;

    public string Icon { get; set; }

    /// <summary>
    /// Raises a Name change without altering the value, so bindings read the text again.
    /// </summary>
    public void InvokeLanguageChanged()
    {
        OnPropertyChanged(nameof(Name));
    }
}
