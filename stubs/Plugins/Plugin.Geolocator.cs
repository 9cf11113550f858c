// Stand-in for the Xam.Plugin.Geolocator package: positions, their events, and a geolocator fed by the host (this machine has no GPS).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position() { }

        public Position(double latitude, double longitude)
        {
            Timestamp = DateTimeOffset.UtcNow;
            Latitude = latitude;
            Longitude = longitude;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position ?? throw new ArgumentNullException(nameof(position));
        }

        public Position Position { get; private set; }
    }

    public enum GeolocationError { PositionUnavailable, Unauthorized }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error)
        {
            Error = error;
        }

        public GeolocationError Error { get; private set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    /// <summary>
    /// The device's geolocator. Fixes come from the host through <see cref="ReportPosition"/>;
    /// a request waits for the next fix (or returns the last one) until its timeout.
    /// </summary>
    public class GeolocatorImplementation : IGeolocator
    {
        static readonly object gate = new object();
        static Position lastFix;
        static event Action<Position> FixArrived;

        /// <summary>The host (a simulated device) reports a fix.</summary>
        public static void ReportPosition(Position position)
        {
            lock (gate) lastFix = position;
            FixArrived?.Invoke(position);
        }

        /// <summary>Whether the host's positioning is on (the host sets this; default on).</summary>
        public static Func<bool> ProviderEnabled { get; set; } = () => true;

        Action<Position> listener;

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsListening => listener != null;
        /// <summary>
        /// Fixed at true here, unlike the plugin, which checks the device for location providers.
        /// </summary>
        public bool IsGeolocationAvailable => true;
        public bool IsGeolocationEnabled => ProviderEnabled();
        public event EventHandler<PositionEventArgs> PositionChanged;
        /// <summary>
        /// Never raised by this stub, so callers see no errors even when the host's positioning is
        /// off.
        /// </summary>
        public event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>
        /// A stored fix is returned at once, stamped with the current time rather than its own;
        /// DesiredAccuracy and includeHeading are ignored. The plugin asks the provider for a fresh
        /// fix instead.
        /// </summary>
        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            lock (gate)
            {
                if (lastFix != null) return new Position(lastFix.Latitude, lastFix.Longitude) { Altitude = lastFix.Altitude, Accuracy = lastFix.Accuracy, AltitudeAccuracy = lastFix.AltitudeAccuracy, Heading = lastFix.Heading, Speed = lastFix.Speed };
            }
            var next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action<Position> onFix = p => next.TrySetResult(p);
            FixArrived += onFix;
            try
            {
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token ?? CancellationToken.None))
                {
                    if (timeout.HasValue) cts.CancelAfter(timeout.Value);
                    using (cts.Token.Register(() => next.TrySetCanceled()))
                        return await next.Task.ConfigureAwait(false);
                }
            }
            finally
            {
                FixArrived -= onFix;
            }
        }

        /// <summary>
        /// minimumTime and minimumDistance are ignored here, so every fix the host reports raises
        /// PositionChanged.
        /// </summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false)
        {
            if (listener != null) return Task.FromResult(false);
            listener = p => PositionChanged?.Invoke(this, new PositionEventArgs(p));
            FixArrived += listener;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            if (listener == null) return Task.FromResult(true);
            FixArrived -= listener;
            listener = null;
            return Task.FromResult(true);
        }
    }
}
