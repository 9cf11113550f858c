using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// One position for an alert response, looked for from construction on. It gives null when
    /// none comes within the timeout or the request is cancelled.
    /// </summary>
    public class SingleLocationRequest
    {
        private readonly Task<Position> position;

        public SingleLocationRequest(int desiredAccuracy, TimeSpan timeout, CancellationToken token)
        {
            var geolocator = new GeolocatorWrapper();
            geolocator.DesiredAccuracy = desiredAccuracy;
            position = geolocator.GetPositionAsync(timeout, token);
        }

        public async Task<Position> GetPositionAsync()
        {
            try
            {
                return await position;
            }
            catch (Exception e) when (e is OperationCanceledException || e is GetPositionTimeoutException)
            {
                Logger.Info("SingleLocationRequest - no position: " + e.Message);
                return null;
            }
        }
    }
}
