/*
 * Holds one shared ManagerProvider instance, reached through GetIns, which builds a
 * SystemPropertyService on its first request and hands back that same object on every later call.
 */
using Android.Content;
using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source.Security
{
    internal class ManagerProvider
    {
        protected static ManagerProvider managerProvider = new ManagerProvider();

        private SystemPropertyService mSystemPropertyService;

        public static ManagerProvider GetIns()
        {
            return managerProvider;
        }

        protected ManagerProvider()
        {
        }

        public SystemPropertyService GetSystemPropertyService()
        {
            // The service is created on the first request and reused afterwards, so every caller
            // of this provider shares one service.
            if (mSystemPropertyService == null)
            {
                mSystemPropertyService = new SystemPropertyService();
            }

            return mSystemPropertyService;
        }
    }
}
