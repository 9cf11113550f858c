/*
 * Base class for the subscription screens' fragments. Between OnAttach and OnDetach it holds the
 * hosting activity as ISubscriptionFragmentContext. It gives the activity virtual RefreshFragment
 * and OnBackPressed hooks and a FragmentName used as tag.
 */
#nullable enable
using System;
using Android.Util;
using AndroidX.Fragment.App;
using GarvaRel.Shared.Screens;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    public class
    SubscriptionBaseFragment : Fragment, IView
    {
        protected ISubscriptionFragmentContext SubscriptionFragmentContext;

        public virtual string FragmentName { get; set; }
        public object ContextObject => Activity!;

        public virtual void RefreshFragment()
        {
            // Implement in derived class
        }

        public virtual void OnBackPressed()
        {
            // Implement in derived class
        }
        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }
        public override void OnAttach(global::Android.Content.Context context)
        {
            base.OnAttach(context);
            // This cast means only SubscriptionsActivity can host these fragments.
            SubscriptionFragmentContext = (SubscriptionsActivity)context;
        }

        public override void OnDetach()
        {
            // Cleared so a detached fragment keeps no reference to its activity.
            SubscriptionFragmentContext = null;
            base.OnDetach();
        }
    }
}
