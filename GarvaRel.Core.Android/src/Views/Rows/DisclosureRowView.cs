/*
 * Draws a tappable disclosure row from a DisclosureCellViewModel, with an optional left image,
 * text, an arrow and a divider. UpdateView stores the model, fills in its OpenMapInfo and
 * OpenUrlAdditionalInfo actions with calls into ActionController, and chooses whether the image or
 * the arrow shows. A tap on the container then runs the model's ArrowAction.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
	public class DisclosureRowView : RelativeLayout
	{
        View divider;
        ImageView leftImage;
        ImageButton rightImageDisclosure;
        TextView centerText;
        RelativeLayout rowLayout;
        DisclosureCellViewModel model;
        /// <summary>
        /// Event id used by the map action. It stays -1 until a model with an event arrives, and
        /// otherwise keeps the last id seen.
        /// </summary>
        int descriptorEventId = -1;

        public DisclosureRowView(Context context) : base(context)
        {
            Initialize();
        }

        public DisclosureRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public DisclosureRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutInflater.From(this.Context).Inflate(Resource.Layout.view_disclosure_row, this, true);

            divider = FindViewById(Resource.Id.divider);
            rowLayout = FindViewById<RelativeLayout>(Resource.Id.disclosureContainer);
            leftImage = FindViewById<ImageView>(Resource.Id.leftImage);
            centerText = FindViewById<TextView>(Resource.Id.centerText);
            rightImageDisclosure = FindViewById<ImageButton>(Resource.Id.rightImageDisclosure);

            // Reads the model at click time; before UpdateView, or when ArrowAction is null, a tap
            // does nothing.
            rowLayout.Click += (sender, e) =>
            {
                model?.ArrowAction?.Invoke();
            };
        }

        public void UpdateView(DetailsRowDescriptor type, bool HasMap)
        {
			model = (DisclosureCellViewModel) type;
            // The URL action captures this local, so it opens the file of the model given in this
            // call even if the field is later replaced.
            var lModel = model;

            if (model.DescriptorEvent != null)
            {
                descriptorEventId = model.DescriptorEvent.Id;
            }

            // Unlike the URL action, this reads the descriptorEventId field when it runs, so it
            // uses whichever id was set most recently.
            model.OpenMapInfo = () =>
            {
                ActionController.OpenMapInfo(Context, descriptorEventId);
            };

            model.OpenUrlAdditionalInfo = () =>
            {
                ActionController.OpenLocalFile(Context, lModel.EventUrl);
            };

            centerText.Text = model.CenterText;

			// LeftImage may carry a ".png" suffix, but the resource lookup needs the bare name. An
			// unknown or missing name gives 0, which hides the image and shows the arrow.
			var drawableId = string.IsNullOrEmpty(model.LeftImage) ? 0 : this.Resources.GetIdentifier(model.LeftImage.Replace(".png", ""), "drawable", Context.PackageName);
			// A found image replaces the arrow; the two are never shown together.
			if(drawableId != 0)
			{
				Drawable drawable = ContextCompat.GetDrawable(Context, drawableId);
				leftImage.Visibility = ViewStates.Visible;
				leftImage.SetImageDrawable(drawable);
                rightImageDisclosure.Visibility = ViewStates.Gone;
			}
			else
			{
				leftImage.SetImageDrawable(null);
				leftImage.Visibility = ViewStates.Gone;
				rightImageDisclosure.Visibility = ViewStates.Visible;
			}

            // The divider is hidden only on the Url row when the screen also shows a map.
            if (model.DisclosureType == DisclosureCellViewModel.DisclosureRowType.Url && HasMap)
            {
                divider.Visibility = ViewStates.Gone;
            }
            else
            {
                divider.Visibility = ViewStates.Visible;
            }
        }
    }
}
