/*
 * Creates busy indicators that cover the whole screen of one view by passing the stored view to
 * BusyIndicator.CreateAsync. ViewExtensions.Register uses this factory when it is given no other.
 */
using System;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using System.Threading.Tasks;

namespace GarvaRel.Core.Android.Source.Screens
{
    public class FullScreenBusyIndicatorFactory : IBusyIndicatorFactory
    {
        private readonly IView view;
        public FullScreenBusyIndicatorFactory(IView context)
        {
            view = context;
        }
        public async Task<IBusyIndicator> CreateAsync(string message, Action onCancel = null)
        {
            return await BusyIndicator.CreateAsync(view, message, onCancel);
        }
    }
}
