/*
 * Personnel accountability event data attached to an alert, with times held as long values.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemotePersonnelAccountabilityInfo
    {
        public string Description { get; set; }
        public long EventTime { get; set; }
        public string Id { get; set; }
        public string Title { get; set; }
        public string AlertType { get; set; }
        public long EventEndTime { get; set; }
        /// <summary>
        /// The field starts empty, so Target reads as an empty string until it is assigned.
        /// Assigning null or empty stores "usr" instead, while any other value is kept.
        /// </summary>
        private string _target = "";

        public string Target
        {
            get => this._target;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _target = "usr";
                }
                else
                {
                    _target = value;
                }
            }
        }
    }
}
