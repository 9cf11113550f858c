/*
 * Host contract for publish-alert fragments. It exposes the chosen scenario and alert context,
 * takes back a ready context, switches fragments, sets the action bar title and subtitle, and
 * returns home.
 */
using GarvaRel.Shared.Model.Publish;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public interface IPublishAlertFragmentContext
    {
        string ScenarioId { get; }
        string ScenarioName { get; }
        PublishAlertContext PublishAlertContext { get; }

        void OpenHome();
        void OnAlertContextReady(PublishAlertContext alertContext);
        void MoveToFragment(BaseFragment fragment);
        void SetActionBar(string title, string subTitle, bool showCancelButton);
    }
}
