/*
 * Lets subscription fragments switch to another SubscriptionBaseFragment and set the action bar
 * title and cancel button.
 */
namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    public interface ISubscriptionFragmentContext
    {
        void MoveToFragment(SubscriptionBaseFragment fragment);

        void SetUpActionBar(string title, bool showCancelButton);
    }
}
