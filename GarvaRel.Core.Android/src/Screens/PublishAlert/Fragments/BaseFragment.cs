/*
 * Base for the publish-alert fragments: while attached it holds the host activity as an
 * IPublishAlertFragmentContext, and it offers UI-thread dispatch and the activity through the
 * IView members.
 */
using System;
using Android.Content;
using AndroidX.Fragment.App;
using GarvaRel.Shared.Screens;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public class BaseFragment : Fragment, IView
    {
        protected IPublishAlertFragmentContext publishAlertFragmentContext;
        public virtual string FragmentName { get; set; }

        public virtual void RefreshFragment()
        {
        }

        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }
        public object ContextObject => Activity;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // The cast throws unless the host is a PublishAlertActivity; OnDetach clears the
            // reference, so it is null outside attach and detach.
            this.publishAlertFragmentContext = (PublishAlertActivity)context;
        }

        public override void OnDetach()
        {
            base.OnDetach();
            this.publishAlertFragmentContext = null;
        }
    }
}
