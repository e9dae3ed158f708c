/*
 * ImageIcon shows one icon from a file path and picks how to draw it from IconColor. With a color
 * it hosts a tinted IconView, and without one it hosts a cached ImageCached. Changes to Source,
 * rotation or color rebuild the child, while a size change only resizes the existing one.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;
public class ImageIcon:ContentView
{
    
    /// <summary>
    /// These fields hold the children created by the last rebuild; only the one matching the
    /// current IconColor branch is used.
    /// </summary>
    ImageCached cacheimage;
    IconView iconview;
    public string? Source {
        get { return (string)GetValue(SourceProperty);} 
        set { SetValue (SourceProperty, value); } 
    }
    public double IconRotation {
        get { return (double)GetValue(IconRotationProperty);} 
        set { SetValue (IconRotationProperty, value); } 
    }
    public Microsoft.Maui.Graphics.Color IconColor {
        get { return (Microsoft.Maui.Graphics.Color)GetValue(IconColorProperty);} 
        set { SetValue (IconColorProperty, value); } 
    }
    public double IconSize {
        get { return (double)GetValue(IconSizeProperty);} 
        set { SetValue (IconSizeProperty, value); } 
    }
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(
            propertyName: nameof(Source),
            returnType: typeof(string),
            declaringType: typeof(ImageIcon),
            defaultValue: null,
            propertyChanged: OnImageChange
        );

    public static readonly BindableProperty IconRotationProperty =
        BindableProperty.Create(
            propertyName: "Rotation",
            returnType: typeof(double),
            declaringType: typeof(ImageIcon),
            defaultValue: null,
            propertyChanged: OnImageChange
        );
		
    public static readonly BindableProperty IconColorProperty =
        BindableProperty.Create(
        propertyName: "IconColor",
        returnType: typeof(Microsoft.Maui.Graphics.Color),
        declaringType: typeof(ImageIcon),
        defaultValue: null,
        propertyChanged: OnImageChange
    );
		
    public static readonly BindableProperty IconSizeProperty =
        BindableProperty.Create(
            propertyName: "IconSize",
            returnType: typeof(double),
            declaringType: typeof(IconWithLabel),
            defaultValue: Dimens.ImageIconSm,
            propertyChanged: OnSizeChange
        );
    /// <summary>
    /// Resizes both the container and the current child without rebuilding; the child is chosen by
    /// the same IconColor test OnImageChange uses. For example, setting IconSize to 32 makes the
    /// container and the child 32 by 32.
    /// </summary>
    public static void OnSizeChange(BindableObject bindable, object oldValue, object newValue)
    {
        var control = bindable as ImageIcon;
        if (control == null || Object.Equals(oldValue, newValue)) return;

        control.WidthRequest = control.IconSize;
        control.HeightRequest = control.IconSize;
        if(control.IconColor != null)
        {
            control.iconview.WidthRequest = control.IconSize;
            control.iconview.HeightRequest = control.IconSize;
        }
        else
        {
            if(control.cacheimage != null)
            {
                control.cacheimage.WidthRequest = control.IconSize;
                control.cacheimage.HeightRequest = control.IconSize;
            }
        }
    }
    /// <summary>
    /// Each call creates a new child from the current values of all four properties and replaces
    /// Content, so the order in which they are set does not matter for the final result.
    /// </summary>
    public static void OnImageChange(BindableObject bindable, object oldValue, object newValue)
    {
        var control = bindable as ImageIcon;
        if (control == null || Object.Equals(oldValue, newValue)) return;
			
        control.WidthRequest = control.IconSize;
        control.HeightRequest = control.IconSize;
			
        // Only a non-null IconColor selects the tinted IconView; its file path is turned into an
        // ImageSource here.
        if(control.IconColor != null)
        {
            control.iconview = new IconView()
            {
                Source = ImageSource.FromFile(control.Source),
                FillColor = control.IconColor,
                WidthRequest = control.IconSize,
                HeightRequest = control.IconSize,
                Margin = control.Margin
            };
            control.Content = control.iconview;
        }
        else
        {
            // The plain path hands the raw string to the cached image, which does its own loading
            // and caching.
            control.cacheimage = new ImageCached() {
                Source = control.Source,
                WidthRequest = control.IconSize,
                HeightRequest = control.IconSize,
                Margin = control.Margin,
            };     
            control.Content = control.cacheimage;

        }
        // The rotation is applied to the whole container, not to the child.
        control.Rotation = control.IconRotation;
    }
}
