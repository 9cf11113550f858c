/*
 * Base of the detail views for each event type. Each subclass reports its event type and id and
 * redraws itself from an event in UpdateView, while the lifecycle hooks stay empty until a
 * subclass overrides them.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    /// <summary>
    /// Base of the detail views EventDetailsActivity shows for one event type; the activity
    /// forwards its lifecycle to the current view.
    /// </summary>
    public abstract class BaseEventDetailView : FrameLayout, IView
    {
        protected BaseEventDetailView(Context context) : base(context)
        {
        }

        protected BaseEventDetailView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected BaseEventDetailView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public abstract EventType EventType { get; }

        public abstract int EventId { get; }

        public abstract void UpdateView(IEvent ev, bool isAPIAvailable);

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        public virtual void OnDestroy() { }

        /// <summary>
        /// Exposes the Android context to IView as a plain object.
        /// </summary>
        public object ContextObject => Context;

        /// <summary>
        /// The cast needs the view to have been made with an Activity context; any other context
        /// throws InvalidCastException here.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            ((Activity)Context).RunOnUiThread(action);
        }
    }
}
