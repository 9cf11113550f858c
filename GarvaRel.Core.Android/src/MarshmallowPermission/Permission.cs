namespace MarshmallowPermission
{
    /// <summary>
    /// Explicit values; Unknown = 0 is the default, meaning no permission.
    /// </summary>
    public enum Permission
    {
        Unknown = 0,    // (No permission)
        Camera = 1,     // CAMERA
        Contacts = 2,   // CONTACTS
        Location = 3,   // ACCESS_FINE_LOCATION
        LocationBackground = 4,   // ACCESS_BACKGROUND_LOCATION
        Microphone = 5, // MICROPHONE
        Phone = 6,      // CALL_PHONE
        /// <summary>
        /// Photos and Storage carry the same platform comment but are separate members.
        /// </summary>
        Photos = 7,     // READ/WRITE_EXTERNAL_STORAGE (ONLY FOR ANDROID)
        Storage = 8,    // READ/WRITE_EXTERNAL_STORAGE
        Speech = 9,     // BIND_VOICE_INTERACTION
        Bluetooth = 10,  // Bluetooth
        Notification = 11, // Notification
        ReadVideo= 12,  // Read video
        ReadImages = 13, // Read images
    }
}
