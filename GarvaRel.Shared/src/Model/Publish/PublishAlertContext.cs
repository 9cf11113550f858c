/*
 * Loads what is needed to show and publish one alert template: it fetches distribution lists,
 * their hierarchy, devices, severity and type dictionaries, and then the remote scenario, stopping
 * at the first failed response and returning that response's error code. The template's chosen
 * devices are merged with the available devices into deviceDictionary, using API or SDK matching
 * depending on a platform feature. ScenarioMapper then combines everything into a Scenario.
 * GetTemplateDetailAsync must run first, because GetTargetedUsersCountAsync and PublishAlertAsync
 * both read the scenario field it sets.
 */
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Publishing;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Model.Publish
{
    public class PublishAlertContext
    {
        /// <summary>
        /// Re-fetched from orgConnection at the start of each fetch method rather than in the
        /// constructor, since GetPublishService has to be awaited.
        /// </summary>
        IPublishingService publishService;
        readonly string scenarioId;
        readonly OrganizationConnection orgConnection;
        readonly UserTaskRunner runner;
        Scenario scenario;
        /// <summary>
        /// Null until GetTemplateDetailAsync gets a successful distribution-list response.
        /// </summary>
        public List<Target> distributionLists;
        List<RemoteHierarchyNode> dlHierarchy;
        List<TargetDevice> devices;
        RemoteScenario remoteScenario;
        Dictionary<string, string> severityDictionary;
        Dictionary<string, string> typeDictionary;

        /// <summary>
        /// Keyed by DeviceCommonName and filled by one of the two CreateDeviceDictionary methods
        /// before it is passed to ScenarioMapper; Add throws if two available devices share a
        /// common name.
        /// </summary>
        Dictionary<string, TargetDevice> deviceDictionary = new Dictionary<string, TargetDevice>();

        /// <summary>
        /// Null until GetTemplateDetailAsync reaches its mapping step.
        /// </summary>
        public virtual Scenario Scenario => scenario;

        public IReadOnlyList<Target> DistributionLists => distributionLists;

        public Dictionary<string, string> SeverityDictionary => severityDictionary;

        public Dictionary<string, string> TypeDictionary => typeDictionary;

        public PublishAlertContext(OrganizationConnection orgConnection, string scenarioId)
        {
            this.scenarioId = scenarioId;
            this.orgConnection = orgConnection;
            runner = new UserTaskRunner(orgConnection);
        }

        /// <summary>
        /// Result is set only when every step succeeds. On failure, only ErrorStatusCode is filled,
        /// and fields fetched by earlier steps stay assigned. The order matters: devices and
        /// remoteScenario must both be loaded before the device dictionary and the mapper can use
        /// them.
        /// </summary>
        public virtual async Task<RemoteIWSAPIResponse<Scenario>> GetTemplateDetailAsync(
            System.Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            this.publishService = await orgConnection.GetPublishService();

            var pkgdResponse = new RemoteIWSAPIResponse<Scenario>();

            RemoteIWSAPIResponse<List<Target>> pkgDistributionList = await this.publishService.GetDistributionListsAsync(executeOnError, token);
            if (pkgDistributionList.IsResponseSuccess())
                this.distributionLists = pkgDistributionList.Result;
            else
            {
                pkgdResponse.ErrorStatusCode = pkgDistributionList.ErrorStatusCode;
                return pkgdResponse;
            }

            RemoteIWSAPIResponse<List<RemoteHierarchyNode>> pkgDLHierarchy = await this.publishService.GetDistributionListsHierarchy(executeOnError, token);
            if (pkgDLHierarchy.IsResponseSuccess())
                this.dlHierarchy = pkgDLHierarchy.Result;
            else
            {
                pkgdResponse.ErrorStatusCode = pkgDLHierarchy.ErrorStatusCode;
                return pkgdResponse;
            }

            RemoteIWSAPIResponse<List<TargetDevice>> pkgDevices = await this.publishService.GetDevices(executeOnError, token);
            if (pkgDevices.IsResponseSuccess())
                this.devices = pkgDevices.Result;
            else
            {
                pkgdResponse.ErrorStatusCode = pkgDevices.ErrorStatusCode;
                return pkgdResponse;
            }

            RemoteIWSAPIResponse<Dictionary<string, string>> pkgSeverityDictionary = await this.publishService.GetAlertSeverityDictionaryAsync(executeOnError, token);
            if (pkgSeverityDictionary.IsResponseSuccess())
                this.severityDictionary = pkgSeverityDictionary.Result;
            else
            {
                pkgdResponse.ErrorStatusCode = pkgSeverityDictionary.ErrorStatusCode;
                return pkgdResponse;
            }

            RemoteIWSAPIResponse<Dictionary<string, string>> pkgTypeDictionary = await this.publishService.GetAlertTypeDictionaryAsync(executeOnError, token);
            if (pkgTypeDictionary.IsResponseSuccess())
                this.typeDictionary = pkgTypeDictionary.Result;
            else
            {
                pkgdResponse.ErrorStatusCode = pkgTypeDictionary.ErrorStatusCode;
                return pkgdResponse;
            }

            // A NotFound error is reported as IWSAPIInvalidAlertTemplate, so callers can tell that
            // the template id is unknown; every other error code passes through unchanged.
            RemoteIWSAPIResponse<RemoteScenario> pkgScenario = await this.publishService.GetScenarioAsync(scenarioId, executeOnError, token);
            if (pkgScenario.IsResponseSuccess())
                this.remoteScenario = pkgScenario.Result;
            else
            {
                if(pkgScenario.ErrorStatusCode == Error.NotFound)
                    pkgdResponse.ErrorStatusCode = Error.IWSAPIInvalidAlertTemplate;
                else
                    pkgdResponse.ErrorStatusCode = pkgScenario.ErrorStatusCode;
                return pkgdResponse;
            }

            // The devices listed in the template's delivery settings are the ones it selects; they
            // are matched against this.devices below.
            var remoteDevicesList = remoteScenario.AlertTemplate.DeliverySettings.Device.ToList();

            if (DiContainer.Default.Resolve<Interface.IPlatformFeatures>().IsPublishingAPISupported())
                CreateDeviceDictionaryForAPI(remoteDevicesList, this.devices);
            else
                CreateDeviceDictionaryForSDK(remoteDevicesList, this.devices);

            // distributionLists and dlHierarchy are passed as fetched, together with the merged
            // device dictionary.
            ScenarioMapper mapper = new ScenarioMapper(remoteScenario, distributionLists, dlHierarchy, deviceDictionary);
            scenario = mapper.GetScenario();
				
            // Runs after the mapping because GetTargetedUsersCountAsync sends this.scenario. A
            // success with a null Result is treated as a failure and returns whatever error code
            // came with it.
            if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
            {
                var pkgTargetedUsers = await GetTargetedUsersCountAsync(executeOnError, token);

                if (pkgTargetedUsers.IsResponseSuccess() && pkgTargetedUsers.Result != null)
                    scenario.TotalTargetedUsers = pkgTargetedUsers.Result;
                else
                {
                    pkgdResponse.ErrorStatusCode = pkgTargetedUsers.ErrorStatusCode;
                    return pkgdResponse;
                }
            }

            pkgdResponse.Result = scenario;
            pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            return pkgdResponse;
        }

        /// <summary>
        /// Sends the scenario currently held, so it gives a meaningful count only after
        /// GetTemplateDetailAsync has mapped one.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<RemoteAlertUserData>> GetTargetedUsersCountAsync(
            System.Func<Error, Task<bool>> executeOnError, CancellationToken token = default)
        {
            this.publishService = await orgConnection.GetPublishService();
            return await this.publishService.GetTargetedUsersCountAsync(this.scenario, executeOnError);
        }

        /// <summary>
        /// Builds a fresh TargetDevice for each available device, marking it Selected when a
        /// template device has the same CommonName (exact, case-sensitive match; the first match
        /// wins). For example, with available devices A and B and a template listing B with
        /// priority "High", A is added unselected and B is added selected with "High".
        /// </summary>
        void CreateDeviceDictionaryForSDK(List<RemoteDevice> remoteDevicesList, 
            List<TargetDevice> targetDevicesList)
        {
            foreach (var device in targetDevicesList)
            {
                var selected = false;
                var deliveryPriority = "";
                var targetDevice = new TargetDevice();

                foreach (var remoteDevice in remoteDevicesList)
                {
                    if(remoteDevice.CommonName.Equals(device.DeviceCommonName))
                    {
                        selected = true;
                        deliveryPriority = remoteDevice.DeliveryPriority;
                        break;
                    }
                }

                // An empty or missing priority leaves the new object's default DeliveryPriority in
                // place.
                if (!string.IsNullOrEmpty(deliveryPriority))
                    targetDevice.DeliveryPriority = deliveryPriority;

                targetDevice.Type = device.Type;
                targetDevice.DeviceGroupCommonName = device.DeviceGroupCommonName;
                targetDevice.DeviceName = device.DeviceName;
                targetDevice.DeviceCommonName = device.DeviceCommonName;
                targetDevice.Selected = selected;
                targetDevice.DeviceGroupName = device.DeviceGroupName;
                deviceDictionary.Add(device.DeviceCommonName , targetDevice);
            }
        }

        /// <summary>
        /// Unlike the SDK path, this changes the fetched device objects themselves, so this.devices
        /// also ends up carrying Selected and DeliveryPriority. The comparison ignores case under
        /// the current culture, and it uses GetDeviceCommonName, so mass devices match on their
        /// group name. The dictionary is still keyed by DeviceCommonName.
        /// </summary>
        void CreateDeviceDictionaryForAPI(List<RemoteDevice> selectedDevicesList,
            List<TargetDevice> enabledDevicesList)
        {
            foreach (var enabledDevice in enabledDevicesList)
            {
                foreach (var selectedDevice in selectedDevicesList)
                {
                    if (selectedDevice.CommonName.Equals(GetDeviceCommonName(enabledDevice, enabledDevice.Type), 
                        System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        enabledDevice.DeliveryPriority = selectedDevice.DeliveryPriority;
                        enabledDevice.Selected = true;
                        break;
                    }
                }
                deviceDictionary.Add(enabledDevice.DeviceCommonName , enabledDevice);
            }
        }

        /// <summary>
        /// The type check is case-sensitive. For example, type "mass" with group "grp1" returns
        /// "grp1", while "Mass" falls through to DeviceCommonName.
        /// </summary>
        string GetDeviceCommonName(TargetDevice device, string deviceType)
        {
            // if the selected device from script is mass then need to get device group for that particular
            if(deviceType.Equals("mass"))
                return device.DeviceGroupCommonName;

            return device.DeviceCommonName;
        }

        public virtual async Task<RemoteIWSAPIResponse<AlertData>> PublishAlertAsync(System.Func<Error, 
            Task<bool>> executeOnError)
        {
            return await PublishAsync(executeOnError);
        }

        /// <summary>
        /// Any exception from the runner is logged by its message and swallowed. Whatever
        /// publishingResponse the task holds is returned either way, so callers learn about failure
        /// from that response rather than from an exception.
        /// </summary>
        async Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(System.Func<Error, 
            Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var publisher = new PublishAlertUserTask(orgConnection, scenario, executeOnError);
            try
            {
                await runner.ExecuteAsync(publisher);
            }
            catch (System.Exception e)
            {
                GarvaRel.Shared.Logger.Error(e.Message);
            }
            return publisher.publishingResponse;
        }
    }
}
