/*
 * Discovery result whose PSSUrl Login uses to build its RegistrationService.
 */
namespace GarvaRel.Shared.Registration
{
    public class RegionalPssInfo
    {
        public string OrgCode { get; set; }
        public string PSSUrl { get; set; }
    }
}
