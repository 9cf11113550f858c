/*
 * The dialog about location tracking, plus calls to start tracking and stop the silent ping.
 */
using System.Threading.Tasks;

namespace GarvaRel.Shared.Utils
{
    public interface ILocationTrackingIntimationUi
    {
        Task ShowDialogAsync();
        Task StartLocationTracking();
        void StopSilentPing();
    }
}
