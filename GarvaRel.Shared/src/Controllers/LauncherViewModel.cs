/*
 * Chooses the first screen when the app launches or is brought back. NativeStartupOptions holds
 * flags from the platform layer. StartupOptions adds stored settings and whether a verified email
 * record exists. LauncherViewModel runs static setup in its constructor, then LaunchAsync runs
 * one-time database and paired-device initialization behind a lock. It then routes to one of four
 * places: the email-link handler, first-time registration, organization switching, or connecting
 * saved organizations and opening home. Every screen change goes through delegates supplied to the
 * constructor, and all except the email handler run through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using DSoft.Messaging;
using global::Shared.Interface;

namespace GarvaRel.Shared.Controllers
{
    public class NativeStartupOptions
    {
        private readonly bool notificationClicked;

        private readonly bool emailClicked;

        public bool NotificationClicked => notificationClicked;
        public bool EmailClicked => emailClicked;

        public NativeStartupOptions(bool notificationClicked, bool emailClicked)
        {
            this.notificationClicked = notificationClicked;
            this.emailClicked = emailClicked;
        }
    }

    public class StartupOptions
    {
        private readonly bool appStart;
        private readonly bool wasConnected;
        private readonly bool notificationClicked;
        private readonly bool emailClicked;
        private readonly bool hasVerifiedEmail;

        public bool AppStart => appStart;
        public bool WasConnected => wasConnected;
        public bool NotificationClicked => notificationClicked;
        public bool EmailClicked => emailClicked;
        public bool HasVerifiedEmail => hasVerifiedEmail;

        /// <summary>
        /// These three properties read Settings on every access rather than keeping a snapshot, so
        /// ToString shows the values at the moment it runs, not at creation time.
        /// </summary>
        public int ActiveOrganizationId => Settings.Instance.PrimaryOrganizationId;

        public List<int> ConnectedOrganizationIds => Settings.Instance.ConnectedOrganizations;

        public bool WasVerifying => Settings.Instance.EmailUnderVerification != null;

        public override string ToString() => $@"[StartupOptions: AppStart={AppStart}, WasConnected={WasConnected}, NotificationClicked={NotificationClicked}, EmailClicked={EmailClicked}, HasVerifiedEmail={HasVerifiedEmail}, WasVerifying={WasVerifying}, ActiveOrganizationId={ActiveOrganizationId}]";

        private StartupOptions(NativeStartupOptions nativeStartupOptions, bool wasConnected, bool hasVerifiedEmail)
        {
            emailClicked = nativeStartupOptions.EmailClicked;
            notificationClicked = nativeStartupOptions.NotificationClicked;
            // Reading AppStart also resets it to false. Only the first StartupOptions built after
            // AppStart was set sees true.
            appStart = LauncherViewModel.AppStart;
            this.wasConnected = wasConnected;
            this.hasVerifiedEmail = hasVerifiedEmail;
        }

        public static async Task<StartupOptions> CreateAsync(NativeStartupOptions nativeStartupOptions)
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            bool hasVerifiedEmail = false;
            // A verified email counts if any VerifiedEmail row has a non-null SignedAccessKey or a
            // non-null Hash.
            if (await dao.Find<VerifiedEmail>(ue => ue.SignedAccessKey != null || ue.Hash != null) != null)
                hasVerifiedEmail = true;

            // Any saved connected organization id means the user was connected before. An empty
            // list sends StartApp to organization switching.
            bool wasConnected = Settings.Instance.ConnectedOrganizations.Count != 0;
 
            return new StartupOptions(nativeStartupOptions, wasConnected, hasVerifiedEmail);
        }
    }


    public class LauncherViewModel : ViewModel.ViewModel
    {
        private static bool isInitialized = false;
        private static readonly object initLock = new object();

        private static bool appStart;
        /// <summary>
        /// Read-and-clear flag: after AppStart = true, the first read returns true and every later
        /// read returns false until it is set again.
        /// </summary>
        public static bool AppStart
        {
            get
            {
                var result = appStart;
                appStart = false;
                return result;
            }

            set
            {
                appStart = value;
            }
        }

        private readonly Action openFirstTimeRegistration;
        private readonly Action<string> onConnectingToOrganization;
        private readonly Action openHome;
        private readonly Action openSwitchOrganization;
        private readonly Action onEmailClicked;
        private readonly NativeStartupOptions nativeStartupOptions;
        /// <summary>
        /// Splash wait used for a normal start; launches from a notification or an email wait 100
        /// ms instead.
        /// </summary>
        private readonly TimeSpan SplashInterval = TimeSpan.FromMilliseconds(500);

        public string ActiveOrganizationName { get; private set; }

        public OrganizationIcon Icon { get; private set; }

        public LauncherViewModel(
            Action openFirstTimeRegistration,
            Action<string> onConnectingToOrganization,
            Action openHome,
            Action openSwitchOrganization,
            Action onEmailClicked,
            NativeStartupOptions nativeStartupOptions)
        {
            this.onEmailClicked = onEmailClicked;
            this.openFirstTimeRegistration = openFirstTimeRegistration;
            this.onConnectingToOrganization = onConnectingToOrganization;
            this.openHome = openHome;
            this.nativeStartupOptions = nativeStartupOptions;
            this.openSwitchOrganization = openSwitchOrganization;

            // Not async because we need it to execute immediately
            InternalInit();
        }

        /// <summary>
        /// Runs on every construction and is not guarded by isInitialized. The message bus is
        /// cleared and Errors and CertificateHandler are set up again each time a LauncherViewModel
        /// is created.
        /// </summary>
        private static void InternalInit()
        {
            MessageBus.Default.Clear($"init message bus");
            Errors.Init();
            CertificateHandler.Init();
        }

        public static bool IsInitialized
        {
            get { lock (initLock) { return isInitialized; } }
        }

        /// <summary>
        /// The flag is set inside the lock before the database and paired-device work begins. A
        /// concurrent second call therefore returns without waiting for that work, and a failure in
        /// it leaves the flag true, so initialization is not retried.
        /// </summary>
        private async Task InitAsync()
        {
            Logger.Verbose("LauncherViewModel - Preparing to initialize");
            lock (initLock)
            {
                if (isInitialized)
                {
                    Logger.Verbose("LauncherViewModel - already initialized, will not initialize again");
                    return;
                }
                isInitialized = true;
            }
           
            Logger.Verbose("LauncherViewModel - Initializing");

            var dbInit = new Db.DbInit();
            await dbInit.InitAsync();

            await PairedDeviceViewModel.Instance.InitAsync();
        }

        /// <summary>
        /// If a connection already exists, no organizations are connected again; the method goes
        /// straight to the crash report and home. Otherwise the primary organization is connected
        /// first and then the others. Exceptions propagate to StartApp.
        /// </summary>
        private async Task ConnectAndOpenHomeAsync(StartupOptions startupOptions)
        {
            if (!OrganizationConnection.IsConnected)
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                var ids = startupOptions.ConnectedOrganizationIds;
                if (ids != null && ids.Count != 0)
                {
                    bool alreadyUpgrade = Settings.Instance.UpgradeToNewRegistrationFlow;

                    // Connect to active organization first
                    if (Settings.Instance.PrimaryOrganizationId != 0)
                    {
                        var organization = await dao.Find<Organization>(Settings.Instance.PrimaryOrganizationId);
                        if (organization != null)
                        {
                            ActiveOrganizationName = organization.Name;
                            Icon = organization.Icon;
                            // Name and Icon are set before the UI callback so the connecting
                            // screen can show them. The callback receives the icon's full file
                            // name, or null when there is no icon.
                            RunOnUiThread(()=> onConnectingToOrganization?.Invoke(Icon?.FullFileName));

                            // On version before, if a user is with active org with no internet connection,
                            // Return to home page directly instead of going to registration page
                            // User won't be able to switch to other organizations to register
                            // Only a problem when if a user is with no connection with multiple organizations
                            if (!alreadyUpgrade && organization.RemotePssUrl == null)
                            {
                                RunOnUiThread(openFirstTimeRegistration);
                                return;
                            }

                            // Connect org after migration, or migration happened just now but org has registered (since both registration flow use the same db one)
                            if (alreadyUpgrade || !alreadyUpgrade && organization.RemotePssUrl != null)
                                await OrganizationConnection.ConnectAsync(organization);
                        }
                    }

                    // Connect to other organizations
                    foreach (var id in ids)
                    {
                        // The primary organization was handled above, so it is skipped here.
                        if (Settings.Instance.PrimaryOrganizationId == id)
                            continue;

                        var organization = await dao.Find<Organization>(id);
                        if (alreadyUpgrade || !alreadyUpgrade && organization.RemotePssUrl != null)
                            await OrganizationConnection.ConnectAsync(organization);
                    }
                }
            }
            
            // SendCrashReport is async void and is not awaited, so home opens without waiting for
            // the upload.
            SendCrashReport();
            RunOnUiThread(openHome);
        }

        /// <summary>
        /// A user with no saved connections goes to organization switching. Connection errors are
        /// passed to ErrorHandler, and the user is also sent to switching rather than to home.
        /// </summary>
        private async Task StartApp(StartupOptions startupOptions)
        {
            if (!startupOptions.WasConnected)
            {
                RunOnUiThread(openSwitchOrganization);
                return;
            }

            try
            {
                await ConnectAndOpenHomeAsync(startupOptions);
            }
            catch (Exception e)
            {
                await ErrorHandler.HandleAsync(e);
                RunOnUiThread(openSwitchOrganization);
            }
        }

        /// <summary>
        /// The stored report is cleared only after the upload call returns. If the upload fails,
        /// the report is kept and sent on a later launch. A missing PrimaryOrganization throws
        /// inside the try block, and the error is only logged. Any platform other than "Android" is
        /// labelled "IOSCrash".
        /// </summary>
        private async void SendCrashReport()
        {
            try
            {
                //Read crash report
                var content = Settings.Instance.CrashReport;
                if (!string.IsNullOrEmpty(content))
                {
                    var systemService = new SystemService(new AuthorizedPssServer(OrganizationConnection.Instance.PrimaryOrganization.RemotePssUrl, OrganizationConnection.Instance.PrimaryOrganization.User, OrganizationConnection.Instance.PrimaryOrganization.Id));
                    //Send crash report
                    if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("Android"))
                    {
                        await systemService.SendCrashReport("AndroidCrash", content);
                    }
                    else
                    {
                        await systemService.SendCrashReport("IOSCrash", content);
                    }
                    Settings.Instance.ClearCrashReport();
                }
            }
            catch (Exception e)
            {
                Logger.Error($"======>   Crash report did not sent because of {e.Message}, Will try to resent next loading");
            }
        }

        public async Task LaunchAsync()
        { 
            // Logs the start message only before the first initialization in this process.
            if (!IsInitialized)
                Logger.Info("Application started ");

            await InitAsync();

            StartupOptions startupOptions = await StartupOptions.CreateAsync( nativeStartupOptions);
            Logger.Info("Application activated: " + startupOptions?.ToString());

            // User clicked on an email verification link (Android only for now)
            if (startupOptions.EmailClicked && !startupOptions.AppStart)
            {
                onEmailClicked.Invoke();
                return;
            }

            if (!IsInitialized)
                await Task.Delay(startupOptions.NotificationClicked || startupOptions.EmailClicked ? TimeSpan.FromMilliseconds(100) : SplashInterval);

            try
            {
                // Without a verified email the user is sent to registration, even if organizations
                // are saved.
                if (!startupOptions.HasVerifiedEmail)
                {
                    RunOnUiThread(openFirstTimeRegistration);
                    return;
                }

                await StartApp(startupOptions);
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
                // The exception is reported through ErrorHandler and then rethrown to the caller
                // of LaunchAsync.
                throw e;
            }
        }
    }
}
