/*
 * Shows an alert's category as an icon and a label in an event detail row. Initialize inflates the
 * layout once and vertically centres the text. UpdateView then maps the event's AlertCategory to a
 * drawable, a friendly name and an accessibility description. Only events that are an Alert change
 * the row; any other descriptor leaves it as it was.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class CategoryRowView : LinearLayout
    {
        private ImageView categoryIcon;
        private TextView categoryText;

        public CategoryRowView(Context context) : base(context)
        {
            Initialize();
        }

        public CategoryRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CategoryRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutInflater.From(this.Context).Inflate(Resource.Layout.view_category_row, this, true);
            categoryIcon = FindViewById<ImageView>(Resource.Id.leftImageView);
            categoryText = FindViewById<TextView>(Resource.Id.centerText);
            // The gravity is set in code after inflation, so it replaces whatever gravity the
            // layout gives the text.
            categoryText.Gravity = GravityFlags.CenterVertical;
            // An empty handler makes the row clickable without giving it any action.
            this.Click += (r, e) => { };
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            // The cast gives null for events that are not an Alert, which skips every update
            // below.
            var alert = model.DescriptorEvent as Alert;
            // Stays 0 when the category matches none of the cases below, so the default branch
            // only logs a warning, while the text and description are still set.
            var resource = 0;

            if (alert != null)
            {
                switch (alert.Category)
                {
                    case AlertCategory.CBRNE:
                        resource = Resource.Drawable.ic_type_cbrne;
                        break;
                    case AlertCategory.Env:
                        resource = Resource.Drawable.ic_type_environmental;
                        break;
                    case AlertCategory.Fire:
                        resource = Resource.Drawable.ic_type_fire;
                        break;
                    case AlertCategory.Geo:
                        resource = Resource.Drawable.ic_type_geophysical;
                        break;
                    case AlertCategory.Health:
                        resource = Resource.Drawable.ic_type_health;
                        break;
                    case AlertCategory.Infra:
                        resource = Resource.Drawable.ic_type_infrastructure;
                        break;
                    case AlertCategory.Met:
                        resource = Resource.Drawable.ic_type_weather;
                        break;
                    case AlertCategory.Other:
                    // Exercise shares the Other icon.
                    case AlertCategory.Exercise:
                        resource = Resource.Drawable.ic_type_other;
                        break;
                    case AlertCategory.Rescue:
                        resource = Resource.Drawable.ic_type_rescue;
                        break;
                    case AlertCategory.Safety:
                        resource = Resource.Drawable.ic_type_safety;
                        break;
                    case AlertCategory.Security:
                        resource = Resource.Drawable.ic_type_security;
                        break;
                    case AlertCategory.Transport:
                        resource = Resource.Drawable.ic_type_transportation;
                        break;
                    default:
                        Logger.Warn(string.Format("Unknown alert category {0}", alert.Category));
                        break;
                }

                // The text is set before the description because the description reuses it in
                // lower case. For example, a Fire alert gets the ic_type_fire icon and the
                // accessibility prefix followed by its friendly name in lower case.
                categoryText.Text = alert.Category.ToFriendlyString();
                categoryIcon.SetImageResource(resource);
                categoryIcon.ContentDescription =
                    Res.accessibility.alert_type_image_desc + categoryText.Text.ToLower();
            }
        }
    }
}
