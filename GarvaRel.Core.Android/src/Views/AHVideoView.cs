using Android.Content;
using Android.Util;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Video view that tells a listener when playback starts or pauses, so the owner can show or
    /// hide its own play button.
    /// </summary>
    public class AHVideoView : VideoView
    {
        public interface IPlayPauseListener
        {
            void OnPlay();
            void OnPause();
        }

        private IPlayPauseListener playPauseListener;

        public AHVideoView(Context context) : base(context)
        {
        }

        public AHVideoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetPlayPauseListener(IPlayPauseListener listener)
        {
            playPauseListener = listener;
        }

        public override void Start()
        {
            base.Start();
            playPauseListener?.OnPlay();
        }

        public override void Pause()
        {
            base.Pause();
            playPauseListener?.OnPause();
        }
    }
}
