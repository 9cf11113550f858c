/*
 * Shows report media as a grid through a MediaAdapter that it creates for itself. Adding, removing
 * and reloading all end in Update, which refreshes the adapter and reports the media count through
 * OnMediaCountChanged. The adapter gets RemoveImage as its callback, so removals started from a
 * grid item also go through Update.
 */
namespace GarvaRel.Core.Android.Source.Views
{
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Widget;

	using GarvaRel.Core.Android.Source.Views.ViewsAdapters;
	using GarvaRel.Shared.Model;

	using System;
	using System.Threading.Tasks;
	using global::Android.Util;

	public class MediaGridView: GridView
	{
		public MediaAdapter MediaAdapter
		{
			get;
			private set;
		}

		public Action<int> OnMediaCountChanged
		{
			get;
			set;
		}

		public bool ShowRemoveImage
		{ 
			set
			{
				// Ignored while the adapter does not exist yet, so Initialize sets it only after
				// creating the adapter.
				if (MediaAdapter != null) MediaAdapter.ShowRemoveImage = value;
			}
		}

		public async Task AddImage(ReportMediaInfo media)
		{
			// A null media is ignored, so neither the adapter nor the count callback is touched.
			if (media != null)
			{
				await this.MediaAdapter.AddImage(media);
				this.Update();
			}
		}

		public MediaGridView (Context context) : base(context) 
		{
			Initialize(context);
		}

		public MediaGridView (Context context, IAttributeSet attrs): base(context, attrs)
		{
			Initialize (context);
		}

		public void ReloadList()
		{
			this.Update();
		}

		private void Initialize (Context context)
		{
			// RemoveImage is passed as the adapter's remove callback, so an index from the adapter
			// removes that item and refreshes the count.
			MediaAdapter = new MediaAdapter(context, null, new Action<int>(RemoveImage));
			Adapter = MediaAdapter;
			ShowRemoveImage = true;
			Update();
		}

		public void RemoveImage(int index)
		{
			MediaAdapter.RemoveMediaAt(index);
			this.Update();
		}

		public void Update()
		{
			MediaAdapter.NotifyDataSetChanged();
			if (OnMediaCountChanged != null) OnMediaCountChanged(MediaAdapter.MediaCount);
		}

		public void OnDestroy()
		{
			// Frees the adapter's bitmaps; the grid should not be shown again after this call.
			MediaAdapter.RecycleBitmaps();
		}
	}
}
