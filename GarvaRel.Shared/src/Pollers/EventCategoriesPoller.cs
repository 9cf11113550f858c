/*
 * Keeps the stored event categories of one organization in step with the server, fetching the full
 * list each time. InitAsync publishes the stored categories through the callback and picks how the
 * first poll starts. GetAsync skips the request when the organization's configuration says
 * categories are not needed. HandleResponseAsync converts the remote list and sets the
 * organization's checkout flag from it. It then replaces the stored categories, republishes them,
 * and posts OrganizationConnectionChangedEvent. Because HandleResponseAsync returns 0 every time,
 * the checkpoint never advances.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using DSoft.Messaging;
namespace GarvaRel.Shared.Pollers
{
    /// <summary>
    /// Shape of one category as received. ConvertCategories copies it field by field into
    /// EventCategory, with Id stored as RemoteId.
    /// </summary>
    public class RemoteEventCategory
    {
        public bool Default { get; set; }

        public string Description { get; set; }

        public string Id { get; set; }

        public string Image { get; set; }

        public string ImageType { get; set; }

        public string Message { get; set; }

        public string Provider { get; set; }

        public string ScenarioCommonName { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public int ScenarioId { get; set; }

        public int Severity { get; set; }
    }

    public class EventCategoriesPoller : LongPoller<List<RemoteEventCategory>>
    {
        private readonly ErrorHandler errorHandler = ErrorHandler.LoggingErrorHandler;
        private readonly IDao dao;
        private readonly Action<EventCategories> onNewEventCategories;
        private readonly OrganizationConnection conn;
        /// <summary>
        /// The initializer is always overwritten by the constructor argument.
        /// </summary>
        private readonly bool isNewRegistration = true;
        private bool tempUserLocationPreference;
        private bool tempShowDeviceLocationDialog;

        public EventCategoriesPoller(OrganizationConnection conn, Action<EventCategories> onNewEventCategories, bool isNewRegistration, int orgId) : base(OrganizationConnection.Configurations[orgId].GetCategoriesInterval, orgId)
        {
            this.conn = conn;
            dao = DiContainer.Default.Resolve<IDao>();
            this.onNewEventCategories = onNewEventCategories;
            this.isNewRegistration = isNewRegistration;
        }

        protected override async Task<InitResult> InitAsync(int orgId)
        {
            Logger.Info("Categories Poller started for OrganizationId: " + orgId);
            var categories = await LoadCategories(orgId);
            onNewEventCategories(new EventCategories(categories, orgId));
            // An existing registration always resumes with RefreshAfterLaunchFromKill. A new
            // registration with stored categories waits a random time. A new registration with
            // none refreshes synchronously, so that an empty list is filled before it is used.
            if (!isNewRegistration)
            {
                return InitResult.RefreshAfterLaunchFromKill;
            }
            return categories.Count > 0 ? InitResult.WaitRandomTime : InitResult.RefreshSynchronously;
        }

        protected override async Task<RemoteResponse<List<RemoteEventCategory>>> GetAsync(AuthorizedPssServer server, long checkpoint, int orgId, CancellationToken token)
        {
            if (!OrganizationConnection.Configurations[orgId].AreCategoriesNeeded)
            {
                // Returns null instead of contacting the server.
                return null;
            }
            Logger.Verbose("Category Poller started for organization: " + OrganizationConnection.Configurations[orgId].Name);
            var response = await server.GetAsync<List<RemoteEventCategory>>("/api/events/categories", orgId, null, token);
            return response;
        }

        private async Task<List<EventCategory>> LoadCategories(int orgId)
        {
            return new List<EventCategory>(await dao.FindAll<EventCategory>(c => c.OrganizationId == orgId));
        }

        /// <summary>
        /// Deleting first and then inserting makes categories removed on the server disappear
        /// locally. The two location flags are read before the database calls and written back
        /// afterwards, so the organization keeps the values it had on entry.
        /// </summary>
        private async Task UpdateCategories(List<EventCategory> categories, Organization organization)
        {
            tempUserLocationPreference = organization.UserLocationPreference;
            tempShowDeviceLocationDialog = organization.ShowDeviceLocationDialog;

            await dao.DeleteAll<EventCategory>(c => c.OrganizationId == organization.Id);
            await dao.InsertOrReplaceAll(categories);

            organization.UserLocationPreference = tempUserLocationPreference;
            organization.ShowDeviceLocationDialog = tempShowDeviceLocationDialog;
        }

        protected override async Task<long> HandleResponseAsync(int orgId, RemoteResponse<List<RemoteEventCategory>> response, CancellationToken token)
        {
            var eventCategories = new List<EventCategory>();
            foreach (var eventCategorieResult in response.Result)
            {
                var eventCategory = ConvertCategories(orgId, eventCategorieResult);
                eventCategories.Add(eventCategory);
            }
            Logger.Info("Event categories were updated");

            var organization = OrganizationConnection.Configurations[orgId];        
            await UpdateCheckoutFeatureSupportedFlagAsync(orgId, eventCategories, organization);
            await UpdateCategories(eventCategories, organization);
            onNewEventCategories(new EventCategories(eventCategories, orgId));
            MessageBus.Default.Post(OrganizationConnection.OrganizationConnectionChangedEvent);
            // Always returns 0; each poll asks for the whole category list again.
            return 0;
        }

        private async Task UpdateCheckoutFeatureSupportedFlagAsync(int orgId, List<EventCategory> eventCatetories, Organization organization)
        {
            // The OrganizationId test always passes here, because ConvertCategories stamps every
            // item with orgId. So the flag is true only when some category's Type is exactly
            // "Checkout", case-sensitive.
            if (eventCatetories.FindAll(c => (c.Type == "Checkout" && c.OrganizationId == orgId)).Count > 0)
                organization.IsCheckoutFeatureSupported = true;
            else
            {
                organization.IsCheckoutFeatureSupported = false;
            }

            // The organization is saved with the flag just computed.
            await dao.Update(organization);

            if (orgId == OrganizationConnection.Instance.PrimaryOrganization.Id)
            {
                // For the primary organization, the flag is then replaced by PrimaryOrganization's
                // value. This happens after the update above, so it is not part of that save.
                organization.IsCheckoutFeatureSupported = OrganizationConnection.Instance.PrimaryOrganization.IsCheckoutFeatureSupported;
            }
        }

        private EventCategory ConvertCategories(int orgId, RemoteEventCategory eventCategoriesResult)
        {
            return new EventCategory()
            {
                Default = eventCategoriesResult.Default,
                Description = eventCategoriesResult.Description,
                RemoteId = eventCategoriesResult.Id,
                Image = eventCategoriesResult.Image,
                ImageType = eventCategoriesResult.ImageType,
                Message = eventCategoriesResult.Message,
                Provider = eventCategoriesResult.Provider,
                ScenarioCommonName = eventCategoriesResult.ScenarioCommonName,
                ScenarioId = eventCategoriesResult.ScenarioId,
                Severity = eventCategoriesResult.Severity,
                Title = eventCategoriesResult.Title,
                Type = eventCategoriesResult.Type,
                OrganizationId = orgId
            };
        }

        protected override void HandleError(Exception e)
        {
            errorHandler.Handle(e, Error.UnknownGeneric);
        }
    }
}
