/*
 * Models the rows of a distribution-list screen. Header rows carry a group label. ListEntry rows
 * wrap a Target, show its Name, and read and write its Status through the context's scenario.
 * RowType lets a list view tell the two kinds apart without type checks.
 */
using System;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Publish;

namespace GarvaRel.Shared.ViewModel
{
    public abstract class BaseEntry
    {
        public abstract string Name { get; }
        public abstract DistributionListRowType RowType { get; }
    }

    public class Header : BaseEntry
    {
        private readonly String name;

        public override string Name
        {
            get { return name; }
        }

        public override DistributionListRowType RowType
        {
            get { return DistributionListRowType.Header; }
        }

        public Header(String name)
        {
            this.name = name;
        }
    }

    public class ListEntry : BaseEntry
    {
        public Target target;
        private readonly PublishAlertContext context;

        public override DistributionListRowType RowType
        {
            get { return DistributionListRowType.ListEntry; }
        }

        /// <summary>
        /// Both get and set skip any staged copy and go straight to the scenario's distribution
        /// lists, unlike the view model's GetState and SetState.
        /// </summary>
        public TargetState Status
        {
            get
            {
                return context.Scenario.DistributionLists.GetState(target);
            }
            set
            {
                context.Scenario.DistributionLists.SetState(target, value);
            }
        }

        public override string Name
        {
            get { return target.Name; }
        }

        public ListEntry(Target target, PublishAlertContext context)
        {
            this.target = target;
            this.context = context;
        }
    }
}
