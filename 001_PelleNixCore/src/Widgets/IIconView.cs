/*
 * Icon font choices, plus a view contract with a fill color and an image source.
 */
namespace PelleNix.Core.Widgets;

    public enum FontTypeEnums
    {
        Mdi,
        MyFont
    }

    public interface IIconView : IView
    {
        Color FillColor { get; set; }

        ImageSource Source { get; set; }
    }
