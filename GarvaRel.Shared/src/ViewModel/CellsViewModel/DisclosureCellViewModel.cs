/*
 * Describes a disclosure row in a details list whose label, image name and tap action all follow
 * one setting, DisclosureType. The caller sets the type and the two action delegates. ArrowAction
 * then hands back whichever delegate matches the type at the moment it is read.
 */
using System;
using Xamarin.Essentials;
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class DisclosureCellViewModel:DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.DisclosureCell;
            }
        }

        /// <summary>
        /// Only two kinds exist, so the default branches below are reached only by a value cast
        /// from outside this set.
        /// </summary>
        public enum DisclosureRowType { Map, Url };

        public DisclosureCellViewModel.DisclosureRowType DisclosureType
        { get; set; }

        public Action OpenMapInfo { get; set; }
        public Action OpenUrlAdditionalInfo { get; set; }

        private Action DefaultAction { get; set; }

        /// <summary>
        /// Reads the delegate at call time, so setting OpenMapInfo or OpenUrlAdditionalInfo after
        /// DisclosureType still takes effect. The result is null if the matching delegate was never
        /// set.
        /// </summary>
        public Action ArrowAction
        {
            get
            {
                switch(DisclosureType)
                {
                    case DisclosureRowType.Map:
                        return OpenMapInfo;
                    case DisclosureRowType.Url:
                        return OpenUrlAdditionalInfo;
                    default:
                        return DefaultAction;
                }
            }
        }

        public string CenterText
        {
            get
            {
                switch(DisclosureType)
                {
                    case DisclosureRowType.Map:
                        return Res.strings.view_on_map;
                    case DisclosureRowType.Url:
                        return Res.strings.more_info;
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Returns an image resource name, not a path, and an empty string for an unknown type.
        /// </summary>
        public string LeftImage
        {
            get
            {
                switch (DisclosureType)
                {
                    case DisclosureRowType.Map:
                        return "message_icon_globe";
                    case DisclosureRowType.Url:
                    return "btn_additional_info_normal";
                    default:
                        return "";
                }
            }
        }

        public DisclosureCellViewModel()
        {

        }
    }
}
