/*
 * Decides whether the device should be treated as compromised. The TempUtil checks run first and
 * return true at once on a hit; otherwise the RootDetector result decides.
 */
using Android.Content;
using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source.Security
{
    public class SecurityManager
    {
        private readonly Context context;

        public SecurityManager(Context context)
        {
            this.context = context;
        }

        public bool IsDeviceRooted()
        {
            Logger.Verbose("RootDetection :: Check if IsDeviceRooted");
            if (IsTemp())
            {
                Logger.Info("RootDetection :: Device is tempered");
                return true;
            }

            // RootDetector reports an int, and any non-zero value counts as rooted.
            var isRooted = new RootDetector(context).IsDeviceRooted();
            if (isRooted != 0)
                Logger.Info("************** RootDetection :: Device is rooted: ");
            else
                Logger.Info("************** RootDetection :: Device is not rooted: ");
            return isRooted != 0;
        }

        public bool IsTemp()
        {
            Logger.Verbose("RootDetection :: Check if is tempered");
            var tempUtil = new TempUtil(context);
            bool isTemp = tempUtil.ItTemp();
            return isTemp;
        }
    }
}
