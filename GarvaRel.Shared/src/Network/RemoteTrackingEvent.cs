/*
 * Shapes the JSON body for a tracking update: PostTrackingBody wraps a RemoteTrackingEvent that
 * pairs a user identifier with one location fix, its accuracies and a timestamp.
 */
namespace GarvaRel.Shared.Network
{
    internal class RemoteTrackingLocation
    {
        public double Latitude {get; set;}

	public double Longitude {get; set;}

	public double Accuracy {get; set;}

	public double Altitude {get; set;}

	public double AltitudeAccuracy {get; set;}

	public long TimeStamp {get; set;}
}

internal class PostTrackingBody  {
	public RemoteTrackingEvent MobileEvent  {get; set;}
}

internal class RemoteTrackingEvent {
	public string UserId  {get; set;}

    public RemoteTrackingLocation Location  {get; set;}
}
}
