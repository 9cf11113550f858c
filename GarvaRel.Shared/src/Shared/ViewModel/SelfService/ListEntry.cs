/*
 * List row wrapping one organization subscription. It exposes the subscription's organization name
 * as the row name, passes its org code through, and reports itself as a list item.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;
using ILocalize = GarvaRel.Shared.Utils.ILocalize;
using Shared.Model.SelfService;

namespace Shared.ViewModel.SelfService
{
    public class ListEntry : BaseEntry
    {
        OrgSubscription subscription;

        public override RowType RowType => RowType.LIST_ITEM;

        public override string Name => subscription.OrganizationName;
        public string OrgCode => subscription.OrgCode;

        public ListEntry(OrgSubscription subscription)
        {
            this.subscription = subscription;
        }
    }
}
