/*
 * Runs configuration-driven prompts and actions one at a time from a shared first-in, first-out
 * queue of ReadChangeInConfigurationSetting commands, each tagged by a RequestType string. The
 * Create* methods queue commands for jailbreak checks, location prompts, user authentication and
 * key mapping, then start processing through ExecuteNextOperation, in most cases only while
 * currentAppState is Foreground. ExecuteNextOperation claims executionProcessInprogress and runs
 * ExecuteProcess, which takes the head command and dispatches it to a Check* or Handle* method.
 * Each handler clears the flag in its finally block and calls ExecuteNextOperation again, so the
 * queue drains as a chain until it is empty or a path ends the chain. currentAppState and
 * IsDialogShowingForSecurity are set from outside and decide what gets queued and whether the
 * chain runs.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using GarvaRel.Shared.JailbreakDetection;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Source.Utils;
using Shared.Interface;
using Shared.Utils;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Used as a process-wide singleton through Instance; the Create* methods start processing on
    /// Instance rather than on the object they were called on.
    /// </summary>
    public sealed class ChangeConfigurationManager
    {
        /// <summary>
        /// Pending commands in arrival order; only ExecuteProcess and SkipProcess remove items, and
        /// both look only at the head.
        /// </summary>
        private ConcurrentQueue<ReadChangeInConfigurationSetting> cQueue;

        private static ChangeConfigurationManager _instance = null;
        /// <summary>
        /// Guards both the lazy creation in Instance and the check-and-set of
        /// executionProcessInprogress in ExecuteNextOperation.
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// This flag is the only guard against two items running at once. ExecuteNextOperation
        /// checks and sets it under padlock, so only one call can start ExecuteProcess.
        /// </summary>
        public bool executionProcessInprogress = false;

        /// <summary>
        /// Set from outside; while it is true, CreateQueueOperationForXCoverKeyMapping queues
        /// nothing and starts nothing.
        /// </summary>
        public bool IsDialogShowingForSecurity
        {
            get;
            set;
        } = false;

        /// <summary>
        /// Set from outside as the app changes state. It starts as Kill, so until it becomes
        /// Foreground most Create* methods only queue items and leave execution to a later
        /// ExecuteNextOperation call.
        /// </summary>
        public AppState currentAppState = AppState.Kill;
        private Organization organization;
        /// <summary>
        /// Completion source of the failure item being handled, taken from authStatusTasks by
        /// CheckUserAuthenticationFailedAsync.
        /// </summary>
        private TaskCompletionSource<bool> authStatusTask;
        /// <summary>
        /// One pending completion source per queued smartcardauthfailed item, kept in the same
        /// order as those items.
        /// </summary>
        private readonly ConcurrentQueue<TaskCompletionSource<bool>> authStatusTasks = new ConcurrentQueue<TaskCompletionSource<bool>>();

        public ChangeConfigurationManager()
        {
            Logger.Verbose("####### ChangeConfigurationManager Construct() #######");
            cQueue = new ConcurrentQueue<ReadChangeInConfigurationSetting>();
        }

        /// <summary>
        /// Only logs. The object held in _instance stays reachable through the static field, so
        /// this runs only for instances made through the public constructor.
        /// </summary>
        ~ChangeConfigurationManager()
        {
            Logger.Verbose("####### ChangeConfigurationManager Destruct() #######");
        }

        public static ChangeConfigurationManager Instance
        {
            get
            {
                lock (padlock)
                {
                    // Checked inside the lock, so concurrent first calls create only one instance.
                    if (_instance == null)
                    {
                        _instance = new ChangeConfigurationManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Creates queue operation for jailbreak detection
        /// </summary>
        public void CreateQueueOperationForJailbreakDetection()
        {
            // Without an organization connection nothing is queued and nothing is started.
            if (OrganizationConnection.Instance == null)
            {
                return;
            }

            // The item is queued only when the VPS flag allows it, but execution is still started
            // in the foreground so that anything already waiting gets drained.
            if (PlatformFeaturesExtensions.IsJailbreakEnabledForVPS())
            {
                var jailbreakCmd = new ReadChangeInConfigurationSetting();
                jailbreakCmd.RequestType = "jailbreakprotection";
                QueueOperation(jailbreakCmd);
            }

            if (currentAppState == AppState.Foreground)
            {
                Instance.ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Creates queue operation
        /// </summary>
        /// <param name="organization"></param>
        public void CreateQueueOperation(Organization organization)
        {
            if (OrganizationConnection.Instance == null)
            {
                return;
            }

            // Also carried on the command; ExecuteProcess restores this field from the command
            // before CheckSendLocationWithResponseAsync runs.
            this.organization = organization;

            // Start : Send Location with response setting
            var locationCmd = new ReadChangeInConfigurationSetting();
            locationCmd.RequestType = "sendlocationwithresponse";
            locationCmd.Organization = organization;
            // Queued before the authentication item, so the location-response dialog is handled
            // before the authentication dialog for the same organization.
            QueueOperation(locationCmd);
            // End : Send Location with response setting

            var authCmd = new ReadChangeInConfigurationSetting()
            {
              Organization = organization,
              RequestType = "userauthentication"
            };
            QueueOperation(authCmd);
            
            if (currentAppState == AppState.Foreground)
            {
                Instance.ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Creates queue operation for location tracking
        /// </summary>
        public void CreateQueueOperationForLocationTracking()
        {
            Logger.Info("*****LocationTracking: Create Queue Operation For Location Tracking ");
            // Set when the queue must run even though the app is not in the foreground.
            var executeInBG = false;
            if (OrganizationConnection.Instance == null)
            {
                return;
            }

            // if location tracking is not enabled for VPS
            if (!LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS)
            {
                // if app is in background then run silentping to enable isPingAll permission
                if (currentAppState == AppState.Background || currentAppState == AppState.Kill)
                {
                    // Example: with VPS tracking off and state Background, one plain silentping is
                    // queued and execution is forced. With VPS tracking off and state Foreground,
                    // this block is skipped and the platform item below is queued instead.
                    Logger.Info("*****LocationTracking: App is in BG or location tracking is not enable.");
                    var silentPingCmd = new ReadChangeInConfigurationSetting();
                    silentPingCmd.RequestType = "silentping";
                    QueueOperation(silentPingCmd);

                    // In case app is in background and location tracking is not enabled then we need to execute next operation mandatorily
                    // since we don't know when the app will get focus and cannot wait for app in foregournd case
                    executeInBG = true;
                }
            }

            // if location tracking is enabled for VPS or app is in foreground
            if (LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS || currentAppState == AppState.Foreground)
            {
                // Reached when VPS tracking is on in any state, or when the app is in the
                // foreground. With VPS tracking off in the background, only the silentping above
                // is queued.
                Logger.Info("*****LocationTracking: App is in FG or location tracking is enable.");
                var environment = DiContainer.Default.Resolve<IEnvironment>();
                if (environment.PlatformName().Equals("Android"))
                {
                    // Android Location Permission Task
                    var silentPingPermissionCmd = new ReadChangeInConfigurationSetting("silentping", 2);
                    // The number passed to the silentping constructor differs by platform, 2 on
                    // Android and 1 on iOS.
                    QueueOperation(silentPingPermissionCmd);

                    // check for opening settings in BG, as we need to execute next operation mandatorily for settings to be opened
                    if (LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS && LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced && (currentAppState == AppState.Background || currentAppState == AppState.Kill))
                    {
                        // Only on Android, with tracking enabled and admin enforced, is a
                        // background run forced. If enforcement is off, or on iOS, the queued item
                        // waits for a foreground call.
                        executeInBG = true;
                    }
                }
                else
                {
                    // iOS Location Permission Task
                    var silentPingPermissionCmd = new ReadChangeInConfigurationSetting("silentping", 1);
                    QueueOperation(silentPingPermissionCmd);
                }
            }

            // we need to execute next operation mandatorily for some scenarios since we don't know when the app will get focus OR we don't want to wait for app in foregournd case
            if (executeInBG || currentAppState == AppState.Foreground)
            {
                // Example: VPS tracking on, not enforced, Android, state Background; the item is
                // queued but nothing is started.
                Instance.ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Creates queue operation when user authentication fails.
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public Task<bool> CreateQueueOperationForUserAuthFailure(int orgId)
        {
            // Each call gets its own completion source, queued in the same order as its failure
            // item, so each result goes to the matching task.
            var authStatus = new TaskCompletionSource<bool>();
            authStatusTasks.Enqueue(authStatus);
            var operation = new ReadChangeInConfigurationSetting()
            {
                OrganizationId = orgId,
                RequestType = "smartcardauthfailed"
            };
            QueueOperation(operation);
            if (currentAppState == AppState.Foreground)
            {
                Instance.ExecuteNextOperation();
            }
            // The returned task completes when CheckUserAuthenticationFailedAsync handles the
            // matching item. It is true only when the dialog result is 0 and the organization has
            // fallback authentication.
            return authStatus.Task;
        }

        /// <summary>
        /// Creates queue operation for XCover 5 device
        /// </summary>
        public void CreateQueueOperationForXCoverKeyMapping()
        {
            // On iOS no key mapping item is queued and no execution is started.
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS"))
            {
                return;
            }
            bool shouldExecuteNextOperation = false;

            IDeviceUtils deviceUtils = DiContainer.Default.Resolve<IDeviceUtils>();
            // Needs a connected organization and no security dialog on screen; otherwise the only
            // result is a log line.
            if (OrganizationConnection.Instance != null && !IsDialogShowingForSecurity)
            {
                // The IsXCover5Device branch looks only at check-in, and the IsXCoverProDevice
                // branch at check-in or emergency. Either branch queues exactly one start item or
                // one stop item.
                if (deviceUtils.IsXCover5Device)
                {
                    if (OrganizationConnection.Instance.PrimaryOrganization.IsCheckInEnabled)
                    {
                        Logger.Info($"XCoverKeyMapping :: Checkin/checkout is enable for XCover5. Start Foreground Service, if not already started.");
                        ConfirgurationForStartKeyMapping();
                    }
                    else
                    {
                        Logger.Info($"XCoverKeyMapping :: Checkin/checkout is disable for XCover5. Stop Foreground Service, if started.");
                        ConfirgurationForStopKeyMapping();
                    }
                    shouldExecuteNextOperation = true;
                }
                else if (deviceUtils.IsXCoverProDevice)
                {
                    if (OrganizationConnection.Instance.PrimaryOrganization.IsCheckInEnabled ||
                        OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled)
                    {
                        Logger.Info($"XCoverKeyMapping :: Checkin/checkout or emergency is enable for XCover Pro. Start Foreground Service, if not already started.");
                        ConfirgurationForStartKeyMapping();
                    }
                    else
                    {
                        Logger.Info($"XCoverKeyMapping :: Checkin/checkout or emergency is disable for XCover Pro. Stop Foreground Service, if started.");
                        ConfirgurationForStopKeyMapping();
                    }
                    shouldExecuteNextOperation = true;
                }
                else
                {
                    // Other devices queue nothing, so shouldExecuteNextOperation stays false.
                    Logger.Info($"XCoverKeyMapping :: functionality is ONLY available for Samsung XCover5 and Samsung XCover Pro devices");
                }
            }
            else
            {
                Logger.Info("XCoverKeyMapping :: Organization is not connected or device security is compromised.");
            }

            // Execution starts only when an item was queued here and the app is in the foreground.
            if (shouldExecuteNextOperation && currentAppState == AppState.Foreground)
            {
                Instance.ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Configurations for starting key mapping service
        /// </summary>
        private void ConfirgurationForStartKeyMapping()
        {
            Logger.Verbose("XCoverKeyMapping :: ConfirgurationForStartKeyMapping");
            var configuration = new ReadChangeInConfigurationSetting();
            configuration.RequestType = "starthardwarekeymapping";
            QueueOperation(configuration);
         }

        /// <summary>
        /// Configurations for stopping key mapping service
        /// </summary>
        private void ConfirgurationForStopKeyMapping()
        {
            Logger.Verbose("XCoverKeyMapping :: ConfirgurationForStopKeyMapping");
            var configuration = new ReadChangeInConfigurationSetting();
            configuration.RequestType = "stophardwarekeymapping";
            QueueOperation(configuration);
        }

        /// <summary>
        /// Only appends to the tail; callers start processing separately through
        /// ExecuteNextOperation.
        /// </summary>
        public void QueueOperation(ReadChangeInConfigurationSetting readChangeInConfigurationSetting)
        {
            cQueue.Enqueue(readChangeInConfigurationSetting);
        }

        /// <summary>
        /// Drops the head item only when it is a silentping whose RetryCount has reached 0. Any
        /// other head, including a silentping with retries left, stays. It neither touches
        /// executionProcessInprogress nor starts the next item.
        /// </summary>
        private void SkipProcess()
        {
            if (!cQueue.IsEmpty)
            {
                Logger.Verbose("####### ChangeConfigurationManager SkipProcess() #######");
                cQueue.TryPeek(out var cmd);
                if (cmd.RequestType == "silentping" && cmd.RetryCount == 0)
                {
                    cQueue.TryDequeue(out cmd);
                }
            }
            else
            {
                Logger.Verbose("####### ChangeConfigurationManager SkipProcess() QUEUE EMPTY #######");

            }
        }

        /// <summary>
        /// Entered only after ExecuteNextOperation has set executionProcessInprogress. It removes
        /// or holds the head item, then awaits that item's handler. The handlers reset the flag and
        /// chain onward, while the null, empty-queue, unknown-type and exception paths reset the
        /// flag here and end the chain.
        /// </summary>
        private async void ExecuteProcess()
        {
            try
            {
                if (cQueue != null && !cQueue.IsEmpty)
                {
                    // Peek rather than dequeue, so a silentping can stay at the head for another
                    // attempt.
                    cQueue.TryPeek(out var cmd);
                    if (cmd == null)
                    {
                        Logger.Verbose("####### ChangeConfigurationManager ExecuteProcess() CMD IS NULL #######");
                        executionProcessInprogress = false;
                        return;
                    }
                    var shouldRetry = false;

                    // decrement retry count for only silentping with geolocatorConnected and location permissions available, otherwise dequeue
                    if (cmd.RequestType == "silentping" && cmd.RetryCount >= 1)
                    {
                        // Example: a silentping at RetryCount 2 with location unavailable drops to
                        // 1 and stays at the head. The next run drops it to 0. The run after that
                        // sees 0, takes the else branch and dequeues it. If location becomes
                        // available while the count is at least 1, the item is dequeued at once.
                        var geolocator = new GeolocatorWrapper();

                        if (geolocator.IsGeolocationEnabled && 
                            await geolocator.IsAppLevelLocationPermissionEnabledAsync)
                        {
                            cQueue.TryDequeue(out cmd);
                        }
                        else
                        {
                            cmd.RetryCount -= 1;
                            // Tells CheckSilentPingAsync not to chain, so the held item is not
                            // retried straight away. It waits for the next external
                            // ExecuteNextOperation call.
                            shouldRetry = true;
                        }
                    }
                    else
                    {
                        cQueue.TryDequeue(out cmd);
                    }

                    Logger.Verbose($"####### ChangeConfigurationManager  Task ExecuteProcess:{cmd.RequestType.ToString()} #######{System.Threading.Thread.CurrentThread.Name}#######");

                    switch (cmd.RequestType)
                    {
                        case "jailbreakprotection":
                            await CheckJailBreakProtectionAsync();
                            break;

                        // Start : Send Location with response setting
                        case "sendlocationwithresponse":
                            // Copies the command's organization into the field that
                            // CheckSendLocationWithResponseAsync reads.
                            organization = cmd.Organization;
                            await CheckSendLocationWithResponseAsync();
                            break;
                        // End : Send Location with response setting

                        case "silentping":
                            await CheckSilentPingAsync(shouldRetry);
                            break;
                        case "userauthentication":
                            await CheckUserAuthenticationAsync(cmd.Organization);
                            break;

                        case "smartcardauthfailed":
                            await CheckUserAuthenticationFailedAsync(cmd.OrganizationId);
                            break;

                        case "starthardwarekeymapping":
                            HandleKeyMappingService(true);
                            break;
                        case "stophardwarekeymapping":
                            HandleKeyMappingService(false);
                            break;
                        default:
                            // Unknown types clear the flag without calling ExecuteNextOperation,
                            // so items behind them wait for the next external call.
                            executionProcessInprogress = false;
                            break;
                    }
                }
                else
                {
                    Logger.Verbose("####### ChangeConfigurationManager ExecuteProcess() QUEUE EMPTY #######");
                    // An empty queue ends the chain; the next Create* or external call starts it
                    // again.
                    executionProcessInprogress = false;
                }
            }
            catch(Exception ex)
            {
                // Reached for errors outside the handlers, such as in the head lookup or the
                // geolocator check. It logs the error, clears the flag and ends the chain.
                executionProcessInprogress = false;
                Logger.Error("Exception occurred in ExecuteProcess method.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Skipping next operation.
        /// </summary>
        public async void SkipNextOperation()
        {
            Logger.Info("*****ChangeConfigurationManager: SkipNextOperation");
            // Runs SkipProcess on a thread-pool thread; the caller gets control back at the await
            // without waiting for the skip to finish.
            await Task.Run(() => { SkipProcess(); });
        }

        /// <summary>
        /// Executing next Operation.
        /// </summary>
        public async void ExecuteNextOperation()
        {
            Logger.Info("*****ChangeConfigurationManager: ExecuteNextOperation");
            // Check and set happen together under the lock. Concurrent callers that lose return at
            // once, and their queued items are reached when the running handler chains.
            lock (padlock)
            {
                if (executionProcessInprogress)
                {
                    return;
                }
                executionProcessInprogress = true;
            }
            // ExecuteProcess is async void, so this Task.Run finishes once ExecuteProcess reaches
            // its first pending await, not when the item is done. Only the flag marks completion.
            await Task.Run(() => { ExecuteProcess(); });
        }

        /// <summary>
        /// Checking for the JailBreak protection.
        /// </summary>
        /// <returns></returns>
        private async Task CheckJailBreakProtectionAsync()
        {
            try
            {
                executionProcessInprogress = true;
                var handler = DiContainer.Default.Resolve<IJailbreakIntimationUi>();
                // A stored jailbroken flag shows the dialog without running the device check;
                // otherwise the handler's own check decides.
                if (Settings.Instance.IsDeviceJailbroken)
                {
                    await handler.ShowSecurityDialogAsync().ConfigureAwait(true);
                }
                else
                {
                    bool isJailbreakByUtility = await handler.IsDeviceJailbroken();
                    if (isJailbreakByUtility)
                    {
                        await handler.ShowSecurityDialogAsync().ConfigureAwait(true);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                // Cleared before chaining so the guard in ExecuteNextOperation lets the next item
                // start. The other handlers follow the same order.
                executionProcessInprogress = false;
                ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Checking for the Send Location with response
        /// </summary>
        /// <returns></returns>
        private async Task CheckSendLocationWithResponseAsync()
        {
            try
            {
                executionProcessInprogress = true;
                if (OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted)
                {
                    // Waits 45 seconds while auto-enrolment is in progress. The flag stays set for
                    // that time, so the whole queue waits too.
                    await Task.Delay(45000);
                }
                // Uses the organization field that ExecuteProcess set from the command.
                await DiContainer.Default.Resolve<ISendLocationWithResponseUi>().ShowAsync(organization).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                executionProcessInprogress = false;
                ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Checking the location tracking state for the silent ping
        /// </summary>
        /// <returns></returns>
        private async Task CheckSilentPingAsync(bool shouldRetry)
        {
            Logger.Verbose("*****LocationTracking: Check SilentPingAsync ");
            try
            {
                executionProcessInprogress = true;
                // location tracking is not enabled for VPS or app is in foreground
                if (!LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS || currentAppState == AppState.Foreground)
                {
                    // Reached when VPS tracking is off or the app is in the foreground. Example:
                    // VPS tracking on, admin enforced, state Background skips this and starts
                    // tracking in the else-if below. VPS tracking on, not enforced, state
                    // Background does nothing at all.
                    var environment = DiContainer.Default.Resolve<IEnvironment>();

                    // Android
                    if (environment.PlatformName().Equals("Android"))
                    {
                        Logger.Verbose("*****LocationTracking: Show Dialog");
                        if (await LocationTrackingViewModel.Instance.ShouldShowDialogAsync().ConfigureAwait(true))
                        {
                            await DiContainer.Default.Resolve<ILocationTrackingIntimationUi>().ShowDialogAsync().ConfigureAwait(true);
                        }
                    }
                    // iOS
                    else
                    {
                        // If admin enforced then update the tracking properties and stop location tracking without any dialog
                        if (LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
                        {
                            // On iOS an admin-enforced setting refreshes the properties and stops
                            // tracking without showing any dialog.
                            await LocationTrackingViewModel.Instance.UpdateLocationTrackingPropertiesAsync().ConfigureAwait(true);
                            await LocationTrackingViewModel.Instance.StopLocationTrackingAsync().ConfigureAwait(true);
                        }
                        else
                        {
                            Logger.Verbose("*****LocationTracking: Show Dialog");
                            if (await LocationTrackingViewModel.Instance.ShouldShowDialogAsync().ConfigureAwait(true))
                            {
                                await DiContainer.Default.Resolve<ILocationTrackingIntimationUi>().ShowDialogAsync().ConfigureAwait(true);
                            }
                        }
                    }
                }
                // Else directly start location tracking as it is admin enforced for VPS
                else if (LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS && LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
                {
                    // Properties are refreshed before tracking starts. Android starts tracking
                    // through the UI service, iOS through the view model.
                    await LocationTrackingViewModel.Instance.UpdateLocationTrackingPropertiesAsync().ConfigureAwait(true);
                    var environment = DiContainer.Default.Resolve<IEnvironment>();
                    if (environment.PlatformName().Equals("Android"))
                    {
                        await DiContainer.Default.Resolve<ILocationTrackingIntimationUi>().StartLocationTracking().ConfigureAwait(true);
                    }
                    else
                    {
                        await LocationTrackingViewModel.Instance.StartLocationTrackingAsync().ConfigureAwait(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                executionProcessInprogress = false;
                // Chains only in the foreground and never for a held retry item. Otherwise,
                // including a forced background run, the queue waits for an external
                // ExecuteNextOperation call.
                if (currentAppState == AppState.Foreground && !shouldRetry)
                {
                    ExecuteNextOperation();
                }
            }
        }

        private async Task CheckUserAuthenticationAsync(Organization organization)
        {
            try
            {
                executionProcessInprogress = true;
                await DiContainer.Default.Resolve<IUserAuthenticationIntimationUi>().ShowDialogAsync(organization).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                executionProcessInprogress = false;
                ExecuteNextOperation();
            }
        }

        private async Task CheckUserAuthenticationFailedAsync(int orgId)
        {
            try
            {
                executionProcessInprogress = true;
                // Takes the oldest pending completion source, which belongs to this item because
                // CreateQueueOperationForUserAuthFailure queued both at the same time.
                authStatusTasks.TryDequeue(out authStatusTask);
                var result = await DiContainer.Default
                    .Resolve<IUserAuthenticationIntimationUi>()
                    .ShowAuthFailureDialogAsync(orgId);
                // Example: result 0 for an organization with HasFallBackAuthentication gives true.
                // Result 0 without fallback, or any other result, gives false. TrySetResult does
                // nothing if the task has already completed.
                if (result == 0 && OrganizationConnection.Configurations[orgId].HasFallBackAuthentication)
                {
                    authStatusTask.TrySetResult(true);
                }
                else
                {
                    authStatusTask.TrySetResult(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                executionProcessInprogress = false;
                ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Handle key mapping service
        /// </summary>
        /// <param name="start"></param>
        private void HandleKeyMappingService(bool start)
        {
            try
            {
                Logger.Verbose("XCoverKeyMapping :: HandleKeyMappingService : " + start);
                // Runs synchronously, with the same flag handling and chaining as the async
                // handlers.
                executionProcessInprogress = true;
                IXCoverKeyMappingSetting handler = DiContainer.Default.Resolve<IXCoverKeyMappingSetting>();
                handler.HandleKeyMappingService(start);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                executionProcessInprogress = false;
                ExecuteNextOperation();
            }
        }

        /// <summary>
        /// Stop key mapping service
        /// </summary>
        public void StopKeyMappingService()
        {
            // Calls the service directly, outside the queue and without touching
            // executionProcessInprogress.
            DiContainer.Default.Resolve<IXCoverKeyMappingSetting>().HandleKeyMappingService(false);
        }
    }
}
