/*
 * Reads Android system properties through reflection on the SystemProperties class. The static
 * constructor looks up its get method, which takes one string, a single time. GetProperty then
 * invokes that method statically and returns null when access or the call throws.
 */
using Java.Lang;
using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source.Security
{
    internal class SystemPropertyService
    {
        private static readonly string SYSTEM_PROPERTY_CLASS = "android.os.SystemProperties";
        private static readonly string SYSTEM_PROPERTY_METHOD_GET = "get";
        private static Java.Lang.Reflect.Method GetMethod;

        static SystemPropertyService()
        {
            try
            {
                // If either lookup fails, GetMethod stays null and the failure is only logged at
                // verbose level.
                GetMethod = Class.ForName(SYSTEM_PROPERTY_CLASS).GetDeclaredMethod(SYSTEM_PROPERTY_METHOD_GET,
                    Class.FromType(typeof(Java.Lang.String)));
            }
            catch (ClassNotFoundException ignored)
            {
                Logger.Verbose("ClassNotFoundException: Failed to get system property get method! " + ignored.Message);
            }
            catch (NoSuchMethodException ignored)
            {
                Logger.Verbose("NoSuchMethodException: Failed to get system property get method! " + ignored.Message);
            }
        }

        public string GetProperty(string propertyName)
        {
            try
            {
                // Passing null as the target makes this a static invocation.
                return (string) GetMethod.Invoke(null, propertyName);
            }
            catch (IllegalAccessException e)
            {
                Logger.Verbose("IllegalAccessException: Failed to access system property " + propertyName + " :: " + e);
            }
            catch (Java.Lang.Reflect.InvocationTargetException e)
            {
                Logger.Verbose("InvocationTargetException: Failed to access system property " + propertyName + " :: " + e);
            }

            return null;
        }
    }
}
