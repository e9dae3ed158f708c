using PelleNix.Core.Widgets;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;

namespace PelleNix.Core.Widgets;

    /// <summary>
    /// Spinner item contract: an image, display text, and an untyped object stored in Item.
    /// </summary>
    public interface ISpinnerItem
    {
        ImageSource ImageSource { get; set; }

        string Text { get; set; }

        object Item { get; set; }
    }
