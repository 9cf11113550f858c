/*
 * Treats two subscriptions as equal when their OrgCode strings match, so Distinct, Except and
 * similar calls compare subscriptions by organization code alone.
 */
using System.Collections.Generic;
using Shared.Model.SelfService;
using GarvaRel.Shared;

namespace Shared.Network.SelfService
{
    class OrgCodeComparer : IEqualityComparer<OrgSubscription>
    {
        public bool Equals(OrgSubscription x, OrgSubscription y)
        {
            return (x.OrgCode == y.OrgCode);
        }

        public int GetHashCode(OrgSubscription obj)
        {
            // The hash is derived from OrgCode only, which keeps it consistent with Equals.
            return (obj.OrgCode.GetHashCode());
        }
    }
}
