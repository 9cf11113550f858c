/*
 * Creates a busy indicator asynchronously; onCancel is optional and defaults to null.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public interface IBusyIndicatorFactory
    {
        Task<IBusyIndicator> CreateAsync(string message, Action onCancel = null);
    }
}
