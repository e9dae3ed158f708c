/*
 * ImageCached is a CachedImage subclass that adds no behavior of its own.
 */
using FFImageLoading.Maui;

namespace PelleNix.Core.Widgets;
public class ImageCached:CachedImage
{
    public ImageCached()
    {		
    }
}
