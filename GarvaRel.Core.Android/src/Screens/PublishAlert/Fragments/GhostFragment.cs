/*
 * A fragment with no view of its own that carries a PublishAlertContext. RetainInstance keeps the
 * same instance, and with it that context, across activity re-creation.
 */
using Android.OS;
using GarvaRel.Shared.Model.Publish;


namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public class GhostFragment : BaseFragment
    {
        public const string GhostFragmentName = @"GhostFragmentId";

        public PublishAlertContext AlertContext { get; set; }

        public GhostFragment()
        {
            FragmentName = GhostFragmentName;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            RetainInstance = true;
        }
    }
}
