/*
 * Android file-system helper that builds Java file objects, decodes and caches bitmaps, writes
 * compressed images, creates app-private and picture directories, and checks file sizes. GetBitmap
 * checks a static in-memory LRU cache keyed by full path and decodes at a bounded size on a miss.
 * RefreshBitmap replaces the cached entry with a fresh full decode and recycles the old bitmap.
 * The secure-container members report that no container is used: saving returns the original path,
 * and IsFileInSecuredContainer returns false.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Widget;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using System;
using System.IO;
using System.Threading.Tasks;

namespace GarvaRel.Core.Android.Source.FileSystem
{
    public class VanillaAndroidFileSystemHelper: IFileSystemAndroidHelper
    {
        /// <summary>
        /// Static, so every instance shares one cache. Capacity is counted in bytes through SizeOf,
        /// so least recently used bitmaps are evicted once the summed ByteCount exceeds 3686400.
        /// </summary>
        private static readonly LruCache memoryCache = new BitmapLruCache(3686400);

        private class BitmapLruCache : LruCache
        {
            public BitmapLruCache(int maxSize) : base(maxSize) { }

            /// <summary>
            /// Without this override, LruCache counts each entry as 1, and the capacity would
            /// become an entry count instead of a byte count.
            /// </summary>
            protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
            {
                return ((global::Android.Graphics.Bitmap)value).ByteCount;
            }
        }

        public Java.IO.File GetFile(string filePath)
        {
            return new Java.IO.File(filePath);
        }
        public Java.IO.File GetFile(Java.IO.File file, string fileName)
        {
            return new Java.IO.File(file, fileName);
        }
        /// <summary>
        /// Wraps the name as given. No temp directory is involved.
        /// </summary>
        public Java.IO.File GetTempFile(string fileName)
        {
            return GetFile(fileName);
        }

        public void SetVideoPath(VideoView videoView, string path)
        {
            videoView.SetVideoPath(path);
        }

        public global::Android.Graphics.Bitmap GetBitmap(string fullFileName)
		{
            Logger.Info("Get Bitmap");
            Logger.Verbose("Get Bitmap for " + fullFileName);
            // On a cache hit, the cached bitmap is returned without reading the disk.
            global::Android.Graphics.Bitmap bitmap = (global::Android.Graphics.Bitmap)memoryCache.Get(fullFileName);
            try
            {
                if (bitmap == null)
                {
                    // Decodes with 400 by 400 passed as the requested size. Only a non-null result
                    // is cached, so a failed decode is retried on the next call.
                    bitmap = MediaUtils.DecodeBitMap(fullFileName, 400, 400);
                    if (bitmap != null)
                    {
                        Logger.Info("Successfuly decode Org icon into Bitmap image");
                        memoryCache.Put(fullFileName, bitmap);
                    }
                    else if (new Java.IO.File(fullFileName).Length() == 0)
                    {
                        Logger.Info("Org icon is not getting downloaded successfully");
                    }
                    else
                    {
                        Logger.Info("Failed to decode Org icon into Bitmap image");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is only logged; the method then returns whatever bitmap holds, which
                // is null if the decode threw.
                Logger.Error(ex.Message);
            }

            return bitmap;
		}

        /// <summary>
        /// Replaces the cached entry for this path with an unsampled decode of the file on disk,
        /// unlike GetBitmap's bounded decode.
        /// </summary>
        public void RefreshBitmap(string fullFileName)
        {
            Logger.Info("Refresh Bitmap");
            global::Android.Graphics.Bitmap previousBitmap = (global::Android.Graphics.Bitmap)memoryCache.Remove(fullFileName);
            // The replacement is decoded before the old bitmap is recycled. If DecodeFile returns
            // null, nothing is cached, because LruCache does not accept null values.
            global::Android.Graphics.Bitmap refreshedBitmap = global::Android.Graphics.BitmapFactory.DecodeFile(fullFileName);
            if (refreshedBitmap != null)
            {
                memoryCache.Put(fullFileName, refreshedBitmap);
            }
            // Recycling frees the old bitmap's pixel memory. The IsRecycled check avoids recycling
            // it twice.
            if (previousBitmap != null && !previousBitmap.IsRecycled)
            {
                previousBitmap.Recycle();
            }
        }

        public async Task<global::Android.Graphics.Bitmap> LoadBitmapAsync(string fileName)
        {
            return await global::Android.Graphics.BitmapFactory.DecodeFileAsync(fileName);
        }

        public global::Android.Graphics.Bitmap LoadBitmap(string fileName, BitmapFactory.Options options)
        {
            return global::Android.Graphics.BitmapFactory.DecodeFile(fileName,options);
        }

        /// <summary>
        /// The quality value is passed straight to Compress. FileMode.Create overwrites any
        /// existing file at path, and the using block closes the stream after writing.
        /// </summary>
        public void CompressAndSaveImage(global::Android.Graphics.Bitmap bm, string path, int compressionRate, global::Android.Graphics.Bitmap.CompressFormat format)
        {
            Logger.Info("Compress and save bitmap image");
            // write the compressed bitmap at the destination specified by filename.
            using (FileStream fileOutputStream = new FileStream(path, FileMode.Create))
            {
                bm.Compress(format, compressionRate, fileOutputStream);
            }
        }

        public Java.IO.File CreateFile(string dirName,string name)
        {
            Logger.Info("Create File");
            // GetDir creates the private directory if needed. Only the path object for the file is
            // built; the file itself is not created.
            return new Java.IO.File(new ContextWrapper(Application.Context).GetDir(dirName, FileCreationMode.Private), name);   
        }

        public void ValidateVideoSize(string filePath, long maxAllowedFileSize)
        {
            Logger.Info("Validate video/image Size");
            // Uses a strict greater-than: with a limit of 1000, a 1000-byte file passes and a
            // 1001-byte file throws. FileInfo.Length throws when the file does not exist.
            if (new FileInfo(filePath).Length > maxAllowedFileSize)
            {
                Logger.Info("File size too large.");
                throw new GarvaRelException(Error.VideoFileSize, null);
            }
        }

        public string SaveFileInSecureContainer(string pathOfOriginal, MediaType mediaType)
        {
            return pathOfOriginal;
        }

        public Java.IO.File CreateDirectoryForPictures()
        {
            Logger.Verbose("Create directory for Pictures ");
            // A fixed subfolder inside the app-specific external DCIM directory. Mkdirs also
            // creates any missing parent folders.
            Java.IO.File directory = GetFile(Application.Context.GetExternalFilesDir(global::Android.OS.Environment.DirectoryDcim),"GarvaRel");
            if(!directory.Exists())
            {
                directory.Mkdirs();
                Logger.Info("Created media directory successfully ");
            }
            return directory;
        }

        public bool IsFileInSecuredContainer()
        {
            Logger.Info("File will not be in secure container ");
            return false;
        }

        public long GetFileSize(string filePath)
        {
            // Integer division truncates to whole kilobytes: 1500 bytes gives 1, and anything
            // under 1024 gives 0.
            return new Java.IO.File(filePath).Length() / 1024;
        }
    }
}
