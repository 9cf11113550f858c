/*
 * Prepares media for the app: content URIs are copied into files in the working folder, videos are
 * measured and sampled for frames, and images are decoded at reduced size, turned upright from
 * their EXIF orientation and written out as PNG or JPEG through the file-system helper resolved
 * from the DI container. Thumbnails flow from SaveThumbnailUrlLocally through GetFrameAsync for
 * videos, SaveImageAsync, DecodeBitmapWithRotationAsync and CreateResizedBitmap, then back to
 * SaveImageAsync. Each decoding step frees its intermediate bitmaps and hands the final one to its
 * caller. The class holds no state of its own, and heavy work runs on worker threads via Task.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Webkit;
using GarvaRel.Shared;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android.Source.Interface;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class MediaUtils
    {
        /// <summary>
        /// JPEG quality handed to the compressor: 90 when the primary organization's photo quality
        /// is High, 50 otherwise.
        /// </summary>
        const int ImageCompressionLow = 50;
        const int ImageCompressionHigh = 90;

        /// <summary>
        /// A position in a video, in milliseconds, as the trim bar shows it: "m:ss", or "h:mm:ss"
        /// from one hour on.
        /// </summary>
        public static string GetFormattedTime(this int milliseconds)
        {
            // For example, 65,000 ms gives "1:05" and 3,725,000 ms gives "1:02:05"; TotalHours
            // decides, so the longer form starts at exactly one hour.
            var time = TimeSpan.FromMilliseconds(milliseconds);
            return time.TotalHours >= 1 ? time.ToString(@"h\:mm\:ss") : time.ToString(@"m\:ss");
        }


        /// <summary>
        /// Reads one column of the first row the resolver returns for the URI. A null cursor and an
        /// empty result both throw InvalidOperationException, and null comes back only for a cursor
        /// without columns or a null value. The finally block closes the cursor on the throwing
        /// paths as well as on return.
        /// </summary>
        static string GetMetadata(Context context, Uri uri, string field)
        {
            var cursor = context.ContentResolver.Query(uri, new[] { field }, null, null, null);

            if (cursor == null)
            {
                throw new InvalidOperationException("Can't retrieve metadata - unknown error");
            }

            try
            {
                if (!cursor.MoveToFirst())
                {
                    throw new InvalidOperationException("Can't retrieve media - it either do not exist or not available");
                }

                if (cursor.ColumnCount == 0)
                {
                    return null;
                }

                return cursor.GetString(0);
            }
            finally
            {
                cursor.Close();
            }
        }

        /// <summary>
        /// For example, "image/jpeg" gives "jpeg"; a string without a slash is returned whole.
        /// </summary>
        private static string ExtractExtensionFromMimeType(string mimeType) =>
            mimeType.Split('/').LastOrDefault() ?? "";

        /// <summary>
        /// Despite the name, returns the path of a new copy: the content behind the URI is written
        /// into the working folder as "media-" plus a random name plus an extension taken from the
        /// MIME type. The MIME type comes from the argument, then the provider's "mime_type"
        /// column, then ContentResolver.GetType, each tried only when the previous one is null or
        /// empty. GetMetadata throws when no row exists, so GetType is reached only when the row
        /// exists but its column is empty.
        /// </summary>
        public static async Task<string> AcquireFileNameFromUriAsync(Context context, Uri uri, string mimeType)
        {
            if (string.IsNullOrEmpty(mimeType))
            {
                mimeType = GetMetadata(context, uri, "mime_type");
            }
            if (string.IsNullOrEmpty(mimeType))
            {
                mimeType = context.ContentResolver.GetType(uri);
            }
            var extension = ExtractExtensionFromMimeType(mimeType);

            var environment = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>();
            var tempFileName = Path.Combine(environment.WorkingFolderPath(),
                $"media-{Path.GetRandomFileName()}.{extension}");

            using (var inputStream = context.ContentResolver.OpenInputStream(uri))
            using (var outputStream = File.Create(tempFileName))
            {
                await inputStream.CopyToAsync(outputStream);
            }

            return tempFileName;
        }

        /// <summary>
        /// An unreadable duration comes back from VideoDurationInMs as -1, so it passes this check
        /// whenever the limit is zero or more.
        /// </summary>
        public static bool IsDurationViable(Context context, global::Android.Net.Uri uri) => VideoDurationInMs(context, uri) <= Constants.MAXIMUM_VIDEO_LENGTH_MS;

        /// <summary>
        /// Writes a PNG thumbnail into the "Thumbnail" directory and returns its path. A photo is
        /// used as it is and keeps its own file name. For a video, the frame near one second is
        /// first saved full size as &lt;video name&gt;.png, and that file becomes the source.
        /// Either source is then decoded to fit 400×400, turned upright and saved again as PNG
        /// under the same name.
        /// </summary>
        public static async Task<string> SaveThumbnailUrlLocally(string mediaFullPath, MediaType type)
        {
            string imageName;
            string sourcePath;
            if (type == MediaType.Photo)
            {
                imageName = Path.GetFileName(mediaFullPath);
                sourcePath = mediaFullPath;
            }
            else
            {
                var image = await MediaUtils.GetFrameAsync(mediaFullPath);

                imageName = Path.GetFileNameWithoutExtension(mediaFullPath) + ".png";

                sourcePath = await SaveImageAsync(image, "Thumbnail", imageName);
            }

            var bitmap = await MediaUtils.DecodeThumbnailBitmapAsync(sourcePath);
            try
            {
                return await SaveImageAsync(bitmap, "Thumbnail", imageName);
            }
            finally
            {
                bitmap.Recycle();
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Takes the sync frame closest to 1,000,000 µs (one second) on a worker thread, so the
        /// frame can lie a little before or after that mark.
        /// </summary>
        public static async Task<Bitmap> GetFrameAsync(string filePath) =>
            await Task.Run(() =>
            {
                var retriever = new MediaMetadataRetriever();
                retriever.SetDataSource(filePath);
                return retriever.GetFrameAtTime(1000000, Option.ClosestSync);
            });

        public static Bitmap GetFrame(Context context, Uri uri, int minutes, int seconds)
        {
            try
            {
                var retriever = new MediaMetadataRetriever();
                retriever.SetDataSource(context, uri);
                // Times are in microseconds, and 60L keeps the product in long. For example, 2 min
                // 30 s gives 150 × 1,000,000 = 150,000,000 µs, while 36 minutes (2,160,000,000 µs)
                // would already overflow an int.
                var time = ((minutes * 60L) + seconds) * 1000000;
                return retriever.GetFrameAtTime(time);

            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void Vibrate(Context context)
        {
            Vibrator vibrator;
            // From API 31 (S) the default vibrator is taken from VibratorManager, and before that
            // from the vibrator service. Either way it buzzes once for 3 × 1000 = 3000 ms, at the
            // default strength that amplitude -1 selects.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                var v = (VibratorManager)context.GetSystemService(Context.VibratorManagerService);
                vibrator = v.DefaultVibrator;
            }
            else
            {
                vibrator = (Vibrator)context.GetSystemService(Context.VibratorService);
            }
            vibrator.Vibrate(VibrationEffect.CreateOneShot(3 * 1000, -1));
        }

        public static string FileNameByEmergency(bool emergency)
        {
            if (!emergency)
                return "alert_notify.mp3";

            return "alert_emergency.mp3";
        }

        /// <summary>
        /// An extension that MimeTypeMap doesn't know yields null.
        /// </summary>
        public static string GetMimeType(string fileUrl)
        {
            string extension = MimeTypeMap.GetFileExtensionFromUrl(fileUrl);
            return MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
        }

        public static Task<Bitmap> DecodeThumbnailBitmapAsync(string path, int width = 400, int height = 400) =>
            DecodeBitmapWithRotationAsync(path, width, height);

        /// <summary>
        /// On a worker thread, decodes the file to fit width × height via CreateResizedBitmap, then
        /// copies it through a matrix turned by the EXIF orientation so that it shows upright. The
        /// caller owns the result.
        /// </summary>
        public static Task<Bitmap> DecodeBitmapWithRotationAsync(string path, int width, int height)
        {
            return Task.Run(() =>
            {
                Bitmap resultBitmap = null;
                var bitmap = CreateResizedBitmap(path, width, height);
                try
                {
                    using (var matrix = new Matrix())
                    {
                        using (var imgPath = new ExifInterface(path))
                        {
                            var orientation = imgPath == null ? "0" : imgPath.GetAttribute(ExifInterface.TagOrientation);
                            // EXIF codes 3, 6 and 8 turn the bitmap 180°, 90° and 270° clockwise.
                            // The quarter turns swap the sides, so a 400×300 bitmap with code 6
                            // comes out 300×400.
                            switch (orientation)
                            {
                                case "0":
                                case "1":
                                    resultBitmap = Bitmap.CreateBitmap(bitmap, 0, 0,
                                        bitmap.Width, bitmap.Height, matrix, false);
                                    break;
                                case "3":
                                    matrix.PreRotate(180);
                                    resultBitmap = Bitmap.CreateBitmap(bitmap, 0, 0,
                                        bitmap.Width, bitmap.Height, matrix, false);
                                    break;
                                case "6":
                                    matrix.PreRotate(90);
                                    resultBitmap = Bitmap.CreateBitmap(bitmap, 0, 0,
                                        bitmap.Width, bitmap.Height, matrix, false);
                                    break;
                                case "8":
                                    matrix.PreRotate(270);
                                    resultBitmap = Bitmap.CreateBitmap(bitmap, 0, 0,
                                        bitmap.Width, bitmap.Height, matrix, false);
                                    break;
                                default:
                                    // Unlisted orientations, including a missing tag, are copied
                                    // without a transform, the same as "0" and "1".
                                    resultBitmap = Bitmap.CreateBitmap(bitmap, 0, 0,
                                        bitmap.Width, bitmap.Height, matrix, false);
                                    break;
                            }
                        }
                    }
                }
                catch (Java.IO.FileNotFoundException e)
                {
                    Logger.Verbose(e.Message);
                    if (resultBitmap == null && bitmap != null)
                        resultBitmap = bitmap;
                }
                finally
                {
                    // The intermediate is freed only when a new bitmap was built from it; if it
                    // became the result, it has to stay alive for the caller.
                    if (bitmap != resultBitmap)
                    {
                        bitmap.Recycle();
                        bitmap.Dispose();
                    }
                }
                return resultBitmap;
            });
        }

        /// <summary>
        /// Resizes the loaded bitmap by the density factor, rounding each side up and scaling
        /// without filtering. For example, 101×50 at 1.5 gives 152×75. The loaded bitmap is freed
        /// unless scaling returned that same object.
        /// </summary>
        public static async Task<Bitmap> RescaleBitmapAsync(string path, float density)
        {
            var fileSystemAndroidHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
            var bitmap = await fileSystemAndroidHelper.LoadBitmapAsync(path);
            var width = (int)Math.Ceiling(bitmap.Width * density);
            var height = (int)Math.Ceiling(bitmap.Height * density);

            Bitmap resultBitmap = null;
            try
            {
                resultBitmap =
                    Bitmap.CreateScaledBitmap(bitmap, width, height, false);
            }
            finally
            {
                if (resultBitmap != bitmap)
                {
                    bitmap.Recycle();
                    bitmap.Dispose();
                }
            }
            return resultBitmap;
        }

        /// <summary>
        /// Decodes in two steps to fit inside width × height while keeping the aspect ratio. A
        /// bounds-only decode gives the size, and the larger rounded side ratio becomes the sample
        /// size, so the pixel decode is already small. A centre-fit matrix then yields one scale
        /// for both sides, and a filtered rescale finishes the job. For example, 4000×3000 into
        /// 400×400 gives ratios 8 and 10 and sample 10; whatever size the decoder returns, the fit
        /// scale brings it to 400×300. Smaller images are enlarged, so 200×100 becomes 400×200.
        /// </summary>
        public static Bitmap CreateResizedBitmap(string path, int width, int height)
        {
            var opts = new BitmapFactory.Options { InJustDecodeBounds = true };
            var fileSystemAndroidHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
            fileSystemAndroidHelper.LoadBitmap(path, opts);
            var outHeight = opts.OutHeight;
            var outWidth = opts.OutWidth;

            var initialSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // Math.Round rounds halves to even: 3000/400 = 7.5 gives 8, while 6.5 would give
                // 6.
                var heightRatio = (int)Math.Round((float)outHeight / height);
                var widthRatio = (int)Math.Round((float)outWidth / width);
                initialSampleSize = Math.Max(heightRatio, widthRatio);
            }

            opts = new BitmapFactory.Options
            {
                InSampleSize = initialSampleSize,
                InJustDecodeBounds = false
            };

            Bitmap resultBitmap = null;
            var initialSizeBitmap = fileSystemAndroidHelper.LoadBitmap(path, opts);
            try
            {
                var pass1scale = new float[9];

                using (var mtx = new Matrix())
                {
                    var source = new RectF(0, 0, initialSizeBitmap.Width, initialSizeBitmap.Height);
                    var dest = new RectF(0, 0, width, height);
                    mtx.SetRectToRect(source, dest, Matrix.ScaleToFit.Center);
                    mtx.GetValues(pass1scale);
                }

                resultBitmap = Bitmap.CreateScaledBitmap(initialSizeBitmap,
                    (int)(initialSizeBitmap.Width * pass1scale[Matrix.MscaleX]),
                    (int)(initialSizeBitmap.Height * pass1scale[Matrix.MscaleY]),
                    true);
            }
            finally
            {
                if (initialSizeBitmap != resultBitmap)
                {
                    initialSizeBitmap.Recycle();
                    initialSizeBitmap.Dispose();
                }
            }
            return resultBitmap;
        }

        /// <summary>
        /// Subsamples only, with no exact rescale and no rotation. It takes the smaller ratio, so
        /// the result can exceed one bound: 4000×3000 with a 400×400 target gives ratios 8 and 10,
        /// sample 8, and about 500×375.
        /// </summary>
        public static Bitmap DecodeBitMap(string path, int desiredWidth = 400, int desiredHeight = 400)
        {
            var fileSystemAndroidHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            fileSystemAndroidHelper.LoadBitmap(path, options);
            var outHeight = options.OutHeight;
            var outWidth = options.OutWidth;
            var inSampleSize = 1;
            if (outHeight > desiredHeight || outWidth > desiredWidth)
            {
                var heightRatio = (int)Math.Round((float)outHeight / desiredHeight);
                var widthRatio = (int)Math.Round((float)outWidth / desiredWidth);
                inSampleSize = Math.Min(heightRatio, widthRatio);
            }

            options = new BitmapFactory.Options { InSampleSize = inSampleSize };
            return fileSystemAndroidHelper.LoadBitmap(path, options);
        }

        public static Task<Bitmap> DecodeBitmapAsync(string path, int desiredWidth = 400, int desiredHeight = 400) =>
            Task.Factory.StartNew(() => DecodeBitMap(path, desiredWidth, desiredHeight));

        static Java.IO.File CreateFile(string dirName, string name)
        {
            var helper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
            return helper.CreateFile(dirName, name);
        }

        /// <summary>
        /// Saves the bitmap as PNG at quality 100 into the named directory via the file-system
        /// helper and returns the absolute path; the bitmap stays with the caller.
        /// </summary>
        public static async Task<string> SaveImageAsync(Bitmap bm, string dirName, string name)
        {
            var file = CreateFile(dirName, name);
            var path = file.AbsolutePath;
            return await CompressNSaveImageAsync(bm, path, 100, Bitmap.CompressFormat.Png);

        }

        /// <summary>
        /// Re-encodes the image at originalPath as a JPEG at newPath, first decoding it to fit
        /// 500×500 and turning it upright; the quality follows the primary organization's photo
        /// setting.
        /// </summary>
        public static async Task<string> CompressNSaveImageAsync(string originalPath, string newPath)
        {
            var bm = await DecodeBitmapWithRotationAsync(originalPath, 500, 500);
            var compressionLevel = OrganizationConnection.Instance.PrimaryOrganization.PhotoQuality == MediaQuality.High ?
                ImageCompressionHigh : ImageCompressionLow;
            return await CompressNSaveImageAsync(bm, newPath, compressionLevel, Bitmap.CompressFormat.Jpeg);
        }

        /// <summary>
        /// Any exception from compressing is logged and swallowed, and the path is still returned,
        /// so a returned path does not prove the file was written.
        /// </summary>
        static async Task<string> CompressNSaveImageAsync(
            Bitmap bm, string path, int compressionRate, Bitmap.CompressFormat format)
        {
            await Task.Run(() =>
            {
                try
                {
                    var fileSystemAndroidHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
                    fileSystemAndroidHelper.CompressAndSaveImage(bm, path, compressionRate, format);
                }
                catch (Exception e)
                {
                    Logger.Error($"Failed to save image: {e.Message}");
                }
            });

            return path;
        }

        /// <summary>
        /// Returns the file-path column of the first row for the URI; when the query yields no
        /// cursor, the URI's own path is used instead.
        /// </summary>
        public static string GetRealPathFromURI(global::Android.App.Activity activity, global::Android.Net.Uri contentUri)
        {
            var projection = new[] { MediaStore.Files.FileColumns.Data };
            var cursor = activity.ContentResolver.Query(
                 contentUri, projection, null, null, null);

            if (cursor == null)
                return contentUri.Path;

            var column_index = cursor.GetColumnIndexOrThrow(MediaStore.Files.FileColumns.Data);
            cursor.MoveToFirst();
            return cursor.GetString(column_index);
        }

        /// <summary>
        /// Returns the duration in milliseconds, or -1 when the source can't be opened or has no
        /// duration. The retriever is released in every case, and errors from releasing it are
        /// ignored.
        /// </summary>
        public static int VideoDurationInMs(Context context, Uri uri)
        {
            var retriever = new MediaMetadataRetriever();
            string duration = null;

            try
            {
                retriever.SetDataSource(context, uri);
                duration = retriever.ExtractMetadata(MetadataKey.Duration);
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    retriever.Release();
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            if (duration != null)
            {
                return int.Parse(duration);
            }
            return -1;
        }

    }
}
