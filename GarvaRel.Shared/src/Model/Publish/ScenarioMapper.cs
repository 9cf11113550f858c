/*
 * Turns a scenario as the server sends it into the Scenario the publish screens edit. GetScenario
 * copies the template's header, body, type, severity, url and response options into an
 * AlertTemplate, hands over the device dictionary given to the constructor, and takes the
 * all-users and location flags from the user data, false when it is absent. Of the four targeting
 * methods only distribution lists are filled, by MapDistributionLists; attributes, hierarchy and
 * users start as empty Targeting objects.
 */
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;

namespace GarvaRel.Shared.Model.Publish
{
    using ResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;

    /// <summary>
    /// Builds the scenario the publish screens edit from a template as the server sends it: the
    /// alert content, the organization's devices with those the template selects, and which
    /// distribution lists the template targets or blocks.
    /// </summary>
    public class ScenarioMapper
    {
        private readonly RemoteScenario remoteScenario;
        private readonly List<Target> distributionLists;
        private readonly List<RemoteHierarchyNode> dlHierarchy;
        private readonly Dictionary<string, TargetDevice> devices;

        public ScenarioMapper(RemoteScenario remoteScenario, List<Target> distributionLists, List<RemoteHierarchyNode> dlHierarchy, Dictionary<string, TargetDevice> devices)
        {
            // remoteScenario is not checked here, and GetScenario reads it directly.
            this.remoteScenario = remoteScenario;
            // Null collections become empty ones, so the mapping below needs no null checks.
            this.distributionLists = distributionLists ?? new List<Target>();
            this.dlHierarchy = dlHierarchy ?? new List<RemoteHierarchyNode>();
            this.devices = devices ?? new Dictionary<string, TargetDevice>();
        }

        public Scenario GetScenario()
        {
            // A scenario without a template maps to empty content, with every text null, rather
            // than failing.
            var template = remoteScenario.AlertTemplate ?? new RemoteAlertTemplate();
            var userData = remoteScenario.UserData;
            return new Scenario
            {
                Id = remoteScenario.Summary?.Id,
                AlertTemplate = new AlertTemplate
                {
                    Title = template.Header,
                    Body = template.Body,
                    Type = template.Type,
                    Severity = template.Severity,
                    Url = template.Url,
                    Responses = template.ResponseOptions ?? new List<ResponseOption>(),
                    Devices = devices,
                    TargetAllUsers = userData?.TargetAllUsers ?? false,
                    TargetLocation = userData?.TargetLocation ?? false,
                },
                Targets = new Dictionary<TargetMethod, Targeting>
                {
                    { TargetMethod.DistributionLists, MapDistributionLists(userData) },
                    { TargetMethod.Attributes, new Targeting() },
                    { TargetMethod.OrganizationHierarchy, new Targeting() },
                    { TargetMethod.Users, new Targeting() },
                },
            };
        }

        /// <summary>
        /// A list the template names is targeted, or blocked when the template says so ("Y");
        /// lists of the organization the template does not name stay untargeted.
        /// </summary>
        private Targeting MapDistributionLists(RemoteUserData userData)
        {
            var targeting = new Targeting();
            // First pass: each organization list with no path takes the path of the first
            // hierarchy node with the same common name. This changes the Target objects the caller
            // passed in, and a path already set is kept.
            foreach (var target in distributionLists)
            {
                var node = dlHierarchy.FirstOrDefault(n => n.CommonName == target.CommonName);
                if (node != null && string.IsNullOrEmpty(target.Path))
                {
                    target.Path = node.Path;
                }
            }
            // Second pass: each list the template names is matched to the organization's list by
            // common name. A name with no match is skipped, and missing user data targets nothing.
            foreach (var remote in userData?.DistributionLists ?? new List<RemoteDistributionListTarget>())
            {
                var target = distributionLists.FirstOrDefault(t => t.CommonName == remote.CommonName);
                if (target != null)
                {
                    // The comparison is exact and case-sensitive: "Y" gives Blocked, while "N",
                    // "y" or null give Targeted.
                    targeting.SetState(target, remote.IsBlocked == "Y" ? TargetState.Blocked : TargetState.Targeted);
                }
            }
            return targeting;
        }
    }
}
