namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// A queued request to re-read one configuration setting (its RequestType names which),
    /// with the organization it concerns and how many more tries it may take.
    /// </summary>
    public class ReadChangeInConfigurationSetting
    {
        public string RequestType { get; set; }

        public int RetryCount { get; set; }

        public Organization Organization { get; set; }

        public int OrganizationId { get; set; }

        public ReadChangeInConfigurationSetting()
        {
        }

        public ReadChangeInConfigurationSetting(string requestType, int retryCount)
        {
            RequestType = requestType;
            RetryCount = retryCount;
        }
    }
}
