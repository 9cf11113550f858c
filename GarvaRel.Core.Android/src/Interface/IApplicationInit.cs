/*
 * Declares setup hooks for the Application and for each Activity, plus a pair of enable and
 * disable calls per Activity.
 */
using Android.App;

namespace GarvaRel.Core.Android.Source.Interface
{
    public interface IApplicationInit
    {
        void InitializeApplication(Application app);

        void ActivityInit(Activity actv);
        void EnableObfuscation(Activity actv);
        void DisableObfuscation(Activity actv);
    }
}
