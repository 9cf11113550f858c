namespace GarvaRel.Shared.Interface
{
    /// <summary>
    /// Gets configuration of app settings
    /// </summary>
    public interface IPolicyManager
    {
        /// <summary>
        /// Checks whether a named policy is enabled in the given context.
        /// </summary>
        bool isPolicyEnabled(object context, string policyType);
    }
}
