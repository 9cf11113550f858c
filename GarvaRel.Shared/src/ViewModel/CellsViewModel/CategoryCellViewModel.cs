/*
 * A details row that shows an alert's category as friendly text, accessibility text and an icon
 * file name. AlertEvent is the row's descriptor event cast to Alert, and each property reads the
 * category through it on every access. ImageFilename maps each category to an icon name; Exercise
 * and Other share one icon, and any unlisted category gives an empty string.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{

    public class CategoryCellViewModel : DetailsRowDescriptor
    {
        #region Properties
        public override GeneralRowType RowType => GeneralRowType.CategoryCell;
        public Alert AlertEvent => DescriptorEvent as Alert;
        public string Text => AlertEvent.Category.ToFriendlyString();
        public string AccessibiltyText => AlertEvent.Category.ToFriendlyStringForAutomation();
        public string ImageFilename
        {
            get
            {
                string imageFilename = "";

                switch (AlertEvent.Category)
                {
                    case AlertCategory.CBRNE:
                        imageFilename = "ic_type_cbrne";
                        break;
                    case AlertCategory.Env:
                        imageFilename = "ic_type_environmental";
                        break;
                    case AlertCategory.Fire:
                        imageFilename = "ic_type_fire";
                        break;
                    case AlertCategory.Geo:
                        imageFilename = "ic_type_geophysical";
                        break;
                    case AlertCategory.Health:
                        imageFilename = "ic_type_health";
                        break;
                    case AlertCategory.Infra:
                        imageFilename = "ic_type_infrastructure";
                        break;
                    case AlertCategory.Met:
                        imageFilename = "ic_type_weather";
                        break;
                    case AlertCategory.Exercise:
                    case AlertCategory.Other:
                        imageFilename = "ic_type_other";
                        break;
                    case AlertCategory.Rescue:
                        imageFilename = "ic_type_rescue";
                        break;
                    case AlertCategory.Safety:
                        imageFilename = "ic_type_safety";
                        break;
                    case AlertCategory.Security:
                        imageFilename = "ic_type_security";
                        break;
                    case AlertCategory.Transport:
                        imageFilename = "ic_type_transportation";
                        break;
                }
                return imageFilename;
            }
        }

        #endregion
    }
}
