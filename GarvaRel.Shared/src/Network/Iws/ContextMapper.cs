/*
 * Builds a publish request from a scenario's distribution-list targets. GetPublishRequestPayLoad
 * copies each non-null target into a remote target record, asks GetStateAsString for its blocked
 * flag, and wraps the list with the scenario's id and alert template data. Both methods read the
 * scenario captured at construction and look up its DistributionLists target collection.
 */
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using System;
using System.Collections.Generic;

namespace GarvaRel.Shared.Network.Iws
{
    public class ContextMapper
    {
        Scenario scenario;

        public ContextMapper(Scenario scenario)
        {
            this.scenario = scenario;
        }

        public PublishRequestPayLoad GetPublishRequestPayLoad()
        {
            List<AnonymousTarget> targetList = scenario.Targets[TargetMethod.DistributionLists].GetTargets();
            var remoteUserData = new RemoteUserData
            {
                DistributionLists = new List<RemoteDistributionListTarget>(),
                Mode = "Partial"
            };

            foreach (var target in targetList)
            {
                if (target != null)
                {
                    // The state is looked up again in the same collection, so every target gets
                    // the flag its own state gives.
                    var state = GetStateAsString(target);
                    remoteUserData.DistributionLists.Add(new RemoteDistributionListTarget
                    {
                        CommonName = target.CommonName,
                        Name = target.Name,
                        IsBlocked = state,
                        Type = target.Type
                    });
                }
            }
            return new PublishRequestPayLoad(scenario.Id, scenario.AlertTemplate, remoteUserData, scenario.AlertTemplate.Responses, scenario.AlertTemplate.ShouldSendResponse,
                scenario.AlertTemplate.Devices);
        }

        public string GetStateAsString(AnonymousTarget target)
        {
            TargetState state = scenario.Targets[TargetMethod.DistributionLists].GetState(target);
            // Targeted maps to "N" and Blocked to "Y", matching the IsBlocked field it fills; any
            // other state yields "none".
            if (state == TargetState.Targeted)
                return "N";
            else if (state == TargetState.Blocked)
                return "Y";
            return "none";
        }
    }
}
