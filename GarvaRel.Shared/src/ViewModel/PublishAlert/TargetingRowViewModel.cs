using GarvaRel.Shared.Model.Iws;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// A row of the publish screen that shows one way an alert is targeted.
    /// </summary>
    public class TargetingRowViewModel
    {
        public TargetMethod Method { get; }

        public virtual TargetType TargetType => TargetType.Base;

        public TargetingRowViewModel(TargetMethod method)
        {
            Method = method;
        }

        /// <summary>
        /// Shows the targeting as it now stands.
        /// </summary>
        public virtual void UpdateRow(Targeting targeting)
        {
        }
    }

    /// <summary>
    /// A row that counts the targeted and the blocked entries; it can be edited only when there
    /// is something to target.
    /// </summary>
    public class DetailedTargetingRowViewModel : TargetingRowViewModel
    {
        public override TargetType TargetType => TargetType.Detailed;

        public int Targeted { get; private set; }

        public int Blocked { get; private set; }

        public bool IsEnable { get; private set; }

        public DetailedTargetingRowViewModel(TargetMethod method, Targeting targeting) : base(method)
        {
            UpdateRow(targeting);
        }

        public override void UpdateRow(Targeting targeting)
        {
            Targeted = targeting?.TargetedCount ?? 0;
            Blocked = targeting?.BlockedCount ?? 0;
            IsEnable = targeting != null && targeting.Count > 0;
        }
    }

    /// <summary>
    /// A row that describes its targeting in words.
    /// </summary>
    public class SpecifiedTargetingRowViewModel : TargetingRowViewModel
    {
        public override TargetType TargetType => TargetType.Specified;

        public string DescriptionText { get; set; }

        public SpecifiedTargetingRowViewModel(TargetMethod method, string descriptionText) : base(method)
        {
            DescriptionText = descriptionText;
        }
    }
}
