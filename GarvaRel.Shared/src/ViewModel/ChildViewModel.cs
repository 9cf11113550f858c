namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// Base class to derive from parent's viewmodel.
    /// </summary>
    public class ChildViewModel
    {
        /// <summary>
        /// The parent supplies the dialog, busy-indicator and UI-thread callbacks for child view
        /// models.
        /// </summary>
        private readonly ViewModel parent;
        protected ViewModel Parent { get { return this.parent; } }

        public ChildViewModel(ViewModel parent)
        {
            this.parent = parent;
        }
    }
}
