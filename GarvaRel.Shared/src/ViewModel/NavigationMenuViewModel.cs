/*
 * Builds the navigation menu as sections of entries and exposes it two ways: as nested sections,
 * and as one flat, position-indexed list in which each section header comes before its entries.
 * The constructor stores the caller's callbacks and builds the menu at once. Which entries appear
 * depends on the primary organization's flags, the organization configurations and platform
 * feature checks, all read at build time. RefreshMenus rebuilds the menu and then lets each entry
 * refresh its own content. Each entry wraps a stored callback, so a tap runs the matching caller
 * action.
 */
using System;
using System.Linq;
using Res;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using System.Collections.Generic;
using GarvaRel.Shared.ErrorManagement;

namespace GarvaRel.Shared.ViewModel
{
    public class NavigationMenuViewModel : ViewModel
    {
        public delegate void EmailSender(string recipient, string title, string messageBody, string path);
        public delegate void SelfService(string url);
        public delegate void ShowFaq();
        public delegate void TermsOfUse(string url);

        private MenuSection[] Menus;
        private Action organizationAction;
        private Action organizationSectionAction;
        public Action switchOrganization;
        private ShowFaq faqAction;
        private EmailSender sendfeedbackAction;
        private EmailSender sendAdminLogAction;
        private Action aboutUsAction;
        private TermsOfUse termOfUseAction;
        private Action toolsAndFeedbackAction;
        private Action alertPublishingAction;
        private Action openScenarioListAction;
        private Action openPairedDeviceAction;
        private Action logoutAction;
        private Action openMyProfileAction;
        private Action openSubscriptionsAction;

        /// <summary>
        /// Counts headers and entries together, which is the length of the flat list: one section
        /// with nine entries gives 10.
        /// </summary>
        public int GetTotalNumberOfEntries()
        {
            return Menus.Length + Menus.Sum(m => m.Menus.Length);
        }

        /// <summary>
        /// Walks the sections in order, counting the header first and then its entries, so position
        /// 0 is the first header and 1 is its first entry. A negative position, or one at or past
        /// the total, returns null.
        /// </summary>
        public MenuEntry GetMenuByPosition(int pos)
        {
            var count = 0;
            foreach (var m in Menus)
            {
                if (count == pos)
                    return m;
                ++count;
                foreach (var item in m.Menus)
                {
                    if (count == pos)
                        return item;
                    ++count;
                }
            }

            return null;
        }
        public int GetNumOfSection()
        {
            return Menus.Length;
        }

        public int GetNumOfMenusInSection(int sectionNum)
        {
            return Menus[sectionNum].Menus.Length;
        }

        public MenuSection GetSection(int sectionNum)
        {
            return Menus[sectionNum];
        }

        public MenuEntry GetMenuInSection(int sectionNum, int menuIndex)
        {
            return Menus[sectionNum].Menus[menuIndex];
        }

        /// <summary>
        /// A position that maps to no entry gives false instead of throwing.
        /// </summary>
        public bool IsSectionEntry(int pos)
        {
            var menu = GetMenuByPosition(pos);
            return menu != null ? menu.Type == MenuType.SectionHeader : false;
        }

        /// <summary>
        /// Only the subscriptions callback is optional, and leaving it null hides the subscriptions
        /// entry.
        /// </summary>
        public NavigationMenuViewModel(Action organizationAction, Action organizationSectionAction, Action switchOrganization,
       ShowFaq faqAction, EmailSender sendfeedbackAction, EmailSender sendAdminLogAction, Action aboutUsAction, TermsOfUse termOfUseAction,
                                   Action toolsAndFeedbackAction, Action alertPublishingAction,
                                   Action openScenarioListAction, Action openPairedDeviceAction, Action logoutAction, Action openMyProfileAction, Action openSubscriptionsAction = null)
        {
            this.organizationAction = organizationAction;
            this.organizationSectionAction = organizationSectionAction;
            this.switchOrganization = switchOrganization;
            this.faqAction = faqAction;
            this.sendfeedbackAction = sendfeedbackAction;
            this.sendAdminLogAction = sendAdminLogAction;
            this.aboutUsAction = aboutUsAction;
            this.termOfUseAction = termOfUseAction;
            this.toolsAndFeedbackAction = toolsAndFeedbackAction;
            this.alertPublishingAction = alertPublishingAction;
            this.openScenarioListAction = openScenarioListAction;
            this.openPairedDeviceAction = openPairedDeviceAction;
            this.logoutAction = logoutAction;
            this.openMyProfileAction = openMyProfileAction;
            this.openSubscriptionsAction = openSubscriptionsAction;
            BuildMenus();
        }

        /// <summary>
        /// Rebuilds the whole menu from current state and replaces Menus, so entries from an
        /// earlier build are dropped. List order follows the order of the Add calls, with the
        /// organization entry always first.
        /// </summary>
        void BuildMenus()
        {
            List<MenuEntry> myOrgMenus = new List<MenuEntry>();
            myOrgMenus.Add(new OrganizationMenuEntry(this.organizationAction));

            // Alert publishing needs publishing enabled on the primary organization and an
            // operator user.
            if (OrganizationConnection.Instance.PrimaryOrganization.IsPublishingEnabled && OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator)
            {
                myOrgMenus.Add(new MenuEntry(strings.alert_publishing, this.alertPublishingAction, accessibility.menu_alert_publish_auto));
            }
            if (IsEmergencyEnabled() && PlatformFeaturesExtensions.EnablePersonalAlertButtonMenu())
            {
                // The lambda reads the field when tapped, while entries given the field directly,
                // such as alert publishing or about us, hold the delegate value from build time.
                myOrgMenus.Add(new MenuEntry(strings.paired_device, () => { this.openPairedDeviceAction(); }, accessibility.menu_paired_device_auto));
            }

            if (IsMyProfileEnabled)
            {
                myOrgMenus.Add(new MenuEntry(strings.my_profile, () => { this.openMyProfileAction(); }, accessibility.menu_my_profile_auto));
            }

            // Subscriptions share the My Profile condition and also need a subscriptions action
            // to be shown.
            if (IsMyProfileEnabled && this.openSubscriptionsAction != null)
            {
                myOrgMenus.Add(new MenuEntry(strings.subscriptions, () => { this.openSubscriptionsAction(); }, accessibility.menu_subscriptions_auto));
            }

            myOrgMenus.Add(new MenuEntry(strings.faqs, () => { this.faqAction(); }, accessibility.menu_faqs_auto));
            myOrgMenus.Add(new MenuEntry(strings.send_feedback, () =>
            {
                // Feedback goes to the primary organization's debug address, with an empty body
                // and no attachment path.
                this.sendfeedbackAction(OrganizationConnection.Instance.PrimaryOrganization.DebugEmailAddress, strings.send_feedback_subject, "", null);
            }, accessibility.menu_send_feedback_auto));

            myOrgMenus.Add(new MenuEntry(strings.send_admin_log, async () =>
            {
                // The log is saved to a file first so that its path can be passed as the
                // attachment. The subject adds the version and build.
                string filePath = await FileLogger.SaveLogInPath();
                this.sendAdminLogAction(OrganizationConnection.Instance.PrimaryOrganization.DebugEmailAddress, strings.admin_log_email_subject + " " + strings.version + ": " + Settings.Instance.VersionAndBuild, strings.admin_log_email_message, filePath);
            }, accessibility.menu_send_admin_log_auto));

            myOrgMenus.Add(new MenuEntry(strings.about_us, this.aboutUsAction, accessibility.menu_about_us_auto));
            // The terms address is fixed here rather than taken from the organization.
            myOrgMenus.Add(new MenuEntry(strings.terms_of_use, () => { this.termOfUseAction("http://legal.example/solution-license-agreement.html"); }, accessibility.menu_terms_of_use_auto));

            if (IsLogOutMenuEnabled)
            {
                myOrgMenus.Add(new MenuEntry(strings.menu_user_logout, () => { this.logoutAction(); }, accessibility.menu_logout));
            }

            // All entries go under one section titled with the my-organization string, and a tap
            // on the header itself runs organizationSectionAction.
            var emptySection = new MenuSection(strings.my_organization, myOrgMenus.ToArray(), organizationSectionAction);

            // After every build there is exactly one section, so GetNumOfSection returns 1.
            Menus = new MenuSection[] { emptySection };
        }

        /// <summary>
        /// Rebuilding first lets feature changes add or remove entries. The Update pass then
        /// refreshes entry content, which only OrganizationMenuEntry overrides in this code.
        /// </summary>
        public void RefreshMenus()
        {
            this.BuildMenus();
            foreach (var item in Menus)
            {
                foreach (var menu in item.Menus)
                    menu.Update();
            }
        }

        /// <summary>
        /// Authenticates for the primary organization with the given code when needed. Only the
        /// success code opens the scenario list, and any other result goes to onError; either
        /// callback may be null. Being async void, it returns to the caller before authentication
        /// completes.
        /// </summary>
        public async void PublishingButtonClick(string orgCode, Action openScenariosList, Action<Error> onError)
        {
            var authService = new UserAuthenticationService();
            var result = await authService.PerformAuthenticationIfNeededAsync(Settings.Instance.PrimaryOrganizationId,
                                                                  orgCode,
                                                                  CheckBiometricUserPrefAsync,
                                                                  CheckFallbackAuthenticationPrefAsync, true);
            if (result == Error.IWSAPIAuthenticationSuccess)
            {
                openScenariosList?.Invoke();
            }
            else
            {
                onError?.Invoke(result);
            }
        }

        private bool IsEmergencyEnabled()
        {
            // Checks that the connection exists before reading the primary organization.
            return OrganizationConnection.Instance != null && OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled;
        }

        public bool IsLogOutMenuEnabled => OrganizationConnection.Instance != null && OrganizationConnection.Instance.IsLogOutFeatureEnabled;

        /// <summary>
        /// True only when at least one configuration supports My Profile and the platform check
        /// also passes. With no connection or no configurations it gives false.
        /// </summary>
        public bool IsMyProfileEnabled
        {
            get
            {
                if (OrganizationConnection.Instance != null)
                {
                    bool masIsEnabled = false;
                    foreach (Organization org in OrganizationConnection.Configurations.Values)
                    {
                        if (org.IsMyProfileSupported)
                            masIsEnabled = true;
                    }

                    return masIsEnabled && PlatformFeaturesExtensions.IsMyProfileEnabled();
                }
                return false;
            }
        }
    }

    /// <summary>
    /// A header entry that holds its child entries. The Type set here runs after the base
    /// constructor and replaces the Simple default.
    /// </summary>
    public class MenuSection : MenuEntry
    {
        public MenuEntry[] Menus { get; set; }

        public MenuSection(string title, MenuEntry[] menus, Action action = null)
                          : base(title, action)
        {
            this.Menus = menus;
            this.Type = MenuType.SectionHeader;
        }
    }

    public class MenuEntry
    {
        public MenuType Type { get; set; }
        public Action Action { get; set; }
        public string Title { get; set; }
        public string AccessibilityString { get; set; }
        /// <summary>
        /// Does nothing by default. Subclasses override it to reread live data when RefreshMenus
        /// runs.
        /// </summary>
        public virtual void Update()
        { }
        public MenuEntry(string title, Action action, string automationid = "")
        {
            Title = title;
            Action = action;
            Type = MenuType.Simple;
            this.AccessibilityString = automationid;
        }
    }

    public class OrganizationMenuEntry : MenuEntry
    {
        public string Features { get; private set; }
        /// <summary>
        /// Read from the primary organization on each access, not stored.
        /// </summary>
        public OrganizationIcon OrganizationLogo { get { return OrganizationConnection.Instance.PrimaryOrganization.Icon; } }
        /// <summary>
        /// Rebuilds the title and the feature summary from the primary organization. The alerts
        /// string always starts the summary, and each enabled feature appends a comma and its name,
        /// so with emergencies and reports enabled it reads alerts, emergencies, reports.
        /// </summary>
        public override void Update()
        {
            Title = OrganizationConnection.Instance.PrimaryOrganization.Name;
            var FeatureStringBuilder = new System.Text.StringBuilder(strings.alerts);
            FeatureStringBuilder.Append(OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled ? ", " + strings.emergencies : "");
            FeatureStringBuilder.Append(OrganizationConnection.Instance.PrimaryOrganization.IsReportsEnabled ? ", " + strings.reports : "");
            FeatureStringBuilder.Append(OrganizationConnection.Instance.PrimaryOrganization.IsCheckInEnabled ? ", " + strings.check_in : "");
            FeatureStringBuilder.Append(OrganizationConnection.Instance.PrimaryOrganization.IsTrackMeEnabled ? ", " + strings.track_me : "");
            FeatureStringBuilder.Append(OrganizationConnection.Instance.PrimaryOrganization.IsPublishingEnabled ? ", " + strings.alert_publishing : "");
            Features = FeatureStringBuilder.ToString();
        }
        /// <summary>
        /// The base constructor gets the current name, then Type is set to Organization and Update
        /// fills Features so that it is set before any refresh.
        /// </summary>
        public OrganizationMenuEntry(Action action)
                                     : base(OrganizationConnection.Instance.PrimaryOrganization.Name, action, "")
        {
            Type = MenuType.Organization;
            Update();
        }

    }
}
