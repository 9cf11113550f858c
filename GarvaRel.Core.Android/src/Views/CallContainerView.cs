using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.Model;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// The emergency call bar under an emergency: its call button offers the emergency numbers,
    /// and once the emergency can no longer be updated (an hour after it started) the owner is
    /// told through the timeout callback.
    /// </summary>
    public class CallContainerView : LinearLayout
    {
        private EmergencyEvent emergencyEvent;
        private Action onUpdateTimeout;
        private Handler handler;

        public CallContainerView(Context context) : base(context)
        {
        }

        public CallContainerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void InitializeEvent(EmergencyEvent emergencyEvent, Action onUpdateTimeout)
        {
            this.emergencyEvent = emergencyEvent;
            this.onUpdateTimeout = onUpdateTimeout;

            var callButton = FindViewById(Resource.Id.callButton);
            if (callButton != null)
                callButton.SetOnClickListener(new ThrottlingOnClickListener(OnCallClick));

            handler?.RemoveCallbacksAndMessages(null);
            if (emergencyEvent == null)
                return;
            if (!emergencyEvent.CanUpdate)
            {
                onUpdateTimeout?.Invoke();
                return;
            }
            handler = new Handler(Looper.MainLooper);
            var left = TimeSpan.FromMinutes(60) - emergencyEvent.TimePassed;
            handler.PostDelayed(() => onUpdateTimeout?.Invoke(), (long)Math.Max(0, left.TotalMilliseconds));
        }

        private void OnCallClick()
        {
            if (emergencyEvent != null)
                AHInfoDialogFragment.newInstance(false).ShowEmergencyCall(Context, emergencyEvent);
        }
    }
}
