/*
 * Answers the shared jailbreak check on Android by building a SecurityManager on the application
 * context for each call and returning its IsDeviceRooted result, with nothing cached between
 * calls.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Provider;
using Android.Telephony;
using GarvaRel.Core.Android.Source.Security;
using GarvaRel.Shared.JailbreakDetection;
using Java.IO;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class RootDeviceDetection : IJailbreakDetection
    {
        public RootDeviceDetection()
        {

        }

        public bool IsDeviceJailbroken()
        {
            var securityManager = new SecurityManager(Application.Context.ApplicationContext);
            var status = securityManager.IsDeviceRooted();
            return status;
        }
    }
}
