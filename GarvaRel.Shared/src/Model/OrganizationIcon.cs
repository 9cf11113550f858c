/*
 * Stored logo file for an organization, linked through OrganizationId, which the organization's
 * insert hook assigns.
 */
using GarvaRel.Shared.FileManager;

namespace GarvaRel.Shared.Model
{
    public class OrganizationIcon : FileEntry
    {
        public int OrganizationId { get; set; }

        public string MediaId { get; set; }

        public OrganizationIcon(){}
    }
}
