/*
 * Shows a bottom-anchored dialog that lists response options as tappable rows. newInstance stores
 * the context, the options and the callbacks; OnCreateView sizes the window to 95% of the device
 * size, inflates the layout and builds one row per option. Tapping a row dismisses the dialog and
 * reports the option's Id through OnResponseSelected. Rows with a call-bridge number first try to
 * dial a conference call, subject to the phone policy, while plain rows also invoke
 * OnResponseTapped. The context is refreshed on attach and cleared on detach.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Shared.Interface;
using Shared.Utils;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Double = System.Double;

namespace GarvaRel.Core.Android.Source.Views
{
	public class AHResponseDialogFragment : DialogFragment
	{
		ImageView cancelButton;
		ViewGroup OptionsContainer;

		AHTextView responseOptionText;
		AHTextView responseOptionConferenceNumber;
		/// <summary>
		/// Receives the option Id stored in the tapped row's Tag.
		/// </summary>
		public Action<int> OnResponseSelected;
		Context context;
		/// <summary>
		/// Measured on phones only; it sets the content's minimum height.
		/// </summary>
		Rect displayRectangle;
		/// <summary>
		/// Optional; only rows without a call-bridge number invoke it.
		/// </summary>
		public Action<ResponseOption> OnResponseTapped;
		List<ResponseOption> ResponseOptions { get; set; }

		public static AHResponseDialogFragment newInstance(Context context, List<ResponseOption> responseOptions, Action<int> OnResponseSelected, Action<ResponseOption> OnResponseTapped = null)
		{
			return new AHResponseDialogFragment
			{
				context = context,
				ResponseOptions = responseOptions,
				OnResponseSelected = OnResponseSelected,
				OnResponseTapped = OnResponseTapped
			};
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The fragment instance, with the options and callbacks held in its fields, survives
			// configuration changes.
			RetainInstance = true;
			SetStyle(StyleNormal, Resource.Style.AHDialog);
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			this.context = (BaseActivity)context;
		}

		public override void OnDetach()
		{
			base.OnDetach();
			this.context = null;
		}

		public override void OnDestroyView()
		{
			Dialog dialog = Dialog;
			// Clearing the dismiss message keeps the retained dialog from being dismissed when its
			// view is torn down on a configuration change.
			if (dialog != null && RetainInstance)
			{
				dialog.SetDismissMessage(null);
			}

			base.OnDestroyView();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Disable Title for Tablets as it shows default Tablet animation and Replace it with each element as
			// we only need animationfrom Bottom
			Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
			// Position the alert dialog at the bottom (Optiona)
			Dialog.Window.SetGravity(GravityFlags.Bottom);
			// On phones the visible display frame is read so the content can fill most of it.
			if (!ActivityUtils.IsTabletDevice((BaseActivity)context))
			{
				displayRectangle = new Rect();
				Dialog.Window.DecorView.GetWindowVisibleDisplayFrame(displayRectangle);
			}

			// Note: Dialog.Window.Attributes is a copy, so must set it back!
			// Top line from https://stackoverflow.com/questions/15878188/how-to-make-dialog-fixed-size-in-android
			var layoutParams = Dialog.Window.Attributes;
			UtilsHelper.EnableObfuscationForDialog(Dialog.Window);
			// For example, a 1080 px wide device gives a 1026 px dialog width.
			layoutParams.Width = (int)(UtilsHelper.GetDeviceWidth(context) * 0.95f);
			layoutParams.Height = (int)(UtilsHelper.GetDeviceHeight(context) * 0.95f);
			// Apply Layout Params
			Dialog.Window.Attributes = layoutParams;
			Dialog.Window.SetDimAmount(0.5f);

			// Inflate the layout for this fragment
			var view = inflater.Inflate(Resource.Layout.fragment_responses_dialog, container, false);

			//To avoid custom views to be collaped on the custom dialog, added padings
			if (!ActivityUtils.IsTabletDevice((BaseActivity)context))
			{
				// Bottom padding stops the rows being cut off: 110 px on phones and 90 on tablets.
				view.SetPadding(0, 0, 0, 110);
				if (displayRectangle != null)
				{
					// For example, a visible frame 2000 px high gives a minimum height of 1900.
					view.SetMinimumHeight((int)(displayRectangle.Height() * 0.95f));
				}
			}
			else
			{
				view.SetPadding(0, 0, 0, 90);
			}

			InitializeViews(view);
			SetResponseOptions();
			// Return the View object.
			return view;
		}

		void InitializeViews(View view)
		{
			cancelButton = view.FindViewById<ImageView>(Resource.Id.cancelButton);
			OptionsContainer = view.FindViewById<ViewGroup>(Resource.Id.optionsContainer);
			cancelButton.Click += OnCancelButtonClick;
		}

		void OnCancelButtonClick(object sender, EventArgs e)
		{
			Dismiss();
		}

		public void SetResponseOptions()
		{
			// Clearing first lets a repeat call rebuild the rows instead of appending more. Null
			// options leave the list empty.
			OptionsContainer.RemoveAllViews();
			if (ResponseOptions == null)
				return;

			var inflater = LayoutInflater.From(context);
			foreach (var option in ResponseOptions)
			{
				var view = inflater.Inflate(Resource.Layout.button_response_option, OptionsContainer, false);
				// Click handlers cast the Tag back to int, so Id must be an int.
				view.Tag = option.Id;
				responseOptionText = view.FindViewById<AHTextView>(Resource.Id.responseText);
				responseOptionConferenceNumber = view.FindViewById<AHTextView>(Resource.Id.responseConf);

				try
				{
					if (!string.IsNullOrEmpty(option.CallBridgeNumber))
					{
						var callInfo = option.CallBridgeNumber;
						// Only the text before the first 'x' is displayed; "100x200" shows "100".
						// The full string is still passed to the formatter for dialling.
						string[] resposeArray = callInfo.Split('x');
						string callBridgeNumber = resposeArray[0];
						var formattedCallString = Res.strings.CallBridgeAlertDetails + " " + callBridgeNumber;
						responseOptionText.Text = option.Text;
						responseOptionConferenceNumber.Visibility = ViewStates.Visible;
						responseOptionConferenceNumber.Text = formattedCallString;
						view.ContentDescription = string.Format(Res.accessibility.publish_alert_detials_response_option, responseOptionText.Text + "\n" + responseOptionConferenceNumber.Text);
						view.Click += (object sender, EventArgs e) =>
						{
							try
							{
								// A dialling failure is logged, and the dialog still dismisses and
								// reports the selection.
								if (callInfo != null)
									OnCallResponseSelected(context, ConferenceCallUtils.FormatConferenceCallString(callInfo));
							}
							catch (Exception ex)
							{
								Logger.Info("Exception: " + ex);
							}
							Dismiss();
							OnResponseSelected(((int)view.Tag));
						};
					}
					else
					{
						responseOptionConferenceNumber.Visibility = ViewStates.Gone;
						responseOptionText.Text = option.Text;
						view.ContentDescription = string.Format(Res.accessibility.publish_alert_detials_response_option, responseOptionText.Text);
						view.Click += (object sender, EventArgs e) =>
						{
							Dismiss();
							OnResponseSelected(((int)view.Tag));
							OnResponseTapped?.Invoke(option);
						};
					}
				}
				catch (Exception ex)
				{
					// If setting up a row throws, the error is logged and the row is still added,
					// possibly without a click handler.
					Logger.Info("Exception: " + ex);
				}
				OptionsContainer.AddView(view, OptionsContainer.ChildCount);
			}
		}

		/// <summary>
		/// Dials only when callId is non-empty and the phone policy is enabled. If the policy is
		/// disabled, a toast is shown; if callId is empty, a missing passcode is logged.
		/// </summary>
		public void OnCallResponseSelected(Context context, string callId)
		{
			if (!string.IsNullOrEmpty(callId))
			{
				var policyManager = DiContainer.Default.Resolve<IPolicyManager>();
				if (policyManager.isPolicyEnabled(this, "Phone"))
				{
					PhoneCaller phoneCaller = new PhoneCaller();
					phoneCaller.AutoDialConferenceCall(context, callId);
				}
				else
				{
					Toast.MakeText(context, Res.strings.policy_disabled, ToastLength.Short).Show();
				}
			}
			else
			{
				Logger.Info("OnCallResponseSelected : Passcode is missing");
			}
		}
	}
}
