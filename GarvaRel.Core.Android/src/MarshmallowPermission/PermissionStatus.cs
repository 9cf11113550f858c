namespace MarshmallowPermission
{
    /// <summary>
    /// No explicit values, so Denied is the default; reordering changes the numbers.
    /// </summary>
    public enum PermissionStatus
    {
        Denied,    // Permition was denied by user
        /// <summary>
        /// Disabled is about device location being off, not about a user decision.
        /// </summary>
        Disabled,  // GPS location is disabled
        Granted,   // Permission was granted by user
        Restricted,// Permition restricted (for example, parental control on device. User can't grant such permission)
        Unknown,   // Xamarin.Forms.Essentials app permissions class returns this results
    }
}
