// Stand-in for FFImageLoading.Maui's CachedImage (the real library is not available here).
namespace FFImageLoading.Maui;

/// <summary>
/// A MAUI image; the placeholders are the pictures meant for while the source loads and for when
/// it fails.
/// </summary>
public class CachedImage : Image
{
    public static readonly BindableProperty LoadingPlaceholderProperty =
        BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

    public static readonly BindableProperty ErrorPlaceholderProperty =
        BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

    public ImageSource LoadingPlaceholder
    {
        get => (ImageSource)GetValue(LoadingPlaceholderProperty);
        set => SetValue(LoadingPlaceholderProperty, value);
    }

    public ImageSource ErrorPlaceholder
    {
        get => (ImageSource)GetValue(ErrorPlaceholderProperty);
        set => SetValue(ErrorPlaceholderProperty, value);
    }
}
