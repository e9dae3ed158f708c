/*
 * Grabs a video frame at a given time and saves it as a PNG picture on Android. It returns where
 * the image went, or an empty string when no frame could be read. From API 29 it inserts a
 * MediaStore entry under DCIM; below that it writes a file in the public Pictures folder and asks
 * the media scanner to index it.
 */
using Android.Net;
using Android.OS;
using Android.Graphics;
using Android.Content;
using Android.Media;
using Android.Provider;

using SylaLor.Core.Interfaces;

using Microsoft.Maui.ApplicationModel;

using PelleNix.Utilities.Logger;

namespace SylaLor.Core.Platforms.Android.DependencyServices
{
    public class MediaElementScreenshotService : IMediaElementScreenshotService
    {
        public string TakeScreenShot(string mediaUrl, long timeStamp)
        {
            var activity = Platform.CurrentActivity;
            // The name comes from the local clock to the second, so below API 29 a second grab
            // within the same second overwrites the first file.
            var fileName = DateTime.Now.ToString("ddMMyyyyHHmmss") + ".png";
            var albumName = "MauiCameraApp";
            string path = string.Empty;

            if (OperatingSystem.IsAndroidVersionAtLeast(29))
            {
                var resolver = ((Context)activity).ContentResolver;
                // The frame is read before the MediaStore row is inserted, so a failed read leaves
                // no empty entry behind.
                var frame = GetVideoFrame(global::Android.Net.Uri.Parse(mediaUrl), timeStamp);
                if (frame == null)
                    return path;
                var contentValues = new ContentValues();
                contentValues.Put(MediaStore.IMediaColumns.DisplayName, fileName);
                contentValues.Put(MediaStore.IMediaColumns.MimeType, "image/png");
                contentValues.Put(MediaStore.IMediaColumns.RelativePath, global::Android.OS.Environment.DirectoryDcim + "/" + albumName);
                var imageUri = resolver.Insert(MediaStore.Images.Media.ExternalContentUri, contentValues);
                var stream = resolver.OpenOutputStream(imageUri);

                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                frame.Compress(Bitmap.CompressFormat.Png, 100, stream);

                stream.Flush();
                stream.Close();

                // Returns the content URI's path, not a file system path as the older branch does.
                path = imageUri.Path;
            }
            else
            {
                var documentsPath = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).ToString();
                string filePath = System.IO.Path.Combine(documentsPath, fileName);
                var frame = GetVideoFrame(global::Android.Net.Uri.Parse(mediaUrl), timeStamp);
                if (frame == null)
                    return path;
                var stream = new FileStream(filePath, FileMode.Create);
                frame.Compress(Bitmap.CompressFormat.Png, 100, stream);
                var mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                // Scanning the new file lets gallery apps see it on these older versions.
                mediaScanIntent.SetData(global::Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
                ((Context)activity).SendBroadcast(mediaScanIntent);

                stream.Flush();
                stream.Close();

                path = filePath;
            }
            return path;
        }

        public static Bitmap GetVideoFrame(global::Android.Net.Uri uri, long time)
        {
            Bitmap bitmap = null;
            MediaMetadataRetriever mediaMetadataRetriever = new();
            try
            {
                mediaMetadataRetriever.SetDataSource(uri.ToString(), new Dictionary<string, string>());
                // GetFrameAtTime takes the time in microseconds and may return null when no frame
                // is found. Exceptions from SetDataSource or decoding are logged and leave bitmap
                // null.
                bitmap = mediaMetadataRetriever.GetFrameAtTime(time);

            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
            finally
            {
                try
                {
                    // Wrapped on its own so that a failure while freeing the retriever is logged
                    // instead of replacing the result.
                    mediaMetadataRetriever.Release();
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex);
                }
            }

            return bitmap;
        }
    }
}
