using System;
using Android.App;
using Android.Runtime;
using GarvaRel.Core.Android.Source;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared.Implementation;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;

namespace GarvaRel.App
{
    /// <summary>
    /// The application: the base wires services and settings; this class hands itself on as the
    /// IGarvaRelNotifierApplication that screens and services resolve.
    /// </summary>
    [Application]
    public class GarvaRelApplication : BaseGarvaRelNotifierApplication, IGarvaRelNotifierApplication
    {
        public GarvaRelApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Type LauncherActivity => typeof(LauncherActivity);

        protected override void RegisterDependencies()
        {
            base.RegisterDependencies();
            DiContainer.Default.Register<IGarvaRelNotifierApplication>(this);
            DiContainer.Default.Register<IPlatformFeatures>(new VanillaPlatformFeatures());
        }
    }
}
