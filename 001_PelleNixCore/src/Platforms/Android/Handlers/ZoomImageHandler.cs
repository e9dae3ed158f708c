/*
 * Shows a MAUI ZoomImageView on Android using a PhotoView. CreatePlatformView builds the view and
 * keeps it in _zoomImage, where the static mapper methods reach it. The property mapper sends
 * Source changes to MapSource, which loads URI images through Glide. The native view is disposed
 * when the handler disconnects.
 */
using Bumptech.Glide;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using PelleNix.Core.Widgets;
using Java.Lang;

namespace PelleNix.Core.Platforms.Android.Handlers
{
    public class ZoomImageHandler : ViewHandler<ZoomImageView, global::Android.Widget.ImageView>
    {


        /// <summary>
        /// MapSource reads this field, so it relies on CreatePlatformView having run first.
        /// </summary>
        Com.Github.Chrisbanes.Photoview.PhotoView _zoomImage;

        protected override global::Android.Widget.ImageView CreatePlatformView()
        {
            _zoomImage = new(Context);

            // Makes the image fill its parent both horizontally and vertically.
            var layoutparams = new global::Android.App.ActionBar.LayoutParams(global::Android.Views.ViewGroup.LayoutParams.MatchParent, global::Android.Views.ViewGroup.LayoutParams.MatchParent);

            _zoomImage.LayoutParameters = layoutparams;
            return _zoomImage;
        }


        public static void MapSource(ZoomImageHandler handler, ZoomImageView view)
        {
            if (view.Source != null)
            {

                // File, stream or other non-URI sources fail this cast, so nothing is loaded and
                // any earlier image stays.
                var imageSource = view.Source as UriImageSource;
                if (imageSource != null)
                {

                    // Glide fetches the URI as a string and draws it into the same PhotoView it is
                    // bound to.
                    Glide.With(handler._zoomImage).Load(imageSource.Uri.ToString()).Into(handler._zoomImage);
                }
            }
        }

        public static void MapAspect(ZoomImageHandler handler, ZoomImageView view)
        {

        }
        public static void MapCurrentZoom(ZoomImageHandler handler, ZoomImageView view)
        {

        }
        public static void MapMaxZoom(ZoomImageHandler handler, ZoomImageView view)
        {

        }
        public static void MapMinZoom(ZoomImageHandler handler, ZoomImageView view)
        {

        }



        /// <summary>
        /// Builds on ViewHandler.ViewMapper so the base view properties are still mapped, and sends
        /// Height and Width changes to MapAspect as well.
        /// </summary>
        public static PropertyMapper<ZoomImageView, ZoomImageHandler> PropertyMapper = new(ViewHandler.ViewMapper)

        {
            [nameof(ZoomImageView.Source)] = MapSource,
            [nameof(ZoomImageView.Aspect)] = MapAspect,
            [nameof(ZoomImageView.Height)] = MapAspect,
            [nameof(ZoomImageView.Width)] = MapAspect,
            [nameof(ZoomImageView.CurrentZoom)] = MapCurrentZoom,
            [nameof(ZoomImageView.MaxZoom)] = MapMaxZoom,
            [nameof(ZoomImageView.MinZoom)] = MapMinZoom,
        };

        public ZoomImageHandler() : base(PropertyMapper)
        {


        }

        protected override void DisconnectHandler(global::Android.Widget.ImageView platformView)
        {
            // Releases the native view before the base handler finishes disconnecting.
            platformView.Dispose();
            base.DisconnectHandler(platformView);
        }
    }
}
