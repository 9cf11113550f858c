/*
 * Video trimming control built from three seek bars measured in milliseconds: one for playback
 * position and two for the start and end of the clip. Dimming overlays cover the cut-off parts,
 * and six sampled frames are shown as thumbnails. SetVideoInfo sets every bar's maximum, places
 * the handles and loads the thumbnails. Dragging a bound keeps the clip between the minimum and
 * maximum lengths by moving the other bound. Moves and touches are reported to the listener set
 * with SetOnScrubberMoveListener, which must be set before the user touches a bar.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source.Views
{
    public class VideoCroppingView : RelativeLayout, SeekBar.IOnSeekBarChangeListener
    {
        /// <summary>
        /// Clip length limits in milliseconds, enforced in OnProgressChanged: a selection shorter
        /// than 5 s or longer than 60 s is corrected by moving the other handle.
        /// </summary>
        public const int MinimumVideoCropLengthMilliseconds = 5000;
        public const int MaximumVideoLengthMilliseconds = 60000;

        private OnScrubberMoveListener mOnScrubberMoveListener;

        private BoundableSeekBar mVideoPositionSeekBar;
        private BoundableSeekBar mLowerBoundSeekBar;
        private BoundableSeekBar mUpperBoundSeekBar;

        private View mLeftOverlay;
        private View mRightOverlay;
        private View mThumbProgressLayout;

        private AHTextView mLowerBoundTimeText;
        private AHTextView mUpperBoundTimeText;
        private AHTextView mThumbProgressTextView;
        private int mDuration;

        /// <summary>
        /// Pixel offset read from the video_overlay_offset dimension. It is added to the left
        /// overlay's width and subtracted from the right overlay's width.
        /// </summary>
        private int mVideoOverlayOffset;

        public VideoCroppingView(Context context)
            : base(context)
        {
            Initialize();
        }

        public VideoCroppingView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public VideoCroppingView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            InflateLayout(Context);
            InitializeViews();
            InitializeStrings();
            InitializeListeners();

            mVideoOverlayOffset = Resources.GetDimensionPixelSize(Resource.Dimension.video_overlay_offset);
        }

        void InflateLayout(Context context)
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_video_crop, this, true);
        }

        void InitializeViews()
        {
            mVideoPositionSeekBar = (BoundableSeekBar)FindViewById(Resource.Id.videoPositionSeekBar);
            mLowerBoundSeekBar = (BoundableSeekBar)FindViewById(Resource.Id.lowerBoundSeekBar);
            mUpperBoundSeekBar = (BoundableSeekBar)FindViewById(Resource.Id.upperBoundSeekBar);

            mLeftOverlay = FindViewById(Resource.Id.leftOverlay);
            mRightOverlay = FindViewById(Resource.Id.rightOverlay);

            mThumbProgressLayout = FindViewById(Resource.Id.thumbProgressLayout);
            mLowerBoundTimeText = FindViewById<AHTextView>(Resource.Id.lowerBoundTimeText);
            mUpperBoundTimeText = FindViewById<AHTextView>(Resource.Id.upperBoundTimeText);
            mThumbProgressTextView = FindViewById<AHTextView>(Resource.Id.thumbProgressTextView);
        }

        void InitializeListeners()
        {
            mVideoPositionSeekBar.setOnSeekBarChangeListener(this);
            mLowerBoundSeekBar.setOnSeekBarChangeListener(this);
            mUpperBoundSeekBar.setOnSeekBarChangeListener(this);
        }

        void InitializeStrings()
        {
            mThumbProgressTextView.Text = Res.strings.generating_thumbnails;
        }

        /// <summary>
        /// Only the view itself and the two bound bars follow the flag; the playback bar keeps its
        /// current state.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            Enabled = enabled;

            mLowerBoundSeekBar.Enabled = enabled;
            mUpperBoundSeekBar.Enabled = enabled;
        }

        /// <summary>
        /// A negative time hides the playback bar instead of moving it. Any other value shows the
        /// bar and sets its progress in milliseconds.
        /// </summary>
        public void SetPlayScrubberPosition(int time)
        {
            if (time < 0)
            {
                mVideoPositionSeekBar.Visibility = ViewStates.Gone;
                return;
            }

            mVideoPositionSeekBar.Visibility = ViewStates.Visible;
            mVideoPositionSeekBar.Progress = time;
        }

        public void SetOnScrubberMoveListener(OnScrubberMoveListener listener)
        {
            mOnScrubberMoveListener = listener;
        }

        /// <summary>
        /// The end handle starts at the clip end, capped at 60 s: a 90 000 ms video gets an end of
        /// 60 000, and a 20 000 ms video gets 20 000. For videos shorter than the 5 s minimum, the
        /// end handle is hidden and only the start handle is shown.
        /// </summary>
        void InitializeScubbers(int duration)
        {
            var upperBoundPosition = duration > MaximumVideoLengthMilliseconds ? MaximumVideoLengthMilliseconds : duration;
            mUpperBoundSeekBar.Progress = upperBoundPosition;

            if (duration < MinimumVideoCropLengthMilliseconds)
            {
                mLowerBoundSeekBar.Visibility = ViewStates.Visible;
                mUpperBoundSeekBar.Visibility = ViewStates.Invisible;
            }
            else
            {
                UpdateRightOverlay();
            }

            mLowerBoundTimeText.Text = 0.GetFormattedTime();
            mUpperBoundTimeText.Text = upperBoundPosition.GetFormattedTime();
        }

        public int GetScrubberStartTime()
        {
            return mLowerBoundSeekBar.Progress;
        }

        public int GetScrubberEndTime()
        {
            return mUpperBoundSeekBar.Progress;
        }

        private void UpdateLeftOverlay()
        {
            var seekBarRect = mLowerBoundSeekBar.getThumbBounds();
            setLeftOverlayWidth(seekBarRect.Left);
        }

        /// <summary>
        /// The overlay width is the bar's Right minus the thumb's right edge as reported by
        /// getThumbBounds; for example, 1000 minus 700 gives 300.
        /// </summary>
        private void UpdateRightOverlay()
        {
            var seekBarRect = mUpperBoundSeekBar.getThumbBounds();
            var seekBarRight = mUpperBoundSeekBar.Right;
            setRightOverlayWidth(seekBarRight - seekBarRect.Right);
        }

        /// <summary>
        /// The cast requires the overlay's layout parameters to be FrameLayout ones. A width of 0
        /// stays 0, so a handle at the edge leaves no overlay; any other width has the offset
        /// added, so 120 px with an offset of 8 becomes 128.
        /// </summary>
        private void setLeftOverlayWidth(int width)
        {
            var lParams = (FrameLayout.LayoutParams)mLeftOverlay.LayoutParameters;
            lParams.Width = width == 0 ? 0 : width + mVideoOverlayOffset;

            mLeftOverlay.LayoutParameters = lParams;
        }

        /// <summary>
        /// Mirrors the left overlay rule: a nonzero width has the offset subtracted, so 300 px with
        /// an offset of 8 becomes 292.
        /// </summary>
        private void setRightOverlayWidth(int width)
        {
            var lParams = (FrameLayout.LayoutParams)mRightOverlay.LayoutParameters;
            lParams.Width = width == 0 ? 0 : width - mVideoOverlayOffset;

            mRightOverlay.LayoutParameters = lParams;
        }

        /// <summary>
        /// Each Max is set before InitializeScubbers assigns Progress, because a SeekBar clamps
        /// Progress to its Max. Thumbnails are loaded last, on the calling thread.
        /// </summary>
        public void SetVideoInfo(int duration, Uri uri)
        {
            mDuration = duration;
            mVideoPositionSeekBar.Max = duration;
            mLowerBoundSeekBar.Max = duration;
            mUpperBoundSeekBar.Max = duration;
            InitializeScubbers(duration);

            CreateThumbnails(uri);
        }

        public void CleanThumbnails()
        {
            foreach (var singleId in thumbnailIds)
            {
                FindViewById<ImageView>(singleId).SetImageBitmap(null);
            }
        }

        /// <summary>
        /// Slot order matters: CreateThumbnails fills these image views left to right through
        /// currentThumbnailIndex.
        /// </summary>
        private static int[] thumbnailIds = new int[6]
        {
            Resource.Id.thumbnail0, Resource.Id.thumbnail1, Resource.Id.thumbnail2,
            Resource.Id.thumbnail3, Resource.Id.thumbnail4, Resource.Id.thumbnail5
        };
        int currentThumbnailIndex;


        /// <summary>
        /// Samples six frames evenly from 0 to the duration. The step is duration / 5, so a 30 000
        /// ms video gives frames at 0, 6, 12, 18, 24 and 30 s. Each position is truncated to whole
        /// seconds and split into minutes and seconds before GetFrame; at 60 000 ms the last frame
        /// is 60 s, passed as 1 minute and 0 seconds. A failed frame is logged and leaves its slot
        /// empty.
        /// </summary>
        void CreateThumbnails(Uri uri)
        {
            var thumbnailsNumber = thumbnailIds.Length;
            currentThumbnailIndex = 0;
            var eachThumbMs = mDuration / (thumbnailsNumber - 1);
            for (int i = 0; i < thumbnailsNumber; i++)
            {
                Bitmap currentThumb = null;
                try
                {
                    var singleFrameMs = eachThumbMs * i / 1000;
                    var minutes = 0;
                    if (singleFrameMs > 59)
                    {
                        minutes = singleFrameMs / 60;
                        singleFrameMs %= 60;
                    }
                    currentThumb = Utils.MediaUtils.GetFrame(Context, uri, minutes, singleFrameMs);
                }
                catch (Exception e)
                {
                    Logger.Verbose("configuring trimmer thumbnails error " + e);
                }
                UpdateProgress(currentThumb);
            }
            mThumbProgressLayout.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// The index advances even for a null bitmap, so each later frame still lands in its own
        /// slot.
        /// </summary>
        void UpdateProgress(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                currentThumbnailIndex++;
                return;
            }
            var imageId = thumbnailIds[currentThumbnailIndex];
            FindViewById<ImageView>(imageId).SetImageBitmap(bitmap);
            currentThumbnailIndex++;
        }

        /// <summary>
        /// The bound values and their difference are read before any correction is made. Changes
        /// with fromUser false only refresh the time texts, the overlays and the playback bar's
        /// limits. The length rules and listener calls run for user drags only.
        /// </summary>
        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            var lowerBoundProgress = mLowerBoundSeekBar.Progress;
            var upperBoundProgress = mUpperBoundSeekBar.Progress;
            var difference = upperBoundProgress - lowerBoundProgress;

            if (seekBar.Id == Resource.Id.lowerBoundSeekBar)
            {
                mVideoPositionSeekBar.setLowerProgressBound(progress);
                mLowerBoundTimeText.Text = progress.GetFormattedTime();
                UpdateLeftOverlay();

                if (!fromUser)
                {
                    return;
                }

                // Clip too short: the end is pushed to start + 5 s. If that passes the end of the
                // video, the end is pinned at the duration and the start is pulled back. Example:
                // with a duration of 20 000 and the end at 20 000, dragging the start to 17 000
                // leaves the end at 20 000 and moves the start to 15 000.
                if (difference < MinimumVideoCropLengthMilliseconds)
                {
                    if (lowerBoundProgress + MinimumVideoCropLengthMilliseconds <= mDuration)
                    {
                        mUpperBoundSeekBar.Progress = (lowerBoundProgress + MinimumVideoCropLengthMilliseconds);
                    }
                    else
                    {
                        mUpperBoundSeekBar.Progress = mDuration;
                        mLowerBoundSeekBar.Progress = (mDuration - MinimumVideoCropLengthMilliseconds);
                    }
                }
                else if (difference > MaximumVideoLengthMilliseconds)
                {
                    // Clip too long: the end follows the start to exactly 60 s after it.
                    mUpperBoundSeekBar.Progress = (progress + MaximumVideoLengthMilliseconds);
                }

                mOnScrubberMoveListener.OnScrubberSeek(GetScrubberStartTime());

            }
            else if (seekBar.Id == Resource.Id.upperBoundSeekBar)
            {
                mVideoPositionSeekBar.setUpperProgressBound(progress);
                mUpperBoundTimeText.Text = progress.GetFormattedTime();
                UpdateRightOverlay();

                if (!fromUser)
                {
                    return;
                }

                // Mirrors the start-handle rule: the start is pulled to end - 5 s. If that is
                // negative, the start is pinned at 0 and the end at 5 000. Example: dragging the
                // end to 3 000 gives a start of 0 and an end of 5 000.
                if (difference < MinimumVideoCropLengthMilliseconds)
                {
                    if (upperBoundProgress - MinimumVideoCropLengthMilliseconds >= 0)
                    {
                        mLowerBoundSeekBar.Progress = (upperBoundProgress - MinimumVideoCropLengthMilliseconds);
                    }
                    else
                    {
                        mLowerBoundSeekBar.Progress = 0;
                        mUpperBoundSeekBar.Progress = MinimumVideoCropLengthMilliseconds;
                    }
                }
                else if (difference > MaximumVideoLengthMilliseconds)
                {
                    // Clip too long: the start follows the end to exactly 60 s before it.
                    mLowerBoundSeekBar.Progress = (progress - MaximumVideoLengthMilliseconds);
                }
                mOnScrubberMoveListener.OnScrubberSeek(GetScrubberEndTime());
            }
            else if (seekBar.Id == Resource.Id.videoPositionSeekBar)
            {
                // Only user drags are forwarded here; progress set through SetPlayScrubberPosition
                // is not reported.
                if (fromUser)
                {
                    mOnScrubberMoveListener.OnScrubberSeek(mVideoPositionSeekBar.Progress);
                }
            }
        }

        void SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar)
        {
            if (seekBar.Id == Resource.Id.lowerBoundSeekBar || seekBar.Id == Resource.Id.upperBoundSeekBar)
            {
                mOnScrubberMoveListener.OnClipBoundsChanged();
            }
            else if (seekBar.Id == Resource.Id.videoPositionSeekBar)
            {
                mOnScrubberMoveListener.OnSeekBegin();
            }
        }

        /// <summary>
        /// Only the playback bar reports the end of a drag, with its final position. Releasing a
        /// bound handle sends nothing beyond the OnScrubberSeek calls made while dragging.
        /// </summary>
        void SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar)
        {
            if (Resource.Id.videoPositionSeekBar == seekBar.Id)
            {
                mOnScrubberMoveListener.OnScrubberSeekComplete(mVideoPositionSeekBar.Progress);
            }
        }

        #region Interface

        /// <summary>
        /// Callbacks fired from the seek handlers: OnClipBoundsChanged when a bound drag starts,
        /// OnScrubberSeek with a time in ms on each user move, and OnSeekBegin and
        /// OnScrubberSeekComplete around a playback drag.
        /// </summary>
        public interface OnScrubberMoveListener
        {
            void OnClipBoundsChanged();

            void OnSeekBegin();

            void OnScrubberSeekComplete(int seekTime);

            void OnScrubberSeek(int seekTime);
        }

        #endregion
    }
}
