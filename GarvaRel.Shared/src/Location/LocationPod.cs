/*
 * Holds one geographic fix as a row of the location table and converts between it and the
 * geolocator's Position, whether it comes from a live fix, a point picked on a map or explicit
 * values. ToPosition converts it back. Time stamps are kept as UTC DateTime values and turned back
 * into a UTC DateTimeOffset on the way out.
 */
using System;
using GarvaRel.Shared.Db;
using Plugin.Geolocator.Abstractions;
using SQLite;

namespace GarvaRel.Shared.Location
{
    /// <summary>
    /// A stored position: where an event was sent from, or the user's place on a map.
    /// </summary>
    [Table("location")]
    public class LocationPod : Entity
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Altitude { get; set; }

        public double Accuracy { get; set; }

        public double AltitudeAccuracy { get; set; }

        /// <summary>
        /// UTC time of the fix.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        public LocationPod()
        {
        }

        /// <summary>
        /// A fix whose Timestamp is the default DateTimeOffset gets the current UTC time instead.
        /// Otherwise its UtcDateTime is kept, so a fix taken at 10:00 +02:00 is stored as 08:00.
        /// </summary>
        public LocationPod(Position position)
            : this(position.Latitude, position.Longitude, position.Altitude, position.Accuracy,
                  position.Timestamp == default(DateTimeOffset) ? DateTime.UtcNow : position.Timestamp.UtcDateTime)
        {
            // The chained constructor takes no altitude accuracy, so it is copied here after that
            // constructor has run.
            AltitudeAccuracy = position.AltitudeAccuracy;
        }

        /// <summary>
        /// A place picked on a map, now.
        /// </summary>
        public LocationPod(ViewModel.MapModel.AHLatLng point) : this(point.Lat, point.Long, 0, 0, DateTime.UtcNow)
        {
        }

        /// <summary>
        /// AltitudeAccuracy stays 0 here. Of the constructors, only the Position one sets it.
        /// </summary>
        public LocationPod(double latitude, double longitude, double altitude, double accuracy, DateTime timeStamp)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            Accuracy = accuracy;
            TimeStamp = timeStamp;
        }

        public Position ToPosition()
        {
            // SpecifyKind marks the stored time as UTC whatever Kind it carries. Without it, a
            // time of Unspecified kind would be wrapped with the local offset instead of a zero
            // offset.
            return new Position(Latitude, Longitude)
            {
                Altitude = Altitude,
                Accuracy = Accuracy,
                AltitudeAccuracy = AltitudeAccuracy,
                Timestamp = new DateTimeOffset(DateTime.SpecifyKind(TimeStamp, DateTimeKind.Utc)),
            };
        }

        public override string ToString()
        {
            return $"[LocationPod: Id={Id}, Latitude={Latitude}, Longitude={Longitude}, Altitude={Altitude}, Accuracy={Accuracy}, TimeStamp={TimeStamp}]";
        }
    }
}
