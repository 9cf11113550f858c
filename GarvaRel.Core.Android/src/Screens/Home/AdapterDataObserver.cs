/*
 * Runs a caller-supplied callback whenever a RecyclerView adapter reports a whole-set change or a
 * range change. Insert, remove and move notifications are not overridden, so they never run it.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace GarvaRel.Core.Android.Source.Screens.Home
{
    public class AdapterDataObserver : RecyclerView.AdapterDataObserver
    {
        private Action CheckAdapterIsEmpty;

        public AdapterDataObserver(Action checkAdapterIsEmpty)
        {
            CheckAdapterIsEmpty = checkAdapterIsEmpty;
        }

        public override void OnChanged()
        {
            base.OnChanged();
            CheckAdapterIsEmpty();
        }

        public override void OnItemRangeChanged(int positionStart, int itemCount)
        {
            base.OnItemRangeChanged(positionStart, itemCount);
            CheckAdapterIsEmpty();
        }
    }
}
