/*
 * Android Application base that sets up the app when the process starts and then tracks which
 * activity is in front. OnCreate runs in a fixed order: library init, dependency registration,
 * manifest metadata into Settings, the registered IApplicationInit, device and version settings,
 * and start logging. The order matters because each later step resolves services from
 * DiContainer.Default or reads Settings values filled by an earlier one. After setup, the instance
 * registers itself for activity lifecycle events and keeps CurrentActivity pointing at the resumed
 * activity.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using GarvaRel.Core.Android.Source.FileSystem;
using GarvaRel.Core.Android.Source.Implementation;
using GarvaRel.Core.Android.Source.Implementation.InterAppCommunication;
using GarvaRel.Core.Android.Source.Implementation.PairedDevices;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Network;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Upgrade;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Controllers;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Db.Upgrade;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.JailbreakDetection;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using Shared.Interface;
using Shared.Utils;
using System;

namespace GarvaRel.Core.Android.Source
{
    public abstract class  BaseGarvaRelNotifierApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Set in OnActivityResumed and cleared in OnActivityPaused, so it is null before the first
        /// resume and between a pause and the next resume.
        /// </summary>
        public Activity CurrentActivity { get; private set; }


        /// <summary>
        /// JNI constructor the Android runtime uses to create the managed peer; it adds nothing to
        /// the base.
        /// </summary>
        public BaseGarvaRelNotifierApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void  OnCreate()
        {
            base.OnCreate();
            Xamarin.Essentials.Platform.Init(this);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this);
            // Registration must come before the steps below, since InitApplication, InitSettings
            // and InitLogging all resolve services such as IApplicationInit and IDeviceUtils from
            // DiContainer.Default.
            RegisterDependencies();
            // Runs before InitApplication so the application code and provider authority are
            // already in Settings when the registered IApplicationInit is invoked.
            SetApplicationCode();
            InitApplication();
            InitSettings();
            InitLogging();
            LauncherViewModel.AppStart = true;
            // Registering this instance routes activity lifecycle events to the On* methods below,
            // which keep CurrentActivity up to date.
            RegisterActivityLifecycleCallbacks(this);
        }
        /// <summary>
        /// Reads the app code and provider authority from manifest metadata, falling back to "DAN"
        /// and "com.garvarel.panic.files" when a value is empty. If there is no metadata bundle at
        /// all, neither setting is assigned.
        /// </summary>
        private void SetApplicationCode()
        {
            // The MetaData flag is needed for ApplicationInfo.MetaData to be filled; without it
            // the bundle is null and neither setting is assigned.
            var ai = PackageManager.GetApplicationInfo(PackageName, global::Android.Content.PM.PackageInfoFlags.MetaData);
            var bundle = ai.MetaData;
            if(bundle != null)
            {
                string appCode = bundle.GetString("GarvaRelAppCode");
                string appProvide = bundle.GetString("GarvaRelAppProviderAuthority");
                if (!string.IsNullOrEmpty(appCode))
                {
                    Settings.Instance.ApplicationCode = appCode;
                }
                else
                {
                    Settings.Instance.ApplicationCode = "DAN";
                    Logger.Warn("GarvaRelAppCode could not be fetched from manifest.xml, settign it to default DAN.");
                }
                if (!string.IsNullOrEmpty(appProvide))
                {
                    Settings.Instance.ProviderAuthority = appProvide;
                }
                else
                {
                    Settings.Instance.ProviderAuthority = "com.garvarel.panic.files";
                    Logger.Warn("GarvaRelAppProviderAuthority could not be fetched from manifest.xml, settign it to default com.garvarel.panic.files.");
                }
            }
        }

        private void InitApplication()
        {
            // Hands app-specific startup to whichever IApplicationInit is registered; the base
            // registration is NullApplicationInitImpl, and overriding RegisterDependencies is how
            // a subclass supplies another.
            DiContainer.Default.Resolve<IApplicationInit>().InitializeApplication(this);
        }

        /// <summary>
        /// Fills the device and version fields of Settings; virtual so a subclass can extend it.
        /// The UDID and short version come from static DeviceUtils members, while the
        /// version-and-build string comes from the resolved IDeviceUtils, so both must be available
        /// here.
        /// </summary>
        protected virtual void InitSettings()
        {
            Settings.Instance.Udid = DeviceUtils.Udid;
            IDeviceUtils deviceUtils= DiContainer.Default.Resolve<IDeviceUtils>();
            Settings.Instance.VersionAndBuild = deviceUtils.ApplicationFullVersion;
            Settings.Instance.Version = DeviceUtils.ApplicationVersion;
            // On Android, SpecialFolder.Personal resolves to the app's private files directory.
            Settings.Instance.AdminLogPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
            var telephonyManager = (global::Android.Telephony.TelephonyManager)GetSystemService(TelephonyService);
            // The user agent combines platform name, OS release, device model, network operator
            // name and manufacturer; the operator name is read at this moment, so it reflects the
            // network state at startup.
            Settings.Instance.SetUserAgent("Android", global::Android.OS.Build.VERSION.Release, global::Android.OS.Build.Model, telephonyManager.NetworkOperatorName, global::Android.OS.Build.Manufacturer);
            Shared.Services.AuthService.APIContext.Instance.ProductApiInitialization();
            Settings.Instance.DeviceInfo = DeviceUtils.UserDefinedDeviceName;
        }

        /// <summary>
        /// Rebuilds the user agent the same way InitSettings does but through Application.Context,
        /// so it can be called later, for example when the network operator may have changed.
        /// </summary>
        public  void InitUserAgent()
        {
            var telephonyManager = (global::Android.Telephony.TelephonyManager)Application.Context.GetSystemService(TelephonyService);
            Settings.Instance.SetUserAgent("Android", global::Android.OS.Build.VERSION.Release, global::Android.OS.Build.Model, telephonyManager.NetworkOperatorName, global::Android.OS.Build.Manufacturer);
        }

        void InitLogging()
        {
            // The start entry is written before the device info line, so the logs show them in
            // that order.
            LogStartApp();
            Shared.Logger.Info(DiContainer.Default.Resolve<IDeviceUtils>().LogDeviceInfo());
        }

        /// <summary>
        /// Fills DiContainer.Default with the Android implementations of the shared interfaces;
        /// protected virtual so a derived application can register other types. Register is given
        /// one instance built here, while RegisterInitializer is given a factory lambda, and the
        /// container decides when that lambda runs.
        /// </summary>
        protected virtual void RegisterDependencies()
        {
            DiContainer.Default.Register<IPlatformDataPersistenceWrapper>(new AndroidDataPersistenceWrapper());
            DiContainer.Default.RegisterInitializer<IOldDb>(() => new OldDb());
            DiContainer.Default.Register<IFileHandler>(new FileHandler());
            DiContainer.Default.Register<IMediaTaskFactory>(new MediaTaskFactory());
            DiContainer.Default.Register<ILocalize>(new Utils.Localize());
            DiContainer.Default.RegisterInitializer<IGeolocationManager>(() => new Utils.GeolocationManager());
            DiContainer.Default.Register<IGeocoder>(new Utils.NativeGeocoder());
			DiContainer.Default.Register<ISimService>(new NativeSimService());
            DiContainer.Default.RegisterInitializer<IVersionUpdateUI>(() => new Utils.VersionUpdateUi());       
            DiContainer.Default.Register<IHeadSet>(new HeadSetImplDroid());
            DiContainer.Default.Register<IAppShortcut>(new AppShortcut());
            DiContainer.Default.Register<IBLEScanner>(new AndroidBLEScanner());
            DiContainer.Default.RegisterInitializer<IBLEDevice>(() => new DroidBLEDevice());
            DiContainer.Default.Register<IDeviceBluetoothState>(new DroidDeviceBluetoothState());
            DiContainer.Default.Register<IBLEConnectionManager>(new DroidBLEConnectionManager());
            DiContainer.Default.Register<ILocalNotification>(new DroidLocalNotification());
            DiContainer.Default.Register<IAppCenter>(new AppCenterAnalyticsDroid());
            DiContainer.Default.Register<ISendLocationWithResponseUi>(new UserConsentForAlertResponse());
            DiContainer.Default.Register<IJailbreakIntimationUi>(new DeviceRootedIntimationUi());
            DiContainer.Default.Register<IJailbreakDetection>(new RootDeviceDetection());
            DiContainer.Default.Register<ILocationTrackingIntimationUi>(new AndroidLocationTrackingIntimationUi());
            DiContainer.Default.Register<IUserBiometricAuthentication>(new AndroidUserBiometricAuthentication());
            DiContainer.Default.Register<IUserAuthenticationIntimationUi>(new AndroidUserAuthenticationIntimationUi());
            DiContainer.Default.Register<IApplicationInit>(new NullApplicationInitImpl());
            DiContainer.Default.Register<IExternalAppServices>(new ExternalAppServices());
            DiContainer.Default.Register<IPolicyManager>(new PolicyManager());
            DiContainer.Default.RegisterInitializer<IRestClientFactory>(() => new VanillaAndroidRestClientFactory());
            DiContainer.Default.Register<IHttpMessageHandlerFactory>(new VanillaHttpMessageHandlerFactory());
            DiContainer.Default.Register<IFileManager>(new VanillaAndroidFileManager());
            DiContainer.Default.Register<IFileSystemAndroidHelper>(new VanillaAndroidFileSystemHelper());
            DiContainer.Default.Register<IApplicationConfig>(new AndroidApplicationConfig());
            DiContainer.Default.Register<IEnvironment>(new AndroidMobileEnvironment());
            DiContainer.Default.Register<IDeviceUtils>(new Utils.DeviceUtils());
            DiContainer.Default.Register<IDistanceCalculator>(new LocationRequestMulti.DistanceCalculator());
            DiContainer.Default.Register<IDao>(new Dao());
            DiContainer.Default.Register<ISQLiteConnectionWrapper>(new SQLiteConnectionWrapper());
            DiContainer.Default.Register<IXCoverKeyMappingSetting>(new XCoverKeyMappingSetting());
        }

        private void LogStartApp()
        {
            Settings.Instance.LogApplicationInfo();
            var locationManager = (global::Android.Locations.LocationManager)GetSystemService(LocationService);
            var loggerParams = new LoggerParams();
            // The "c" parameter is the runtime type name, so it names the concrete subclass rather
            // than this base class; gpsEnabled is logged as the bool's text, True or False.
            loggerParams.WithMessage("Application Started").WithParam("c", GetType().Name).WithParam("gpsEnabled", locationManager.IsProviderEnabled(global::Android.Locations.LocationManager.GpsProvider).ToString());
            Shared.Logger.Info(loggerParams);
        }

        //This is needed to get current activity
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
            // The identity check stops a late pause of an older activity from clearing a newer one
            // that has already resumed.
            if (activity == CurrentActivity)
                CurrentActivity = null;
        }

        public void OnActivityResumed(Activity activity)
        {
            CurrentActivity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
