/*
 * Builds the targeting row view for a publish-alert targeting model, choosing the view subclass by
 * TargetType. Base and Specified rows are always disabled. A Detailed row gets its click and edit
 * callbacks only when its model's IsEnable is true, and is disabled otherwise. Any other
 * TargetType leaves the view null, and null is returned.
 */
using System;
using Android.Content;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.PublishAlert;
namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public static class TargetFactory
    {
        public static BaseTargetingRowView Create(Context context, TargetingRowViewModel model, Action<BaseFragment> onClick, Action onEdit)
        {
            BaseTargetingRowView view = null;
            // Every branch sets the same by_groups target text. The branches differ in subclass,
            // enabled state and extra text.
            switch (model.TargetType)
            {
                case TargetType.Base:
                    {
                        view = new BaseTargetingRowView(context);
                        view.TargetText = Res.strings.by_groups;
                        view.Enabled = false;
                    }
                    break;
                case TargetType.Detailed:
                    {
                        view = new DetailedTargetingRowView(context);
                        view.TargetText = Res.strings.by_groups;
                        // The targeted and blocked counts are shown whether or not the row is
                        // enabled. Targeted 12 and Blocked 3 display as "12" and "3".
                        var geoModel = model as DetailedTargetingRowViewModel;
                        if(geoModel.IsEnable)
                        {
                            view.OnRowClick = onClick;
                            view.OnEdit = onEdit;
                        }
                        else
                        {
                            view.Enabled = false;
                        }
                        (view as DetailedTargetingRowView).ApprovedText = $"{geoModel.Targeted}";
                        (view as DetailedTargetingRowView).BlockedText = $"{geoModel.Blocked}";
                    }
                    break;
                case TargetType.Specified:
                    {
                        view = new SpecifiedTargetingRowView(context);
                        view.TargetText = Res.strings.by_groups;
                        (view as SpecifiedTargetingRowView).SpecifiedText = (model as SpecifiedTargetingRowViewModel).DescriptionText;
                        view.Enabled = false;
                    }
                    break;
            }
            // Null when model.TargetType matches none of the three cases.
            return view;
        }
    }
}
