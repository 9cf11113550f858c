/*
 * Shows a single action button in an event detail row and restyles it from an
 * EventButtonCellViewModel. Initialize inflates the layout and wires the click once. UpdateView
 * must then be called with each model; it replaces the stored model and hands that model the
 * screen's navigation callback.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class ButtonRowView : FrameLayout
    {
        AHButton buttonView;
        EventButtonCellViewModel model;
       
        public ButtonRowView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ButtonRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ButtonRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.view_one_button_row, this, true);
            buttonView = FindViewById<AHButton>(Resource.Id.buttonView);

            // The handler reads the model field at click time, so a reused row runs the latest
            // model's ClickAction, and a click before UpdateView does nothing.
            buttonView.Click += (sender, e) =>
            {
                model?.ClickAction?.Invoke();
            };
        }

        public void UpdateView(DetailsRowDescriptor type, Action NavigateToNextScreen)
        {
            model = (EventButtonCellViewModel) type;
            model.NavigateToNextScreen = () => {
                NavigateToNextScreen();
            };

            buttonView.Text = model.ButtonLabel;

            // If a reply was already sent or the event has ended, the button gets the black
            // background with the solid style; otherwise it gets the red background with the
            // outlined style.
            if (model.HasReplied || model.IsPaOfficerEventEnded)
            {
                buttonView.SetBackgroundResource(Resource.Drawable.btn_black_small);
                TextViewCompat.SetTextAppearance(buttonView, Resource.Style.AHSolidButtonStyle);
            }
            else
            {
                buttonView.SetBackgroundResource(Resource.Drawable.btn_red_small);
                TextViewCompat.SetTextAppearance(buttonView, Resource.Style.AHOutlinedButtonStyle);
            }
        }
    }

}
