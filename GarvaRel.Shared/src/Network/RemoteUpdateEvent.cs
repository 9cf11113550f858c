/*
 * Request bodies that refer to an existing event by its id, one carrying a new location and one
 * carrying a description.
 */
namespace GarvaRel.Shared.Network
{
    internal class RemoteUpdateEvent  {
	public string eventId {get; set;}

    public RemoteUpdateLocation location  {get; set;}
}

internal class RemoteUpdateLocation {
	public double Latitude  {get; set;}

	public double Longitude  {get; set;}

	public double Accuracy { get; set; }
}

internal class RemoteDescriptionBody {
	public string eventId  {get; set;}

    public string description  {get; set;}
}
}
