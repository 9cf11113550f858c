using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Location;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// Looks for a position from the start, giving the first one a short timeout and the better
    /// second one a longer one (the emergency button's request).
    /// </summary>
    public class TimedLocationRequest : LocationRequest
    {
        private readonly TimeSpan firstTimeout;

        private readonly TimeSpan secondTimeout;

        public TimedLocationRequest(int desiredAccuracy, TimeSpan firstTimeout, TimeSpan secondTimeout, CancellationToken token = default)
            : base(desiredAccuracy, token)
        {
            this.firstTimeout = firstTimeout;
            this.secondTimeout = secondTimeout;
            StartLooking();
        }

        protected override Task<Position> AcquireFirstPosition()
        {
            return Geolocator.GetPositionAsync(firstTimeout, Token);
        }

        protected override Task<Position> AcquireSecondPosition()
        {
            return Geolocator.GetPositionAsync(secondTimeout, Token);
        }
    }
}
