/*
 * IconView holds a fill color and an image source as bindable properties; the shown code only
 * stores them and has no drawing logic of its own.
 */
namespace PelleNix.Core.Widgets;
public class IconView: View, IIconView
{
    public Microsoft.Maui.Graphics.Color FillColor
    {
        get => (Microsoft.Maui.Graphics.Color)GetValue(FillColorProperty);
        set => SetValue(FillColorProperty, value);
    }
	
    /// <summary>
    /// Black when unset, so an icon has a visible color without configuration.
    /// </summary>
    public static readonly BindableProperty FillColorProperty = BindableProperty.Create(nameof(FillColor), typeof(Microsoft.Maui.Graphics.Color), typeof(IconView), Colors.Black);

    public ImageSource Source
    {
        get => (ImageSource)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(IconView), null);
}
