/*
 * Adapts a list of report media to grid cells. One decoded bitmap is cached per OriginalPath, and
 * items sharing a path share it. AddImage stores the item and decodes its thumbnail. GetView shows
 * the cached bitmap, or a failure drawable when none exists yet. The click handlers report the
 * cell's current position to the show and remove callbacks. RemoveMediaAt cancels processing and
 * drops the bitmap only when no remaining item uses the same path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using MediaInfo = GarvaRel.Shared.Model.MediaInfo;

namespace GarvaRel.Core.Android.Source.Views.ViewsAdapters
{
    public class MediaAdapter : BaseAdapter<MediaInfo>
    {
        public List<ReportMediaInfo> MediaList { get; private set; } 

        /// <summary>
        /// Keyed by OriginalPath; 5 is only the starting capacity.
        /// </summary>
        Dictionary<string, Bitmap> ImagesCollection = new Dictionary<string, Bitmap>(5);

        private Context context;

        public bool ShowRemoveImage { get; set; }

        private readonly Action<int> removeButtonAction = null;

        private readonly Action<int> showImageAction = null;

        public MediaAdapter(Context context, Action<int> showImageAction, Action<int> removeButtonAction)
        {
            this.context = context;
            // Null callbacks become no-ops so the click handlers can invoke them without checks.
            this.removeButtonAction = removeButtonAction ?? ((_) => { });
            this.showImageAction = showImageAction ?? ((_) => { });
            MediaList = new List<ReportMediaInfo>();
        }

        /// <summary>
        /// Returns null for a position past the end; a negative position still throws from the list
        /// indexer.
        /// </summary>
        public ReportMediaInfo GetReportMediaInfoItem(int position)
        {
            if (position >= this.MediaList.Count)
            {
                return null;
            }

            return this.MediaList[position];
        }

        /// <summary>
        /// The item is added before its bitmap is decoded, so a cell drawn meanwhile shows the
        /// failure drawable. The adapter does not notify the grid itself.
        /// </summary>
        public async Task AddImage(ReportMediaInfo item)
        {
            if (item != null)
            {
                MediaList.Add(item);
                await AddImageBitmapItem(item);
            }
        }

        public void RemoveMediaAt(int position)
        {
            if (MediaList != null && position < MediaList.Count)
            {
                var item = MediaList[position];
                string key = item.OriginalPath;
                MediaList.RemoveAt(position);
                // The processing task and cached bitmap are released only when no remaining item's
                // OriginalPath equals the removed key.
                foreach (var media in MediaList)
                {
                    if(media.OriginalPath == key)
                    {
                        return;
                    }
                }
                item.ProcessingTask.Cancel();
                ImagesCollection.Remove(key);
            }

        }

        public int MediaCount
        {
            get
            {
                if (MediaList != null)
                {
                    return MediaList.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// A path that is already cached skips decoding; otherwise the thumbnail is decoded at a
        /// requested 400 by 400.
        /// </summary>
        private async Task AddImageBitmapItem(ReportMediaInfo mediaItem)
        {
            String key = mediaItem.OriginalPath;

            if(ImagesCollection.ContainsKey(key))
            {
                return;
            }
            Bitmap bitmap = await MediaUtils.DecodeBitmapAsync(mediaItem.ThumbnailPath, 400, 400);
            ImagesCollection.Add(key, bitmap);
        }

        /// <summary>
        /// A new holder gets its click handlers once. They read holder.position when clicked, so a
        /// recycled view reports the row it currently shows.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MyViewHolder holder = null;
            View view = convertView;
            if (view != null)
                holder = view.Tag as MyViewHolder;
            if (holder == null)
            {
                holder = new MyViewHolder();
                view = LayoutInflater.From(context).Inflate(Resource.Layout.grid_media_cell_info, parent, false);
                holder.Image = view.FindViewById<ImageView>(Resource.Id.imgThumbnail);
                holder.removeImage = view.FindViewById<ImageView>(Resource.Id.removeButton);
                holder.playButton = view.FindViewById<ImageView>(Resource.Id.playVideo);
                holder.playButton.Click += (s, e) => 
                {
                    showImageAction.Invoke(holder.position);
                };
                holder.Image.Click += (s, e) =>
                {
                    showImageAction.Invoke(holder.position);
                };
                holder.removeImage.Click += (s, e) =>
                {
                    removeButtonAction.Invoke(holder.position);
                };

                view.Tag = holder;

            }
            holder.position = position;

            holder.Image.SetScaleType(ImageView.ScaleType.CenterCrop);
            // These are raw pixels, not dp.
            holder.Image.SetPadding(8, 8, 8, 8);
            String key = MediaList[position].OriginalPath;
            if (ImagesCollection.ContainsKey(key))
            {
                holder.Image.SetImageBitmap(ImagesCollection[key]);
            }
            else
            {
                holder.Image.SetImageResource(Resource.Drawable.message_status_failed);
            }
            holder.playButton.Visibility = MediaList[position].Type == MediaType.Video ? ViewStates.Visible : ViewStates.Invisible;
            // With ShowRemoveImage false, the remove button is taken out of the layout.
            if (!ShowRemoveImage)
            {
                holder.removeImage.Visibility = ViewStates.Gone;
                holder.Image.Layout(10, 0, 0, 0);
                    
            }
            return view;
        }

        /// <summary>
        /// The recycled bitmaps stay in ImagesCollection, so call this only once the grid no longer
        /// draws them.
        /// </summary>
        public void RecycleBitmaps()
        {
            foreach (Bitmap bitmap in ImagesCollection.Values)
            {
                if (bitmap != null && !bitmap.IsRecycled)
                {
                    bitmap.Recycle();
                }
            }
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                if (MediaList != null)
                {
                    return MediaList.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the ReportMediaInfo entry typed as MediaInfo; an index out of range throws.
        /// </summary>
        public override MediaInfo this[int index]
        {
            get
            { return this.MediaList[index]; }
        }

        void Cleanup(Bitmap bitmap)
        {
            if (bitmap == null)
                return;

            if (!bitmap.IsRecycled)
                bitmap.Recycle();

            bitmap.Dispose();

            bitmap = null;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        class MyViewHolder : Java.Lang.Object
        {
            public int position;
            public ImageView Image { get; set; }
            public ImageView removeImage { get; set; }
            public ImageView playButton { get; set; }
        }
    }
}
