/*
 * Converts between the publishing API's transfer models and the local scenario, target and device
 * models, in both directions, using only static methods with no shared state. Inbound, it filters
 * and copies scenario lists, distribution lists, hierarchy nodes, enabled devices, severity and
 * type lists, and full scenario contents into remote scenario objects. Outbound, it builds the
 * publish request parts (response options and targeted or blocked groups, users and devices) from
 * a local Scenario. The outbound targeting reads scenario.Targets per TargetMethod and sorts each
 * target by its state. GetStateAsString and GetBlockedStateAsString encode a targeted entry as "N"
 * and a blocked entry as "Y".
 */
using System.Collections.Generic;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using System.Linq;
using GarvaRel.Shared.Utils;
using Shared.Network.DataTransfer.Iws;

namespace GarvaRel.Shared.Model.Publish
{
    using ResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;
    /// <summary>
    /// This class will contain mapper functions which will map the objects from the remote format to the local format, So the UI could display the data.
    /// </summary>
    public class PublishingAPIMapper
    {
        /// <summary>
        /// Has an empty body; the mapping methods are all static, so an instance holds nothing.
        /// </summary>
        public PublishingAPIMapper()
        {
        }

        /// <summary>
        /// Method to map the scenarios received remotely to a list of locally saved Scenario Summary.
        /// </summary>
        /// <returns>
        /// List of Scenario summary.
        /// </returns>
        /// <param name="remoteScenario">Scenario list received from API.</param>
        public static List<ScenarioSummary> MapToScenarioSummaryList(ScenarioListItems remoteScenario)
        {
            // Only items flagged IsReadyForPublish are kept. An empty result can therefore mean
            // that no item was ready, not only that the remote list was empty.
            var itemList = remoteScenario.ScenarioList.ToList();
            var scenarioSummaryItems = new List<ScenarioSummary>();

            foreach (var itemsJsonList in itemList)
            {
                if (itemsJsonList.IsReadyForPublish)
                {
                    var scenarioSummary = new ScenarioSummary();
                    // The summary Id is the remote CommonName, so Id and CommonName hold the same
                    // value and local summaries are keyed by common name.
                    scenarioSummary.Id = itemsJsonList.CommonName;
                    scenarioSummary.Name = itemsJsonList.Name;
                    scenarioSummary.CommonName = itemsJsonList.CommonName;
                    scenarioSummary.Description = itemsJsonList.Description;
                    scenarioSummary.AlertTitle = itemsJsonList.AlertTitle;
                    scenarioSummaryItems.Add(scenarioSummary);

                }
            }


            return scenarioSummaryItems;
        }

        /// <summary>
        /// Method to map the distribution list received remotely to a list of locally saved targets.
        /// </summary>
        /// <returns>
        /// List of targets,distribution lists.
        /// </returns>
        /// <param name="distributionList">the distribution list received from API.</param>
        public static List<Target> MapToDistributionList(DistributionListAPIModel[] distributionList)
        {
            var targetList = new List<Target>();
            foreach (var dl in distributionList)
            {
                // CommonName fills both the first and third constructor arguments, with Name and
                // Type in between; one Target is made per input element, in input order.
                var target = new Target(dl.CommonName, dl.Name, dl.CommonName, dl.Type);
                targetList.Add(target);
            }

            return targetList;
        }

        /// <summary>
        /// Method to map the distribution list hierarchy received remotely to a list of locally saved hierarchy nodes.
        /// </summary>
        /// <returns>
        /// List of distribution list hierarchy nodes.
        /// </returns>
        /// <param name="distributionListHierarchy">the distribution list hierarchy  received from API.</param>
        public static List<RemoteHierarchyNode> MapToDistributionListHierarchyList(DistributionListAPIModel[] distributionListHierarchy)
        {
            var targetList = new List<RemoteHierarchyNode>();
            foreach (var dlHierarchy in distributionListHierarchy)
            {
                // Creates one node per input element, in input order. No parent or child links are
                // built here; any nesting stays only in the copied Path string.
                var target = new RemoteHierarchyNode();
                target.Name = dlHierarchy.Name;
                target.CommonName = dlHierarchy.CommonName;
                target.Path = dlHierarchy.Path;
                target.Type = dlHierarchy.Type;
                targetList.Add(target);
            }
            return targetList;
        }

        /// <summary>
        /// Method to map the Devices in organisation  received remotely to a list of locally saved target devices.
        /// </summary>
        /// <returns>
        /// List of target devices.
        /// </returns>
        /// <param name="allDevices">the Devices in organisation remotely fetched.</param>
        public static List<TargetDevice> MapToTargetDeviceList(APIOrgDevices[] allDevices)
        {
            var local_allDevices = new List<TargetDevice>();
            foreach (var dev in allDevices)
            {
                var target = new TargetDevice();

                // The status check is an exact, case-sensitive match. For example, "Disabled" or
                // "enabled" skips the device, and only "Enabled" adds it.
                if (dev.Status.Equals("Enabled"))
                {
                    target.DeviceName = dev.DeviceName;
                    target.DeviceCommonName = dev.DeviceCommonName;
                    target.DeviceGroupName = dev.DeviceGroup.DeviceGroupName;
                    target.DeviceGroupCommonName = dev.DeviceGroup.DeviceGroupCommonName;
                    // Type is stored in lower case, so "Personal" becomes "personal".
                    target.Type = dev.Type.ToLower();
                    local_allDevices.Add(target);
                }
            }


            return local_allDevices;
        }

        /// <summary>
        /// Method to map the contents of a particular scenario received remotely to form a remote scenario which can then be added to the local database to form scenario.
        /// </summary>
        /// <returns>
        /// RemoteScenario.
        /// </returns>
        /// <param name="contents">the Scenario contents received remotely.</param>
        public static RemoteScenario MapToRemoteScenario(ScenarioContentAPIModel contents)
        {

            // Builds three parts from one contents object: the alert template, the summary and the
            // targeted user data.
            var remoteScenario = new RemoteScenario();

            var remoteAlertTemplate = new RemoteAlertTemplate();
            remoteAlertTemplate.Header = contents.AlertTemplateDetails.Header;
            remoteAlertTemplate.Body = contents.AlertTemplateDetails.Body;
            remoteAlertTemplate.Url = contents.AlertTemplateDetails.Url;
            // The whole contents object is passed, not only the template, because delivery
            // settings are built from TargetUsers.PersonalDevices and TargetMassDevices.
            remoteAlertTemplate.DeliverySettings = MapToRemoteDeliverySettings(contents);
            // Converts the template's response options one to one, keeping their order.
            remoteAlertTemplate.ResponseOptions = MapToResponseOption(contents.AlertTemplateDetails.ResponseOptions);
            remoteAlertTemplate.Type = contents.AlertTemplateDetails.Type;
            remoteAlertTemplate.Severity = contents.AlertTemplateDetails.Severity;
            remoteScenario.AlertTemplate = remoteAlertTemplate;

            var remoteScenarioSummary = new RemoteScenarioSummary();
            // As in MapToScenarioSummaryList, Id is taken from CommonName.
            remoteScenarioSummary.Id = contents.CommonName;
            remoteScenarioSummary.Name = contents.Name;
            remoteScenarioSummary.CommonName = contents.CommonName;
            remoteScenarioSummary.Description = contents.Description;
            // AlertTitle is taken from the scenario Name here, not from a separate title field.
            remoteScenarioSummary.AlertTitle = contents.Name;
            remoteScenario.Summary = remoteScenarioSummary;

            remoteScenario.UserData = MapToRemoteUserData(contents.TargetUsers);


            return remoteScenario;
        }

        /// <summary>
        /// Method to map the Delivery settings from the remote scenario contents to RemoteSettings   .
        /// </summary>
        /// <returns>
        /// RemoteDeliverySettings.
        /// </returns>
        /// <param name="deliverySettings">Delivery settings as contained in the scenario contents.</param>
        private static RemoteDeliverySettings MapToRemoteDeliverySettings(ScenarioContentAPIModel deliverySettings)
        {
            // The device list holds all personal devices first, then all mass devices, in input
            // order.
            var remoteDeliverySettings = new RemoteDeliverySettings();
            remoteDeliverySettings.Device = new List<RemoteDevice>();

            foreach (var pDev in deliverySettings.TargetUsers.PersonalDevices.Devices)
            {
                var device = new RemoteDevice();
                device.CommonName = pDev.DeviceCommonName;
                device.DeviceType = DeviceType.Personal;
                // A personal device without options, or without a matching key, keeps the default
                // DeliveryPriority of RemoteDevice.
                if (pDev.Options != null && pDev.Options.Count > 0)
                {
                    foreach (var opt in pDev.Options)
                    {
                        // The key is compared case-insensitively by lowercasing both sides, so
                        // "deliverypriority" also matches. If several options match, the last one
                        // processed wins.
                        if (opt.Key.ToLower().Equals("DeliveryPriority".ToLower()))
                        {
                            device.DeliveryPriority = opt.Value;

                        }
                    }
                }
                remoteDeliverySettings.Device.Add(device);
            }

            foreach (var massDev in deliverySettings.TargetMassDevices.MassDevicesGroup)
            {
                var device = new RemoteDevice();
                // A mass device is identified by its DeviceName, stored as the CommonName, and is
                // tagged Mass; it gets no delivery priority.
                device.CommonName = massDev.DeviceName;
                device.DeviceType = DeviceType.Mass;
                remoteDeliverySettings.Device.Add(device);
            }

            return remoteDeliverySettings;
        }


        private static List<ResponseOption> MapToResponseOption(ResponseOptionAPIModel[] responseOptions)
        {
            var responses = new List<ResponseOption>();
            foreach (var responseOption in responseOptions)
            {
                // Copies text, call bridge number and passcode field for field. This is the
                // inbound counterpart of MapResponseOptionsToPublishAPIRequestBody.
                var response = new ResponseOption();
                response.ResponseText = responseOption.ResponseText;
                response.CallBridgeNumber = responseOption.CallBridgeNumber;
                response.PassCode = responseOption.PassCode;
                responses.Add(response);

            }

            return responses;

        }

        /// <summary>
        /// Method to map the Targetted User from the remote scenario contents to RemoteUserData.
        /// </summary>
        /// <returns>
        /// RemoteUserData.
        /// </returns>
        /// <param name="targetedDL">Targetted User as contained in the scenario contents.</param>
        private static RemoteUserData MapToRemoteUserData(RemoteTargetUsersAPIModel targetedDL)
        {
            // Every collection starts empty, so callers get non-null lists even when the input has
            // no entries of that kind. AttributeConditions and DeviceConditions are never filled
            // by this method.
            var userData = new RemoteUserData();
            userData.HierarchyLocations = new List<RemoteHierarchyLocation>();
            userData.DistributionLists = new List<RemoteDistributionListTarget>();
            userData.AttributeConditions = new List<RemoteTargetingElement>();
            userData.Attributes = new List<RemoteAttributeTarget>();
            userData.OrgHierarchy = new List<RemoteOrgHierarchyTarget>();
            userData.DeviceConditions = new List<RemoteTargetingElement>();
            userData.AlertDevices = new List<string>();
            userData.Users = new List<RemoteUserTarget>();

            // Folder entries from both the target loop and the block loop collect here, then are
            // wrapped into a single hierarchy location after both loops.
            var DistributionNodes = new List<RemoteHierarchyTarget>();


            foreach (var dl in targetedDL.TargetGroups)
            {
                // Group types are matched case-insensitively against "DistributionList",
                // "DLFolder", "Attribute" and "OrgHrchy". Any other type is logged and dropped,
                // and mapping continues with the next group.
                if (dl.Type.ToLower().Equals("DistributionList".ToLower()))
                {
                    var userDataDL = new RemoteDistributionListTarget();
                    userDataDL.CommonName = dl.CommonName;
                    userDataDL.Type = dl.Type;
                    // The input has no separate display name here, so Name repeats CommonName.
                    userDataDL.Name = dl.CommonName;
                    // Entries from TargetGroups are marked as not blocked ("N").
                    userDataDL.IsBlocked = GetBlockedStateAsString(BlockedStatus.NO);
                    userData.DistributionLists.Add(userDataDL);
                }
                else if (dl.Type.ToLower().Equals("DLFolder".ToLower()))
                {
                    var hierarchy = new RemoteHierarchyTarget();
                    // A folder is identified by its CommonName, which is stored as the targeted
                    // path.
                    hierarchy.Path = dl.CommonName;
                    hierarchy.IsBlocked = GetBlockedStateAsString(BlockedStatus.NO);
                    DistributionNodes.Add(hierarchy);
                }
                else if (dl.Type.ToLower().Equals("Attribute".ToLower()))
                {
                    var attributeTarget = new RemoteAttributeTarget();
                    attributeTarget.CommonName = dl.CommonName;
                    attributeTarget.Type = dl.Type;
                    attributeTarget.IsBlocked = GetBlockedStateAsString(BlockedStatus.NO);
                    attributeTarget.ValueCommonNames = dl.ValueCommonNames;
                    userData.Attributes.Add(attributeTarget);
                }

                else if (dl.Type.ToLower().Equals("OrgHrchy".ToLower()))
                {
                    var orgHierarchyTarget = new RemoteOrgHierarchyTarget();
                    orgHierarchyTarget.CommonName = dl.CommonName;
                    orgHierarchyTarget.Type = dl.Type;
                    orgHierarchyTarget.IsBlocked = GetBlockedStateAsString(BlockedStatus.NO);
                    orgHierarchyTarget.ValueCommonNames = dl.ValueCommonNames;
                    userData.OrgHierarchy.Add(orgHierarchyTarget);
                }
                else
                {
                    Logger.Info("Wrong type received for distribution list in Target Groups.");
                }
            }

            // Mirrors the target-group loop above; the only difference is that each entry is
            // marked blocked ("Y").
            foreach (var dl in targetedDL.BlockGroups)
            {
                if (dl.Type.ToLower().Equals("DistributionList".ToLower()))
                {
                    var userDataDL = new RemoteDistributionListTarget();
                    userDataDL.CommonName = dl.CommonName;
                    userDataDL.Type = dl.Type;
                    userDataDL.Name = dl.CommonName;
                    userDataDL.IsBlocked = GetBlockedStateAsString(BlockedStatus.YES);
                    userData.DistributionLists.Add(userDataDL);
                }
                else if (dl.Type.ToLower().Equals("DLFolder".ToLower()))
                {
                    var hierarchy = new RemoteHierarchyTarget();
                    hierarchy.Path = dl.CommonName;
                    hierarchy.IsBlocked = GetBlockedStateAsString(BlockedStatus.YES);
                    DistributionNodes.Add(hierarchy);
                }
                else if (dl.Type.ToLower().Equals("Attribute".ToLower()))
                {
                    var attributeTarget = new RemoteAttributeTarget();
                    attributeTarget.CommonName = dl.CommonName;
                    attributeTarget.Type = dl.Type;
                    attributeTarget.IsBlocked = GetBlockedStateAsString(BlockedStatus.YES);
                    attributeTarget.ValueCommonNames = dl.ValueCommonNames;
                    userData.Attributes.Add(attributeTarget);
                }
                else if (dl.Type.ToLower().Equals("OrgHrchy".ToLower()))
                {
                    var orgHierarchyTarget = new RemoteOrgHierarchyTarget();
                    orgHierarchyTarget.CommonName = dl.CommonName;
                    orgHierarchyTarget.Type = dl.Type;
                    orgHierarchyTarget.IsBlocked = GetBlockedStateAsString(BlockedStatus.YES);
                    orgHierarchyTarget.ValueCommonNames = dl.ValueCommonNames;
                    userData.OrgHierarchy.Add(orgHierarchyTarget);
                }
                else
                {
                    Logger.Info("Wrong type received for distribution list in Blocked Groups.");
                }
            }

            // The location named "Dist Lists" is added only when at least one folder entry exists.
            // For example, one targeted folder and one blocked folder give one location with two
            // paths, one "N" and one "Y".
            if (DistributionNodes.Count > 0)
            {
                var hierarchyLocation = new RemoteHierarchyLocation();
                hierarchyLocation.CommonName = "Dist Lists";
                hierarchyLocation.TargetedPaths = DistributionNodes;
                userData.HierarchyLocations.Add(hierarchyLocation);
            }
            userData.TargetAllUsers = targetedDL.TargetAllUsers;
            userData.TargetLocation = targetedDL.TargetLocation;
            // Individual users and alert devices are mapped only when this platform check returns
            // true. Otherwise Users and AlertDevices stay empty, while groups, TargetAllUsers and
            // TargetLocation are still set.
            if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
            {
                foreach (var user in targetedDL.TargetUserNames)
                {
                    var userDataUser = new RemoteUserTarget();
                    userDataUser.CommonName = user;
                    userDataUser.IsBlocked = GetBlockedStateAsString(BlockedStatus.NO);
                    userData.Users.Add(userDataUser);
                }

                foreach (var user in targetedDL.BlockUserNames)
                {
                    var userDataUser = new RemoteUserTarget();
                    userDataUser.CommonName = user;
                    userDataUser.IsBlocked = GetBlockedStateAsString(BlockedStatus.YES);
                    userData.Users.Add(userDataUser);
                }

                // Takes the same personal device list that MapToRemoteDeliverySettings reads, but
                // keeps only the common names.
                foreach (var personalDevices in targetedDL.PersonalDevices.Devices)
                {
                    userData.AlertDevices.Add(personalDevices.DeviceCommonName);
                }
            }


            return userData;
        }

        /// <summary>
        /// Method to map the Severity from the remote List to dictionary of name value pairs. 
        /// </summary>
        /// <returns>
        /// Dictionary of common name and display name of severity.
        /// </returns>
        /// <param name="severityAPIModel">Severities as contained in the remote data.</param>
        public static Dictionary<string, string> MapSeverityListToDictionary(List<SeverityAPIModel> severityAPIModel)
        {
            // Keys are severity common names and values are display names. Dictionary.Add throws
            // ArgumentException on a repeated common name, so one duplicate fails the whole
            // mapping rather than keeping one entry.
            var severity = new Dictionary<string, string>();

            foreach (var severityAPIModelInstance in severityAPIModel)
            {
                severity.Add(severityAPIModelInstance.SeverityCommonName, severityAPIModelInstance.SeverityDisplayName);
            }
            return severity;
        }

        /// <summary>
        /// Method to map the Types from the remote List to dictionary of name value pairs. 
        /// </summary>
        /// <returns>
        /// Dictionary of common name and display name of Types.
        /// </returns>
        /// <param name="typeAPIModel">Types as contained in the remote data.</param>
        public static Dictionary<string, string> MapTypeListToDictionary(List<TypeAPIModel> typeAPIModel)
        {
            // Keys are type common names and values are display names. A repeated common name
            // makes Add throw, just as in MapSeverityListToDictionary.
            var type = new Dictionary<string, string>();

            foreach (var typeAPIModelInstance in typeAPIModel)
            {
                type.Add(typeAPIModelInstance.TypeCommonName, typeAPIModelInstance.TypeDisplayName);
            }
            return type;
        }

        /// <summary>
        /// Method to map the reponse options from the locally saved scenario to ResponseOptionAPIModel as needed in the request body of Publish API. 
        /// </summary>
        /// <returns>
        /// List of ResponseOptionAPIModel.
        /// </returns>
        /// <param name="alertTemplate">Response options as contained in the locally saved scenario.</param>
        public static List<ResponseOptionAPIModel> MapResponseOptionsToPublishAPIRequestBody(AlertTemplate alertTemplate)
        {
            // Builds the request-body form of the template's Responses, one entry per response, in
            // the same order.
            var responseOptions = new List<ResponseOptionAPIModel>();
            foreach (var response in alertTemplate.Responses)
            {
                var responseOption = new ResponseOptionAPIModel();
                responseOption.ResponseText = response.ResponseText;
                responseOption.CallBridgeNumber = response.CallBridgeNumber;
                responseOption.PassCode = response.PassCode;
                responseOptions.Add(responseOption);
            }
            return responseOptions;
        }

        /// <summary>
        /// Method to map the targetted user from the locally saved scenario to AlertTargetedUsersAPIModel as needed in the request body of Publish API. 
        /// </summary>
        /// <returns>
        /// AlertTargetedUsersAPIModel.
        /// </returns>
        /// <param name="scenario">Scenario from which the get the data and the targedted users.</param>
        internal static AlertTargetedUsersAPIModel MapTargetedUsers(Scenario scenario)
        {
            // Returns null when the template has no device map, before any target is read, so
            // callers must handle a null model.
            if (scenario.AlertTemplate.Devices == null)
                return null;
            var apiModel = new AlertTargetedUsersAPIModel();
            // The group helper writes into a RemoteTargetUsersAPIModel, so one is used as a holder
            // and its two group arrays are then copied onto the alert model.
            var result = new RemoteTargetUsersAPIModel();
            GetTargetedBlockedGroupsList(result,scenario);
            apiModel.TargetGroups = result.TargetGroups;
            apiModel.BlockGroups = result.BlockGroups;
            // Splits the user targets straight into TargetUsers and BlockUsers on the alert model.
            GetTargetedBlockedUsersList(apiModel,scenario);
            apiModel.AlertDevices = new List<string>();
            foreach (var activeDevice in scenario.AlertTemplate.Devices)
            {
                // A device is sent only if its Type is "personal" in any letter case and it is
                // Selected. The dictionary key is the value sent.
                if (activeDevice.Value.Type.ToLower().Equals("personal".ToLower()))
                {
                    if (activeDevice.Value.Selected)
                    {
                        apiModel.AlertDevices.Add(activeDevice.Key);
                    }
                }
            }
            // The TargetAllUsers flag is sent under the property name TargetAllUserBase.
            apiModel.TargetAllUserBase = scenario.AlertTemplate.TargetAllUsers;
            return apiModel;
        }

        /// <summary>
        /// Method to map the targetted user from the locally saved scenario to RemoteTargetUsersAPIModel as needed in the request body of Publish API. 
        /// </summary>
        /// <returns>
        /// RemoteTargetUsersAPIModel.
        /// </returns>
        /// <param name="scenario">Scenario from which the get the data and the targedted users.</param>
        internal static RemoteTargetUsersAPIModel MapTargetUsersForPublishing(Scenario scenario)
        {
            // Same rule as MapTargetedUsers: no device map means a null result.
            if (scenario.AlertTemplate.Devices == null)
                return null;

            var TargetUsersModel = new RemoteTargetUsersAPIModel();
            GetTargetedBlockedGroupsList(TargetUsersModel,scenario);
            // Unlike MapTargetedUsers, this builds full device entries with options and sets
            // TargetLocation. Individual users are not included.
            TargetUsersModel.PersonalDevices = new PersonalDevicesAPIModel();
            TargetUsersModel.PersonalDevices.Devices = new List<DeviceAPIModel>();
            foreach (var activeDevice in scenario.AlertTemplate.Devices)
            {
                if (activeDevice.Value.Type.ToLower().Equals("personal".ToLower()))
                {
                    if (activeDevice.Value.Selected)
                    {
                        var device = new DeviceAPIModel();
                        device.DeviceCommonName = activeDevice.Key;
                        // A device gets exactly one "DeliveryPriority" option only when a priority
                        // is set. With a null or empty priority, Options is left unassigned.
                        if (!string.IsNullOrEmpty(activeDevice.Value.DeliveryPriority))
                        {
                            var options = new List<OptionAPIModel>();
                            var option = new OptionAPIModel();
                            option.Key = "DeliveryPriority";
                            option.Value = activeDevice.Value.DeliveryPriority;
                            options.Add(option);
                            device.Options = options;
                        }

                        TargetUsersModel.PersonalDevices.Devices.Add(device);
                    }
                }
            }
            TargetUsersModel.TargetAllUsers = scenario.AlertTemplate.TargetAllUsers;
            TargetUsersModel.TargetLocation = scenario.AlertTemplate.TargetLocation;
            return TargetUsersModel;
        }

        /// <summary>
        /// Method to seperate the normal and blocked targets.
        /// </summary>
        /// <param name="remoteTargetUsersAPIModel">Model that receives the targeted and blocked groups.</param>
        /// <param name="scenario">Scenario from which the get the data and the targedted users.</param>
        private static void GetTargetedBlockedGroupsList(RemoteTargetUsersAPIModel remoteTargetUsersAPIModel, Scenario scenario)
        {
            // Walks three target methods in a fixed order (distribution lists, attributes,
            // organization hierarchy). Both output arrays keep that order, and within each method
            // they keep the order of GetTargets.
            var targetGroups = new List<RemoteDistributionListTargetAPIModel>();
            var blockGroups = new List<RemoteDistributionListBlockedAPIModel>();


            var distributionList = scenario.Targets[TargetMethod.DistributionLists]
                .GetTargets();
            foreach (var dl in distributionList)
            {
                // Null entries from GetTargets are skipped in each of the three loops.
                if (dl != null)
                {
                    // Only a Targeted state yields "N" and goes to the target groups. Every other
                    // state, including one that GetStateAsString reports as "none", goes to the
                    // block groups.
                    if (GetStateAsString(scenario, dl, TargetMethod.DistributionLists).Equals(
                        GetBlockedStateAsString(BlockedStatus.NO)))
                    {
                        var distributionGroup = new RemoteDistributionListTargetAPIModel();
                        distributionGroup.CommonName = dl.CommonName;
                        // These type strings are the same ones MapToRemoteUserData matches, so
                        // groups mapped out this way are read back into the same kinds.
                        distributionGroup.Type = "DistributionList";
                        targetGroups.Add(distributionGroup);
                    }
                    else
                    {
                        var distributionGroup = new RemoteDistributionListBlockedAPIModel();
                        distributionGroup.CommonName = dl.CommonName;
                        distributionGroup.Type = "DistributionList";
                        blockGroups.Add(distributionGroup);
                    }
                }
            }
            var attributeList =
                scenario.Targets[TargetMethod.Attributes].GetTargets();
            foreach (var al in attributeList)
            {
                if (al != null)
                {
                    if (GetStateAsString(scenario, al, TargetMethod.Attributes).Equals(GetBlockedStateAsString(
                        BlockedStatus.NO)))
                    {
                        var distributionGroup = new RemoteDistributionListTargetAPIModel();
                        distributionGroup.CommonName = al.CommonName;
                        distributionGroup.Type = "Attribute";
                        // Attribute and organization hierarchy groups carry ValueCommonNames;
                        // distribution list groups only carry a common name and type.
                        distributionGroup.ValueCommonNames = al.ValueCommonNames;
                        targetGroups.Add(distributionGroup);
                    }
                    else
                    {
                        var distributionGroup = new RemoteDistributionListBlockedAPIModel();
                        distributionGroup.CommonName = al.CommonName;
                        distributionGroup.Type = "Attribute";
                        distributionGroup.ValueCommonNames = al.ValueCommonNames;
                        blockGroups.Add(distributionGroup);
                    }
                }
            }

            var orgHierarchyList = scenario.Targets[TargetMethod.OrganizationHierarchy]
                .GetTargets();
            foreach (var ol in orgHierarchyList)
            {
                if (ol != null)
                {
                    // Same split as for distribution lists and attributes: "N" targets the entry,
                    // and any other state string blocks it.
                    if (GetStateAsString(scenario, ol, TargetMethod.OrganizationHierarchy).Equals(
                        GetBlockedStateAsString(BlockedStatus.NO)))
                    {
                        var distributionGroup = new RemoteDistributionListTargetAPIModel();
                        distributionGroup.CommonName = ol.CommonName;
                        distributionGroup.Type = "OrgHrchy";
                        distributionGroup.ValueCommonNames = ol.ValueCommonNames;
                        targetGroups.Add(distributionGroup);
                    }
                    else
                    {
                        var distributionGroup = new RemoteDistributionListBlockedAPIModel();
                        distributionGroup.CommonName = ol.CommonName;
                        distributionGroup.Type = "OrgHrchy";
                        distributionGroup.ValueCommonNames = ol.ValueCommonNames;
                        blockGroups.Add(distributionGroup);
                    }
                }
            }

            // The arrays replace whatever groups the model held before; if no targets exist, both
            // arrays are empty, not null.
            remoteTargetUsersAPIModel.TargetGroups = targetGroups.ToArray();
            remoteTargetUsersAPIModel.BlockGroups = blockGroups.ToArray();
        }

        private static void GetTargetedBlockedUsersList(AlertTargetedUsersAPIModel remoteTargetUsersAPIModel, Scenario scenario)
        {
            // Uses the same state split as the group helper, but keeps only each user's CommonName
            // string.
            var targetUser = new List<string>();
            var blockUser = new List<string>();
            var userList = scenario.Targets[TargetMethod.Users].GetTargets();
            foreach (var user in userList)
            {
                if (user != null)
                {
                    // A user is targeted only when its state string is "N"; any other state puts
                    // it in BlockUsers.
                    if (GetStateAsString(scenario, user, TargetMethod.Users).Equals(GetBlockedStateAsString(BlockedStatus.NO)
                    ))
                    {
                        targetUser.Add(user.CommonName);
                    }
                    else
                    {
                        blockUser.Add(user.CommonName);
                    }
                }
            }
            // Writes the lists as arrays, replacing any users the model already had.
            remoteTargetUsersAPIModel.TargetUsers = targetUser.ToArray();
            remoteTargetUsersAPIModel.BlockUsers = blockUser.ToArray();
        }

        /// <summary>
        /// Turns a target's state for the given method into the same string codes the mappers use:
        /// Targeted gives "N", Blocked gives "Y", and any other state gives "none".
        /// </summary>
        private static string GetStateAsString(Scenario scenario, AnonymousTarget target, TargetMethod targetMethod)
        {
            var isAdded = scenario.Targets[targetMethod].GetState(target);
            if (isAdded == TargetState.Targeted)
            {
                return GetBlockedStateAsString(BlockedStatus.NO);
            }
            if (isAdded == TargetState.Blocked)
            {
                return GetBlockedStateAsString(BlockedStatus.YES);
            }
            return "none";
        }

        /// <summary>
        /// Encodes BlockedStatus as the one-letter flag the models carry: YES is "Y" and NO is "N".
        /// </summary>
        private static string GetBlockedStateAsString(BlockedStatus isBlocked)
        {
            switch (isBlocked)
            {
                case BlockedStatus.YES:
                    return "Y";
                case BlockedStatus.NO:
                    return "N";
                // Reached only for enum values other than YES and NO; the text it returns matches
                // neither flag, so callers comparing with "N" treat it as blocked.
                default:
                    return "Blocked State not available";
            }
        }
    }
}
