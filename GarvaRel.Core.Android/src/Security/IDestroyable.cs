/*
 * Internal contract for objects that offer a single Destroy teardown call.
 */
namespace GarvaRel.Core.Android.Source.Security
{
    interface IDestroyable
    {
        void Destroy();
    }
}
