/*
 * Plain data carrier pairing display text, which starts empty rather than null, with an image and
 * an arbitrary attached object.
 */
using Microsoft.Maui.Controls;

namespace PelleNix.Core.Widgets
{
    public class SpinnerItem : ISpinnerItem
    {
        public string Text { get; set; } = string.Empty;

        public ImageSource ImageSource { get; set; }

        public object Item { get; set; }
    }
}
