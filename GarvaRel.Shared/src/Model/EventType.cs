/*
 * Names the kinds of event; each member's StringValue attribute repeats the member name exactly,
 * so the two must be renamed together to stay in step.
 */
namespace GarvaRel.Shared.Model
{
    public enum EventType
    {
        [StringValue("Alert")]
        Alert,

        [StringValue("Checkin")]
        Checkin,

        [StringValue("Checkout")]
        Checkout,

        [StringValue("Report")]
        Report,

        [StringValue("Emergency")]
        Emergency,

        [StringValue("Tracking")]
        Tracking,

        [StringValue("ConnectedToOrganization")]
        ConnectedToOrganization,

        [StringValue("Publish")]
        Publish,

        [StringValue("PersonnelAccountabilityEvent")]
        PersonnelAccountabilityEvent,

        [StringValue("AccountabilityOfficerEvent")]
        AccountabilityOfficerEvent,
    }
}
