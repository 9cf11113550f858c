/*
 * Collects position fixes on demand and keeps the best one until a fix is accurate enough or a
 * caller asks for the position. AcquireFirstPosition subscribes OnPosition to geolocator updates
 * and then waits on a completion source. OnPosition replaces the held position only with a better
 * fix that has not moved too far, and it completes the source once the fix is accurate enough.
 * GetFirstPosition forces completion with whatever is held, which may still be null, before it
 * hands off to the base class. Cancel and Finish both stop listening, and because both use TrySet
 * calls, whichever runs first decides the result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;

using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Location
{
    public class OnDemandLocationRequest : LocationRequest
    {
        private Position position;

        private readonly TimeSpan timeout;

        /// <summary>
        /// This source is completed at most once: with the held position by Finish, or as cancelled
        /// by Cancel. Later TrySet calls do nothing.
        /// </summary>
        private readonly TaskCompletionSource<Position> positionCompletionSource = new TaskCompletionSource<Position>();

        public OnDemandLocationRequest( int desiredAccuracy, TimeSpan timeout, CancellationToken token = default ) : base( desiredAccuracy, token )
        {
            this.timeout = timeout;
            StartLooking();
        }

        protected override async Task<Position> AcquireFirstPosition()
        {
            Geolocator.StartListening( OnPosition, LocationUpdateType.None );
            // Registering Cancel on the token lets cancellation end the await below, and the
            // registration is disposed once the await returns.
            using ( Token.Register( Cancel ) )
            {
                return await positionCompletionSource.Task;
            }
        }

        protected override async Task<Position> AcquireSecondPosition()
        {
            // This is a single fix, bounded by both the stored timeout and the request token.
            return await Geolocator.GetPositionAsync( timeout, Token );
        }

        public override void Cancel()
        {
            Geolocator.StopListening( LocationUpdateType.None );
            positionCompletionSource.TrySetCanceled();
            base.Cancel();
        }

        private void Finish()
        {
            Geolocator.StopListening( LocationUpdateType.None );
            // Completes with the held position, which is null if no fix has arrived yet.
            positionCompletionSource.TrySetResult( position );
        }

        public override Task<Position> GetFirstPosition( CancellationToken token = default )
        {
            // Ends the wait now with the best fix so far, even if it is not accurate enough.
            Finish();
            Logger.Verbose( "OnDemandLocationRequest - asked for location. Will stop acquiring. Location: " + position.ToLogString() );
            return base.GetFirstPosition( token );
        }

        private void OnPosition( object sender, PositionEventArgs e )
        {
            var newPosition = e.Position;
            Logger.Verbose( "OnDemandLocationRequest - got new location: " + newPosition.ToLogString() );
            if ( newPosition == null )
            {
                return;
            }
            // The first non-null fix is always taken. Later fixes replace it only if they are
            // better and do not jump too far from the held one.
            if ( position == null || ( IsBetter( newPosition, position ) && !ChangedTooMuch( position, newPosition ) ) )
            {
                position = newPosition;
                if ( IsAccurateEnough( newPosition ) )
                {
                    Logger.Verbose( "OnDemandLocationRequest - new location is accurate enough. Stop acquiring." );
                    Finish();
                }
                else
                {
                    Logger.Verbose( "OnDemandLocationRequest - new location is not accurate enough. Waiting for better location." + newPosition.ToLogString() );
                }
            }
        }

        private void OnPositionError( object sender, PositionErrorEventArgs e )
        {
            Logger.Info( "Failed to get location: " + e.Error );
            Finish();
        }
    }
}
