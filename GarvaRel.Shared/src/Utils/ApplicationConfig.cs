using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// The class to reference system settings throughout the application.
    /// </summary>
    public class ApplicationConfig
    {
        private ApplicationConfig() { }

        private static IApplicationConfig instance = null;
        private static readonly object configlock = new object();

        /// <summary>
        /// Singleton instance of IApplicationConfig.
        /// </summary>
        public static IApplicationConfig Instance
        {
            get
            {
                lock (configlock)
                {
                    if (instance == null)
                    {
                        // Resolved once, under the lock, so concurrent first calls share a single
                        // instance.
                        instance = DiContainer.Default.Resolve<IApplicationConfig>();
                    }
                    return instance;
                }
            }
        }

        
    }
}
