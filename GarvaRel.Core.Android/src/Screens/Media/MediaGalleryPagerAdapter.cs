namespace GarvaRel.Core.Android.Source.Screens.Media
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using GarvaRel.Shared;
    using GarvaRel.Shared.Model;
    using Lang = Java.Lang;

    /// <summary>
    /// Media gallery
    /// </summary>
    /// <seealso cref="AndroidX.ViewPager.Widget.PagerAdapter" />
    public class MediaGalleryPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        /// <summary>
        /// Items come from one of two sources: mediaList, or the ssa lists. The constructors set
        /// one source and leave the other null.
        /// </summary>
        List<ReportMediaInfo> mediaList;
        IList<string> ssaIds;
        IList<string> ssaThumbnailIds;
        IList<string> ssaTypes;
        IList<string> ssaNames;
        /// <summary>
        /// The context
        /// </summary>
        global::Android.Content.Context context;

        /// <summary>
        /// The dic media view <br />
        /// For view holding
        /// </summary>
        public Dictionary<int, MediaGalleryImageView> dicMediaView;

        /// <summary>
        /// Gets or sets the user selected view position.
        /// </summary>
        /// <value>
        /// The user selected view position.
        /// </value>
        public int UserSelectedViewPosition { get; set; }
        /// <summary>
        /// Gets or sets the user selected view position changed.
        /// </summary>
        /// <value>
        /// The user selected view position changed.
        /// </value>
        bool UserSelectedViewPositionChanged;

        /// <summary>
        /// Gets or sets the attachment handler.
        /// </summary>
        /// <value>
        /// The attachment handler.
        /// </value>
        public global::Android.OS.Handler AttachmentHandler { get; set; }

        /// <summary>
        /// Is file attachment
        /// </summary>
        bool isFromAlertAttachment;

        /// <summary>
        /// Gets or sets RemoteId
        /// </summary>
        string remoteId;
        int organizationId;

        /// <summary>
        /// Empty Constructor 
        /// </summary>
        public MediaGalleryPagerAdapter() { }

        /// <summary>
        /// Constructor calling super() to properly init the object
        /// and initializes PagerAdapter
        /// </summary>
        /// <param name="javaReference"></param>
        /// <param name="transfer"></param>
        public MediaGalleryPagerAdapter(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Public contructor for MediaGalleryPagerAdapter
        /// </summary>
        /// <param name="context">Context</param>
        public MediaGalleryPagerAdapter(global::Android.Content.Context ctxt, List<ReportMediaInfo> mediaList)
        {
            Initialize(ctxt);
            this.mediaList = mediaList;
        }

        /// <summary>
        /// Constructor with ctxt and list of media ids
        /// </summary>
        /// <param name="ctxt"></param>
        /// <param name="ssaIds"></param>
        public MediaGalleryPagerAdapter(global::Android.Content.Context ctxt, IList<string> ssaIds)
        {
            Initialize(ctxt);
            this.ssaIds = ssaIds;
        }
        /// <summary>
        /// Constructor with ctxt and list of media id, thumbnail id, type and name
        /// </summary>
        /// <param name="ctxt"></param>
        /// <param name="ssaIds"></param>
        /// <param name="ssaThumbnailIds"></param>
        /// <param name="ssaTypes"></param>
        /// <param name="ssaNames"></param>
        public MediaGalleryPagerAdapter(global::Android.Content.Context ctxt, IList<string> ssaIds, IList<string> ssaThumbnailIds, IList<string> ssaTypes, IList<string> ssaNames)
        {
            Initialize(ctxt);
            this.ssaIds = ssaIds;
            this.ssaThumbnailIds = ssaThumbnailIds;
            this.ssaTypes = ssaTypes;
            this.ssaNames = ssaNames;
        }
        /// <summary>
        /// Constructor with ctxt and list of media id, thumbnail id, type, name and an extra bool flag to determine the request is from alert panel attachment
        /// </summary>
        /// <param name="ctxt"></param>
        /// <param name="ssaIds"></param>
        /// <param name="ssaThumbnailIds"></param>
        /// <param name="ssaTypes"></param>
        /// <param name="ssaNames"></param>
        public MediaGalleryPagerAdapter(global::Android.Content.Context ctxt, int orgId, string remoteId, IList<string> ssaIds, IList<string> ssaThumbnailIds, IList<string> ssaTypes, IList<string> ssaNames, bool isFromAlertAttachment)
        {
            Initialize(ctxt);
            this.remoteId = remoteId;
            this.ssaIds = ssaIds;
            this.ssaThumbnailIds = ssaThumbnailIds;
            this.ssaTypes = ssaTypes;
            this.ssaNames = ssaNames;
            this.isFromAlertAttachment = isFromAlertAttachment;
            this.remoteId = remoteId;
            this.organizationId = orgId;
        }

        /// <summary>
        /// Initializes MediaGalleryPagerAdapter startup variables.
        /// </summary>
        /// <param name="context">The application context.</param>
        void Initialize(global::Android.Content.Context ctxt)
        {
            this.context = ctxt;
            // Every data constructor calls this, so dicMediaView is non-null unless the empty or
            // JNI-handle constructor was used. The null checks in the Handle methods cover those
            // two cases.
            this.dicMediaView = new Dictionary<int, MediaGalleryImageView>();
        }
        /// <param name="container">the containing View in which the page will be shown</param>
        /// <param name="position">the page position to be instantiated</param>
        public override Lang.Object InstantiateItem(global::Android.Views.ViewGroup container, int position)
        {
            MediaGalleryImageView mediaView = new MediaGalleryImageView(context);
            mediaView.ViewPosition = position;
            // These values are copied at creation. Changing UserSelectedViewPosition or the flag
            // later does not reach pages that already exist.
            mediaView.UserSelectedViewPosition = UserSelectedViewPosition;
            mediaView.UserSelectedViewPositionChanged = this.UserSelectedViewPositionChanged;
            // Only the first view registered for a position is kept. If an entry for the position
            // is still present, the new view is shown but not tracked, so the Handle methods act
            // on the older entry.
            if (!dicMediaView.ContainsKey(position))
            {
                dicMediaView.Add(position, mediaView);
            }
            // Positions index straight into the lists, so each list in use must hold at least
            // Count entries.
            if (this.mediaList != null)
            {
                mediaView.Info = mediaList[position];
                mediaView.UpdateImage();
            }
            if (this.ssaIds != null)
            {
                mediaView.MediaId = ssaIds[position];
                // A non-empty ssaTypes means ssaThumbnailIds and ssaNames must also be set and run
                // parallel to ssaIds. The single-list constructor leaves ssaTypes null, so only
                // MediaId is set.
                if (this.ssaTypes != null && this.ssaTypes.Count > 0)
                {
                    mediaView.ThumbnailId = ssaThumbnailIds[position];
                    mediaView.MediaTypeStr = ssaTypes[position];
                    mediaView.MediaFileName = ssaNames[position];
                    mediaView.IsFromAlertAttachment = this.isFromAlertAttachment;
                    mediaView.RemoteId = this.remoteId;
                    mediaView.OrganizationId = this.organizationId;
                    // A null handler leaves the view's own handler as it is rather than clearing
                    // it.
                    if (this.AttachmentHandler != null)
                        mediaView.AttachmentHandler = this.AttachmentHandler;
                }
                mediaView.DownLoadImage();
            }
            container.AddView(mediaView);
            return mediaView;
        }

        /// <param name="container">the container from which the page will be removed</param>
        /// <param name="position">the page position to be removed</param>
        /// <param name="objectValue">the same object created by InstantiateItem(ViewGroup, int) </param>
        public override void DestroyItem(global::Android.Views.ViewGroup container, int position, Lang.Object objectValue)
        {
            // Removing the entry keeps the Handle methods from reaching a destroyed page. After
            // the first removal the flag stays true, so every page instantiated afterwards
            // receives true.
            dicMediaView.Remove(position);
            UserSelectedViewPositionChanged = true;
            global::Android.Views.View holder = (global::Android.Views.View)objectValue;
            MediaGalleryImageView currentView = holder as MediaGalleryImageView;
            if (currentView != null)
            {
                // The pending download is cancelled before the view leaves the container.
                currentView.CancelMediaDownload();
            }
            container.RemoveView(holder);
            holder = null;
        }
        /// <param name="view">Page View to check for association with 'objectValue'</param>
        /// <param name="objectValue">Object to check for association with 'view'</param>
        public override bool IsViewFromObject(global::Android.Views.View view, Lang.Object objectValue)
        {
            // InstantiateItem returns the page view itself as the key object, so reference
            // equality identifies the page.
            return (view == objectValue);
        }

        public override int Count
        {
            get
            {
                // One of mediaList or ssaIds must be set. If both are null, reading Count throws.
                if (this.mediaList == null)
                {
                    return this.ssaIds.Count;
                }
                return this.mediaList.Count;
            }
        }

        /// <summary>
        /// To Handle Media Player Error Message
        /// </summary>
        /// <param name="position">position of current media</param>
        internal void HandleMediaPlayerErrorMessage(int currentPosition)
        {
            if (dicMediaView == null)
            {
                return;
            }

            // Count > 0 only rules out an empty dictionary. currentPosition must still be a
            // position currently held, or the indexer throws KeyNotFoundException.
            if (dicMediaView.Count > 0)
            {
                dicMediaView[currentPosition].HandleMediaPlayerErrorMessage();
            }
        }

        /// <summary>
        /// To redirect the media state to the caller, so as to maintain media state during onPause and onResume
        /// </summary>        
        /// <param name="currentPosition">Position of the current media.</param>
        internal void HandleMediaState(int currentPosition)
        {
            if (dicMediaView == null)
            {
                return;
            }

            if (dicMediaView.Count > 0)
            {
                // As in HandleMediaPlayerErrorMessage, currentPosition must be a page that is
                // instantiated and not yet destroyed.
                MediaGalleryImageView mediaView = dicMediaView[currentPosition];
                if (mediaView != null)
                {
                    mediaView.HandleMediaState();
                }                
            }
        }
        /// <summary>
        /// To redirect the back button state to the caller, so as to maintain back button state and video duration during config change and restore
        /// </summary>        
        /// <param name="currentPosition">Position of the current media.</param>
        internal void HandleBackButtonState(int currentPosition)
        {
            if (dicMediaView == null)
            {
                return;
            }

            if (dicMediaView.Count > 0)
            {
                // As in HandleMediaPlayerErrorMessage, currentPosition must be a page that is
                // instantiated and not yet destroyed.
                MediaGalleryImageView mediaView = dicMediaView[currentPosition];
                if (mediaView != null)
                {
                    mediaView.HandleBackButtonState();
                }
            }
        }

        /// <summary>
        /// Handles the selection of the directory in which the attachment has to be stored in case secure file container feature is not enabled.
        /// </summary>
        /// <param name="currentPosition">The current position.</param>
        /// <param name="directoryUriString">The directory uri to which attachment has to be stored.</param>
        internal async Task HandleDirectorySelectionAsync(int currentPosition, string directoryUriString)
        {
            if (dicMediaView == null)
            {
                return;
            }

            if (dicMediaView.Count > 0)
            {
                // As in HandleMediaPlayerErrorMessage, currentPosition must be a page that is
                // instantiated and not yet destroyed.
                MediaGalleryImageView mediaView = dicMediaView[currentPosition];
                if (mediaView != null)
                {
                    // The call is awaited so the caller sees completion and any exception from the
                    // view.
                    await mediaView.HandleDirectorySelectionAsync(directoryUriString);
                }
            }
        }
    }
}
