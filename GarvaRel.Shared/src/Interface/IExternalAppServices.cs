/*
 * Host actions (email, opening URLs, messaging) that each take an untyped context object, plus a
 * tablet check.
 */
using System.Threading.Tasks;

namespace GarvaRel.Shared.Interface
{
    /// <summary>
    /// Various services provides by the host.
    /// </summary>
    public interface IExternalAppServices
    {
        Task SendEmailAsync(object context, string recipient, string title, string messageBody, string path);
        void OpenUrl(object context, string urlString);
        bool IsTablet();
        void OpenMessageClient(object context, string phoneNumber);
    }
}
