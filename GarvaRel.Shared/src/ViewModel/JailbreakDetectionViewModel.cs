/*
 * Handles a compromised device. IsDeviceJailbroken runs the platform detector off the calling
 * thread and caches the result in Settings, and ShowSecurityDialogAsync shows the warning while
 * that flag is set. The disconnect and delete methods let a caller drop connected organizations
 * and the local database. The shared IsDialogShowingForSecurity flag marks the warning as open:
 * the base ViewModel skips error dialogs while it is true, and HandleJailbreakDetection clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.JailbreakDetection;
using GarvaRel.Shared.Utils;
using Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class JailbreakDetectionViewModel : ViewModel
    {

        /// <summary>
        /// Run after the warning is handled; may be null.
        /// </summary>
        private readonly Action UserPerformedAction;
        public JailbreakDetectionViewModel(Action userPerformedAction) : base()
        {
            this.UserPerformedAction = userPerformedAction;
        }


        public async Task ShowSecurityDialogAsync()
        {
            // Also runs when the flag is already set, so a warning still marked as showing is
            // shown again.
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity || Settings.Instance.IsDeviceJailbroken)
            {
                try
                {
                    ChangeConfigurationManager.Instance.IsDialogShowingForSecurity = true;
                    await this.ShowDialogAsync(Res.strings.os_security_compromised_title, ResourceManager.os_security_compromised_message, new string[] { Res.strings.OK }, HandleJailbreakDetection);
                    // Runs after the awaited dialog returns, clearing the flag and invoking the
                    // callback; it is also handed to the dialog as its close action.
                    HandleJailbreakDetection();
                }
                catch (Exception exc)
                {
                    // On failure the flag is reset so later error dialogs are not suppressed.
                    ChangeConfigurationManager.Instance.IsDialogShowingForSecurity = false;
                    Logger.Error("Error in showing Device Rooted dialog " + exc.Message);
                }
            }
        }

        public void HandleJailbreakDetection()
        {
            ChangeConfigurationManager.Instance.IsDialogShowingForSecurity = false;
            this.UserPerformedAction?.Invoke();
        }

        /// <summary>
        /// Checks if device is rooted (jailbroken)
        /// </summary>
        public async Task<bool> IsDeviceJailbroken()
        {
            IJailbreakDetection jailbreakDetection = DiContainer.Default.Resolve<IJailbreakDetection>();
            // Detection runs on the thread pool. The result is stored in Settings before it is
            // returned, and ShowSecurityDialogAsync later reads it there.
            return await Task.Run(async () =>
            {
                Settings.Instance.IsDeviceJailbroken = jailbreakDetection.IsDeviceJailbroken();
                Logger.Info("Device is jailbroken? " + (Settings.Instance.IsDeviceJailbroken ? "Yes" : "No"));
                return Settings.Instance.IsDeviceJailbroken;
            });
        }
        /// <summary>
        /// Disconnect All Organization
        /// </summary>
        public async Task DisconnectAllOrganizationsAsync()
        {
            if (!OrganizationConnection.IsConnected)
            {
                return;
            }

            if (OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.Count > 0)
            {
                // Copies the keys first so the loop walks a snapshot rather than the live
                // dictionary while disconnects run; a failed disconnect is logged and the rest
                // still proceed.
                List<int> keys = new List<int>();
                foreach (int key in OrganizationConnection.Configurations.Keys)
                    keys.Add(key);

                foreach (int orgId in keys)
                {
                    try
                    {
                        await OrganizationConnection.DisconnectAsync(orgId);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error($"Error occured during disconnecting the organization: {orgId}, Error: {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// Delete all data from the database
        /// </summary>
        public async Task DeleteDataFromDatabaseAsync()
        {
            var db = new DbInit();
            // Without a database file there is nothing to clear.
            if (!System.IO.File.Exists(db.DatabaseFilePath))
            {
                return;
            }
            await DiContainer.Default.Resolve<IDao>().DeleteAllTables();
        }
    }
}
