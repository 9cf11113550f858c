using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using Plugin.Geolocator.Abstractions;
using Shared.Interface;

namespace GarvaRel.Shared.Location
{
    /// <summary>
    /// Finds where the user is for an event: a first position to send at once, and a second,
    /// better one to send as an update. Acquisition of the first starts with <see cref="StartLooking"/>.
    /// </summary>
    public abstract class LocationRequest : ILocationRequest
    {
        protected readonly GeolocatorWrapper Geolocator = new GeolocatorWrapper();

        protected readonly int DesiredAccuracy;

        protected readonly CancellationToken Token;

        private Task<Position> firstPosition = Task.FromResult<Position>(null);

        protected LocationRequest(int desiredAccuracy, CancellationToken token)
        {
            DesiredAccuracy = desiredAccuracy;
            Token = token;
        }

        protected void StartLooking()
        {
            Geolocator.DesiredAccuracy = DesiredAccuracy;
            firstPosition = AcquireFirstPosition();
        }

        protected abstract Task<Position> AcquireFirstPosition();

        protected abstract Task<Position> AcquireSecondPosition();

        /// <summary>
        /// The position found so far, or null when none was found or the request was cancelled.
        /// Only the caller's own token cancels the call.
        /// </summary>
        public virtual async Task<Position> GetFirstPosition(CancellationToken token = default)
        {
            try
            {
                return await firstPosition.WaitAsync(token);
            }
            catch (Exception e) when (!token.IsCancellationRequested && (e is OperationCanceledException || e is GetPositionTimeoutException))
            {
                Logger.Info("LocationRequest - no first position: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// A better position than the first, or null when none comes in time.
        /// </summary>
        public virtual async Task<Position> GetSecondPosition(CancellationToken token = default)
        {
            try
            {
                return await AcquireSecondPosition().WaitAsync(token);
            }
            catch (Exception e) when (!token.IsCancellationRequested && (e is OperationCanceledException || e is GetPositionTimeoutException))
            {
                Logger.Info("LocationRequest - no second position: " + e.Message);
                return null;
            }
        }

        public virtual void Cancel()
        {
        }

        protected bool IsBetter(Position candidate, Position current)
        {
            return candidate.Accuracy < current.Accuracy;
        }

        protected bool IsAccurateEnough(Position position)
        {
            return position.Accuracy <= DesiredAccuracy;
        }

        /// <summary>
        /// Two fixes disagree when they are further apart than both their accuracies allow.
        /// </summary>
        protected bool ChangedTooMuch(Position current, Position candidate)
        {
            var distance = DiContainer.Default.Resolve<IDistanceCalculator>().Distance(current, candidate);
            return distance > current.Accuracy + candidate.Accuracy;
        }
    }

    /// <summary>
    /// One fix, looked for from construction on within the timeout; no second position.
    /// </summary>
    public class LegacyLocationRequest : LocationRequest
    {
        private readonly TimeSpan timeout;

        public LegacyLocationRequest(int desiredAccuracy, TimeSpan timeout, CancellationToken token = default)
            : base(desiredAccuracy, token)
        {
            this.timeout = timeout;
            StartLooking();
        }

        protected override Task<Position> AcquireFirstPosition()
        {
            return Geolocator.GetPositionAsync(timeout, Token);
        }

        protected override Task<Position> AcquireSecondPosition()
        {
            return Task.FromResult<Position>(null);
        }
    }

    /// <summary>
    /// A position known beforehand (picked on a map, or none); no second position.
    /// </summary>
    public class StaticLocationRequest : ILocationRequest
    {
        private readonly Position position;

        public StaticLocationRequest(Position position)
        {
            this.position = position;
        }

        public Task<Position> GetFirstPosition(CancellationToken token = default)
        {
            return Task.FromResult(position);
        }

        public Task<Position> GetSecondPosition(CancellationToken token = default)
        {
            return Task.FromResult<Position>(null);
        }

        public void Cancel()
        {
        }
    }
}
