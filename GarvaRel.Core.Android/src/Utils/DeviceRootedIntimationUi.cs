/*
 * Handles a device found to be rooted: it asks JailbreakDetectionViewModel for the check, then
 * wipes the app's local state and shows the security dialog. The dialog's user action callback,
 * passed to the view model at construction, finishes the activity stack and exits the process.
 * Cleanup runs in a fixed order: cancel alert notifications, stop tracking and device services,
 * remove app shortcuts, disconnect organizations, delete database data, then delete files under
 * the app's data directory. ChangeConfigurationManager.IsDialogShowingForSecurity is set before
 * cleanup and is reset only if cleanup throws.
 */
using Android.App;
using System;
using System.IO;
using System.Threading.Tasks;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.JailbreakDetection;
using GarvaRel.Source.Utils;
using GarvaRel.Core.Android.Source.FCM;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class DeviceRootedIntimationUi : IJailbreakIntimationUi, IView
    {
        private readonly JailbreakDetectionViewModel viewModel;
        public object ContextObject
        {
            get { return DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity; }
        }

        public DeviceRootedIntimationUi()
        {
            viewModel = new JailbreakDetectionViewModel(UserPerformedAction);
            this.Register(viewModel);
        }
       
        /// <summary>
        /// The null-conditional makes this a no-op when no activity is current, unlike the other
        /// adapters in this folder.
        /// </summary>
        public void RunOnUiThread(System.Action action)
        {
            ((Activity)ContextObject)?.RunOnUiThread(action);
        }

        public async Task<bool> IsDeviceJailbroken()
        {
            return await viewModel.IsDeviceJailbroken();
        }

        public async Task ShowSecurityDialogAsync()
        {
            try
            {
                ChangeConfigurationManager.Instance.IsDialogShowingForSecurity = true;
                // The busy indicator is disposed when cleanup finishes or throws, so it never
                // stays over the security dialog.
                using (viewModel.CreateBusyIndicator("Please wait...", null))
                {
                    await CleanupResources();
                }
            }
            catch(Exception ex)
            {
                ChangeConfigurationManager.Instance.IsDialogShowingForSecurity = false;
                Logger.Error("Exception during cleaning up the resources. " + ex.Message);
            }
            // Outside the try, so the security dialog is shown whether or not cleanup succeeded.
            await viewModel.ShowSecurityDialogAsync();
        }

        private void UserPerformedAction()
        {
            TerminateApplication();
        }

        private async Task CleanupResources()
        {
            Logger.Info("CleanupResources before showing Security Compromised dialog");
            PushAlertManager.CancelAllAlertNotifications(Application.Context);
            StopForegroundServices();
            AndroidAppShortcutsHelper.Instance.RemoveAppShortcuts();
            // Organizations are disconnected and database rows deleted before ClearApplicationData
            // removes the files those steps may still use.
            await viewModel.DisconnectAllOrganizationsAsync();
            await viewModel.DeleteDataFromDatabaseAsync();
            ClearApplicationData();
        }

        private void StopForegroundServices()
        {
            Logger.Info("StopForegroundServices before showing Security Compromised dialog");
            // Returning early when not connected also skips stopping the BLE and key-mapping
            // services.
            if (!OrganizationConnection.IsConnected)
            {
                return;
            }
            if (LocationTrackingViewModel.Instance.IsLocationTrackingRunning || OrganizationConnection.Instance.IsTracking)
            {
                new GeolocatorWrapper().StopLocationService();
            }
            PairedDeviceViewModel.Instance.StopBLEService();
            ChangeConfigurationManager.Instance.StopKeyMappingService();
        }

        public void ClearApplicationData()
        {
            Logger.Info("ClearApplicationData before showing Security Compromised dialog");
            // The parent of the cache directory is the app's data directory, so every entry in it
            // except one is deleted.
            var cacheDirectory = new Java.IO.File(Application.Context.CacheDir.Parent);
            if (cacheDirectory.Exists())
            {
                foreach (string leftFiles in cacheDirectory.List())
                {
                    // The "lib" entry is kept; every other file or folder is removed recursively.
                    if (!leftFiles.Equals("lib"))
                    {
                        DeleteDir(new Java.IO.File(cacheDirectory, leftFiles));
                        Logger.Info("**************** File /data/data/com.garvarel.panic/" + leftFiles + " DELETED *******************");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes depth-first: each child is removed before its directory, and the first failed
        /// deletion stops the walk and returns false. Example: a folder holding one file deletes
        /// the file, then the folder. Null or a path that is neither file nor directory returns
        /// false.
        /// </summary>
        public static bool DeleteDir(Java.IO.File dir)
        {
            if (dir != null && dir.IsDirectory)
            {
                String[] children = dir.List();
                for (int i = 0; i < children.Length; i++)
                {
                    if (!DeleteDir(new Java.IO.File(dir, children[i])))
                    {
                        return false;
                    }
                }
                return dir.Delete();
            }
            else if (dir != null && dir.IsFile)
            {
                return dir.Delete();
            }
            return false;
        }

        private void TerminateApplication()
        {
            // FinishAffinity closes the current activity and those beneath it in its task before
            // the process exits with status 0.
            DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity.FinishAffinity();
            Java.Lang.JavaSystem.Exit(0);
        }
    }
}
