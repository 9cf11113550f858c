/*
 * Sets up crash reporting and event tracking with Microsoft App Center on Android.
 * InitializeCrashHandlers routes three sources of unhandled exceptions to Logger.Crash. It then
 * starts App Center only when the app manifest carries a real App Center id. SendAnalyticsEvent
 * tracks a named event and logs any failure instead of throwing it.
 */
using System;
using System.Text;
using Android.App;
using Android.Runtime;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class AppCenterAnalyticsDroid : IAppCenter
    {
        public AppCenterAnalyticsDroid()
        {
        }

        public void InitializeCrashHandlers()
        {
            // Xamarin.Android raises this for exceptions reaching the Java side; setting Handled
            // to true tells the runtime the exception has been dealt with.
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
            {
                LogException(args.Exception);
                args.Handled = true;
            };

            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                // ExceptionObject is only cast, so an object that is not an Exception reaches
                // Logger.Crash as null.
                LogException(args.ExceptionObject as Exception);
            };

            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (sender, args) =>
            {
                // Catches exceptions from faulted tasks that were never awaited or observed.
                LogException(args.Exception);
            };

            Initialize(GetAppCenterId, IntegrateAppCenter);
        }

        void LogException(Exception exception)
        {
            Logger.Crash(exception);
        }

        public void SendAnalyticsEvent(string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                Logger.Warn("AppCenterId Event not set. Skipping User Metrics");
                return;
            }

            try
            {
                Analytics.TrackEvent(eventName);
                Logger.Verbose("Tracking User Event : " + eventName);
            }
            catch (Exception _ex)
            {
                Logger.Warn("No User Metrics events will be collected." + _ex);
            }
        }

        private string AppCenterId { get; set; }

        /// <summary>
        /// Takes the id source and the start action as delegates. An id that is null, empty or the
        /// literal placeholder stops here with a warning, and AppCenter.Start is not called.
        /// </summary>
        private void Initialize(Func<string> getAppCenterId,
            Action<string> initializeAppCenter)
        {
            AppCenterId = getAppCenterId();

            if (IsEmptyOrPlaceholder(AppCenterId))
            {
                Logger.Warn("AppCenterId not set. Skipping AppCenter initialization");
                return;
            }

            initializeAppCenter(AppCenterId);
        }

        // If the token doesn't replaced by EAS token delivery, it will be: {APP-CENTER-ID}
        private bool IsEmptyOrPlaceholder(string appCenterId) =>
            string.IsNullOrEmpty(appCenterId) || appCenterId == "{APP-CENTER-ID}";

        private void IntegrateAppCenter(string appCenterId)
        {
            // Starts both the Analytics and Crashes services with the one id.
            AppCenter.Start(appCenterId, typeof(Analytics), typeof(Crashes));
        }

        private string GetAppCenterId()
        {
            var ai = Application.Context.PackageManager.GetApplicationInfo(Application.Context.PackageName,
                global::Android.Content.PM.PackageInfoFlags.MetaData);
            // MetaData is null when the manifest has no meta-data entries, and GetString gives
            // null for a missing key; either way Initialize receives null and skips startup.
            return ai.MetaData?.GetString("AHAppCenterId");
        }
    }
}
