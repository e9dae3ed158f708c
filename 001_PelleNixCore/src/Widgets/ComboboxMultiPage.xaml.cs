using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;

namespace PelleNix.Core.Widgets;

/// <summary>
/// The multiple-choice twin of ComboboxPage: items are ticked, then accepted together.
/// </summary>
public partial class ComboboxMultiPage : BasePopup
{
    public ComboboxMultiPage(string title, List<ComboboxModel> source)
    {
        InitializeComponent();
        PopupTitle = title;
        BindingContext = new ComboboxMultiViewModel(source);
    }
}
