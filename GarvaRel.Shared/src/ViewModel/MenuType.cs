namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// Kind of menu item.
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// Tag represents Organization details.
        /// </summary>
        Organization,

        /// <summary>
        /// If there is no tag and no items in collection, it is a simple menu item.
        /// Eg: Your Preference  
        /// </summary>
        Simple,

        /// <summary>
        /// If there is no tag and collection has items, it is a section header item with organization menu 
        /// Eg:  General Info, Alerts, Notifications Settings.
        /// </summary>
        SectionHeader
    }
}
