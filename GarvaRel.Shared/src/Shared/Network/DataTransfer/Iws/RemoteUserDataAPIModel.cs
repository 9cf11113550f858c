/*
 * Models a user's distribution lists and hierarchy locations as returned by the service.
 * Distribution-list target and blocked entries share the same three JSON fields. Each location
 * lists the paths selected under it, and each path carries its own block flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Shared.Network.DataTransfer.Iws
{
    public class RemoteUserDataAPIModel
    {
        public List<RemoteDistributionListTargetAPIModel> DistributionLists { get; set; }
        public List<RemoteHierarchyLocationAPIModel> HierarchyLocations { get; set; }
    }

    public class RemoteDistributionListTargetAPIModel
    {
        [JsonProperty("CommonName")]
        public string CommonName { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
        /// <summary>
        /// Each list entry names its values by common name under the JSON name "ValueCommonNames".
        /// </summary>
        [JsonProperty("ValueCommonNames")]
        public List<string> ValueCommonNames { get; set; }
    }

    public class RemoteDistributionListBlockedAPIModel
    {
        [JsonProperty("CommonName")]
        public string CommonName { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
        [JsonProperty("ValueCommonNames")]
        public List<string> ValueCommonNames { get; set; }
    }

    public class RemoteHierarchyTargetAPIModel
    {
        public string Path { get; set; }
        /// <summary>
        /// The block flag is kept as a string, not a bool.
        /// </summary>
        public string IsBlocked { get; set; }
    }
    public class RemoteHierarchyLocationAPIModel
    {
        public string CommonName { get; set; }
        public List<RemoteHierarchyTargetAPIModel> TargetedPaths { get; set; }
    }
}
