/*
 * Forwards each external-app request (browser, email, message client) to ExternalAppServicesUtils
 * and answers the tablet check through ActivityUtils, adding no logic of its own.
 */
using Android.App;
using GarvaRel.Shared.Interface;
using System.Threading.Tasks;

using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using Android.Content;

namespace GarvaRel.Core.Android.Source.Implementation.InterAppCommunication
{
    internal class ExternalAppServices : IExternalAppServices
    {
        public void OpenUrl(object context, string urlString)
        {
            ExternalAppServicesUtils.OpenUrlBrowser(context, urlString);
        }

        /// <summary>
        /// Implemented explicitly, so this method can be called only through an
        /// IExternalAppServices reference; the task returned is the utility's own.
        /// </summary>
        Task IExternalAppServices.SendEmailAsync(object context, string recipient, string title, string messageBody, string path)
        {
            return ExternalAppServicesUtils.SendEmailAsync(context, recipient, title, messageBody, path);
        }

        public bool IsTablet()
        {
            return ActivityUtils.IsTabletDevice();
        }

        public void OpenMessageClient(object context, string phoneNumber)
        {
            ExternalAppServicesUtils.OpenMessageClient(context, phoneNumber);
        }
    }
}
