/*
 * Presents and edits one scenario's alert template, held in the base class's AlertContext, for
 * several publish screens that share it through the static Instance set by CreateInstance. Labels
 * come from string resources. Content, severity, type, URL, all-users targeting and device
 * selection read and write the template directly. Response options are edited in TempResponseList,
 * a copy made by CreateWorkingResponseList, which must run before the methods that update, add or
 * remove responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Utils;
using Res;
using ResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// The full publish screen of one template, shared by its screens (details, response options,
    /// devices): content, severity and type, targeting and the delivery devices. Response options
    /// are edited on a working copy that replaces the template's only when it differs.
    /// </summary>
    public class PublishAlertViewModel : BasePublishAlertViewModel
    {
        /// <summary>
        /// Character limit for one response option, exposed to views as ResponseMaxLength.
        /// </summary>
        public const int MaxResponseLength = 24;

        /// <summary>
        /// Replaced on each CreateInstance, so every screen reading it between calls sees the same
        /// view model.
        /// </summary>
        public static PublishAlertViewModel Instance { get; private set; }

        private readonly string scenarioName;

        private PublishAlertViewModel(string scenarioId, string scenarioName, Action onScenarioLoadFinished, Action openHome)
            : base(scenarioId, onScenarioLoadFinished, openHome)
        {
            this.scenarioName = scenarioName;
        }

        public static void CreateInstance(string scenarioId, string scenarioName, Action onScenarioLoadFinished, Action openHome)
        {
            Instance = new PublishAlertViewModel(scenarioId, scenarioName, onScenarioLoadFinished, openHome);
        }

        /// <summary>
        /// Null until the scenario has loaded; the getters below tolerate that and return null or
        /// false, but the setters and Update methods expect a loaded template.
        /// </summary>
        private AlertTemplate Template => AlertContext?.Scenario?.AlertTemplate;

        public string ActionBarTitle => scenarioName;
        public string ActionBarSubTitle => OrganizationConnection.Instance?.PrimaryOrganization?.Name ?? string.Empty;
        public string TitleLabel => strings.title;
        public string MessageLabel => strings.message;
        public string AdditionalInformationLabel => strings.additional_information;
        public string ResponseOptionsLabel => strings.response_options;
        public string TargetingLabel => strings.targeting;
        public string NoteForAdditionalTargtedUsers => strings.additional_targeted_users_note;
        public string PersonalDevicesLabel => strings.personal_devices;
        public string MassDevicesLabel => strings.mass_devices;
        public string TypeLabel => strings.type;
        public string SeverityLabel => strings.severity;
        public int ResponseMaxLength => MaxResponseLength;

        public string Title => Template?.Title;
        public string Message => Template?.Body;
        public string Severity => Template?.Severity;
        public string Type => Template?.Type;
        public string AdditionalInfo => Template?.Url;
        public bool HasUrl => !string.IsNullOrEmpty(AdditionalInfo);
        public bool HasResponses => Template?.Responses != null && Template.Responses.Count > 0;

        /// <summary>
        /// These three read Scenario without null checks, so they need a loaded scenario.
        /// </summary>
        public bool HasAttributes => AlertContext.Scenario.Attributes.Count > 0;
        public bool HasOrganizationHierarchy => AlertContext.Scenario.OrganizationHierarchy.Count > 0;
        public bool HasUsers => AlertContext.Scenario.Users.Count > 0;

        public bool ShouldDisplayAllUserBaseSection => PlatformFeaturesExtensions.IsAPISupportedForTargetUsers();

        public bool TargetAllUserBase
        {
            get => Template != null && Template.TargetAllUsers;
            set => Template.TargetAllUsers = value;
        }

        public RemoteAlertUserData AlertTargetedUsers => AlertContext?.Scenario?.TotalTargetedUsers;

        public Dictionary<string, TargetDevice> SelectedTargetDevicesList => Template?.Devices;

        public Dictionary<string, string> GetSeverityDictionary() => AlertContext.SeverityDictionary ?? new Dictionary<string, string>();

        public Dictionary<string, string> GetTypeDictionary() => AlertContext.TypeDictionary ?? new Dictionary<string, string>();

        /// <summary>
        /// Each distribution list the template names, with true when it is targeted and false when blocked.
        /// </summary>
        public Dictionary<Target, bool> DistributionLists()
        {
            var targeting = AlertContext.Scenario.DistributionLists;
            // A target maps to true only in the Targeted state, and any other state gives false.
            // Duplicate targets would make ToDictionary throw.
            return targeting.GetTargets().OfType<Target>()
                .ToDictionary(t => t, t => targeting.GetState(t) == TargetState.Targeted);
        }

        public List<string> GetPersonalDeviceList() => SelectedDeviceNames(false);

        public List<string> GetMassDeviceList() => SelectedDeviceNames(true);

        private List<string> SelectedDeviceNames(bool mass)
        {
            // Mass devices are those whose Type equals "mass" ignoring case; every other type,
            // null included, counts as personal. Mass devices show their group name when they have
            // one, and Distinct collapses repeats, so three selected devices in one group list
            // that group once.
            return (SelectedTargetDevicesList ?? new Dictionary<string, TargetDevice>()).Values
                .Where(d => d.Selected && string.Equals(d.Type, "mass", StringComparison.OrdinalIgnoreCase) == mass)
                .Select(d => mass ? (d.DeviceGroupName ?? d.DeviceName) : d.DeviceName)
                .Distinct()
                .ToList();
        }

        public void UpdateAlertTitle(string title) => Template.Title = title;

        public void UpdateAlertBody(string body) => Template.Body = body;

        public void UpdateAlertSeverityAndType(string severity, string type)
        {
            Template.Severity = severity;
            Template.Type = type;
        }

        public void CreateWorkingResponseList()
        {
            // Copies each option field by field, so editing the working list leaves the template's
            // options untouched; a template without responses gives an empty list.
            TempResponseList = (Template?.Responses ?? new List<ResponseOption>())
                .Select(r => new ResponseOption { ResponseText = r.ResponseText, CallBridgeNumber = r.CallBridgeNumber, PassCode = r.PassCode })
                .ToList();
        }

        public List<string> GetResponseTextList() => (Template?.Responses ?? new List<ResponseOption>()).Select(r => r.ResponseText).ToList();

        /// <summary>
        /// Before CreateWorkingResponseList has run, a null TempResponseList reads as empty here.
        /// </summary>
        public List<string> GetWorkingResponseTextList() => (TempResponseList ?? new List<ResponseOption>()).Select(r => r.ResponseText).ToList();

        /// <summary>
        /// The index must lie within the working list; these three methods change TempResponseList
        /// only, never the template.
        /// </summary>
        public void UpdateResponseText(int index, string text) => TempResponseList[index].ResponseText = text;

        public void AddNewResponseOption() => TempResponseList.Add(new ResponseOption { ResponseText = string.Empty });

        public void RemoveResponseOption(int index) => TempResponseList.RemoveAt(index);
    }
}
