/*
 * Builds and shows a reusable alert dialog: chainable setters and the Show helpers first store a
 * title, a message or custom view, up to three buttons and their callbacks, and OnCreateDialog
 * turns those fields into an AlertDialog. ShowDialog adds the fragment under TAG_NAME.
 * OnCreateDialog then reads the stored fields together with the show-positive-button argument,
 * OnStart applies the stored enable flags to the created buttons, and the cancel, key and pause
 * callbacks decide when it closes. The instance is retained across configuration changes, so its
 * fields survive a rebuild of the dialog. The emergency helpers show either a text message or a
 * view of numbers to call, depending on whether the device has telephony, and start a dial or call
 * intent.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using Plugin.Connectivity;
using Plugin.CurrentActivity;
using Res;
using static Shared.Utils.ResourceManager;
using MarshmallowPermission;
using Dialog = Android.App.Dialog;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Also serves as the key listener of the dialog it builds. All configuration has to be set
    /// before ShowDialog, because OnCreateDialog reads the fields only when the dialog is created.
    /// </summary>
    public class AHInfoDialogFragment : DialogFragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnKeyListener
    {
        /// <summary>
        /// Tag under which ShowDialog shows this fragment; ShowDialog and OnDismiss also look
        /// fragments up by it.
        /// </summary>
        public static readonly string TAG_NAME = "AHInfoDialog";

        /// <summary>
        /// Bundle key read in OnCreateDialog; its value overrides the positive button visibility
        /// set through the setters.
        /// </summary>
        public static readonly string PARAM_SHOW_POSITIVEBUTTON = "showpositivebutton";

        private string mTitle;

        private string mPositiveButtonText;

        private string mNegativeButtonText;

        private string mNeutralButtonText;
        /// <summary>
        /// Negative and positive buttons start visible and neutral starts hidden; the text setters
        /// then recompute visibility from whether the text is empty.
        /// </summary>
        private bool mNegativeButtonVisible = true;

        private bool mNeutralButtonVisible;

        private bool mPositiveButtonVisible = true;

        private string mMessage;
        /// <summary>
        /// True only when SetMessageOnly received a non-empty string; in that case the message wins
        /// over mCustomView in OnCreateDialog.
        /// </summary>
        private bool mMessageOnly;

        private View mCustomView;
        /// <summary>
        /// Passed to SetCanceledOnTouchOutside when the dialog is built; the field defaults to
        /// false.
        /// </summary>
        private bool mShouldOnTouchOutside;

        /// <summary>
        /// Last dialog built by OnCreateDialog; null until the first build.
        /// </summary>
        private AlertDialog mAlertDialog;

        private global::Android.Widget.Button mPositiveButton;

        /// <summary>
        /// Wanted enabled state, kept so OnStart can apply it when the button did not exist yet at
        /// the time it was set.
        /// </summary>
        private bool mPositivieButtonEnable = true;

        private global::Android.Widget.Button mNeutralButton;

        private bool mNeutralButtonEnable = true;

        private Action mPositiveButtonsOnClickListener;

        private Action mNegativeButtonsOnClickListener;

        private Action mNeutralButtonsOnClickListener;

        private Action mCancelOnClickListener;

        /// <summary>
        /// Result of the latest phone permission request made by CallEmergency.
        /// </summary>
        private PermissionStatus statusCall;

        /// <summary>
        /// The flag goes into Arguments, which survive fragment recreation. screenType is set to
        /// Registration so that OnPause leaves the dialog open.
        /// </summary>
        public static AHInfoDialogFragment newInstance(bool showPositiveButton)
        {
            var dialogFragment = new AHInfoDialogFragment();
            var args = new Bundle();
            args.PutBoolean(PARAM_SHOW_POSITIVEBUTTON, showPositiveButton);
            dialogFragment.Arguments = args;
            dialogFragment.screenType = BBCustomActionType.Registration;

            return dialogFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Keeps this instance, with its title, listeners and custom view, across configuration
            // changes, so OnCreateDialog can rebuild the same dialog.
            RetainInstance = true;
        }

        public override void OnDestroyView()
        {
            // For a retained instance the dismiss message is cleared before base destroys the
            // view, so tearing the view down during a configuration change does not report the
            // dialog as dismissed.
            if (Dialog != null && RetainInstance)
            {
                Dialog.SetDismissMessage(null);
            }
            base.OnDestroyView();
        }

        public AHInfoDialogFragment SetTitle(string title)
        {
            mTitle = title;
            return this;
        }

        public AHInfoDialogFragment SetPositiveButtonText(string positiveButtonText)
        {
            mPositiveButtonText = positiveButtonText;
            // Null or empty text hides the button, so calling this after
            // SetPositiveButtonVisible(true) can still turn the button off.
            mPositiveButtonVisible = !string.IsNullOrEmpty(mPositiveButtonText);
            return this;
        }

        public bool PositiveButtonEnable
        {
            get { return mPositivieButtonEnable; }
            // Always stores the flag, but touches the widget only when the dialog already has its
            // button; otherwise OnStart applies the flag later.
            set
            {
                mPositivieButtonEnable = value;
                if (GetPositiveButton() != null)
                {
                    mPositiveButton.Enabled = value;
                }
            }
        }

        public global::Android.Widget.Button GetPositiveButton()
        {
            // Caches the button on first lookup, and OnCreateDialog clears the cache so a rebuilt
            // dialog is queried afresh. Returns null before any dialog exists, and can still be
            // null before the dialog has been shown.
            if (mPositiveButton == null && mAlertDialog != null)
            {
                mPositiveButton = mAlertDialog.GetButton((int)(DialogButtonType.Positive));
            }
            return mPositiveButton;
        }

        public AHInfoDialogFragment SetPositiveButtonsOnClickListener(Action positiveAction)
        {
            mPositiveButtonsOnClickListener = positiveAction;
            return this;
        }

        public AHInfoDialogFragment SetPositiveButtonVisible(bool visible)
        {
            mPositiveButtonVisible = visible;
            return this;
        }
        /// <summary>
        /// To retrieve the alert dialog after different interactions 
        /// like disabling the buttons when logged in session expired etc.,
        /// </summary>
        /// <returns>The alert dialog.</returns>
        public AlertDialog GetAlertDialog()
        {
            return mAlertDialog;
        }

        public AHInfoDialogFragment SetNegativeButtonText(string negativeButtonText)
        {
            mNegativeButtonText = negativeButtonText;
            // As with the positive text, an empty string hides the negative button regardless of
            // earlier visibility calls.
            mNegativeButtonVisible = !string.IsNullOrEmpty(mNegativeButtonText);
            return this;
        }

        public AHInfoDialogFragment SetNegativeButtonsOnClickListener(Action negativeAction)
        {
            mNegativeButtonsOnClickListener = negativeAction;
            return this;
        }

        public AHInfoDialogFragment SetNegativeButtonVisible(bool visible)
        {
            mNegativeButtonVisible = visible;
            return this;
        }

        public AHInfoDialogFragment SetNeutralButtonText(string neutralButtonText)
        {
            mNeutralButtonText = neutralButtonText;
            mNeutralButtonVisible = !string.IsNullOrEmpty(mNeutralButtonText);
            return this;
        }

        /// <summary>
        /// Same store-then-apply scheme as PositiveButtonEnable, using the neutral button.
        /// </summary>
        public bool NeutralButtonEnable
        {
            get { return mNeutralButtonEnable; }
            set
            {
                mNeutralButtonEnable = value;
                if (GetNeutralButton() != null)
                {
                    mNeutralButton.Enabled = value;
                }
            }
        }

        public global::Android.Widget.Button GetNeutralButton()
        {
            if (mNeutralButton == null && mAlertDialog != null)
            {
                mNeutralButton = mAlertDialog.GetButton((int)DialogButtonType.Neutral);
            }
            return mNeutralButton;
        }

        public AHInfoDialogFragment SetNeutralButtonsOnClickListener(Action neutralAction)
        {
            mNeutralButtonsOnClickListener = neutralAction;
            return this;
        }

        public AHInfoDialogFragment SetNeutralButtonVisible(bool visible)
        {
            mNeutralButtonVisible = visible;
            return this;
        }

        public AHInfoDialogFragment SetCancelOnClickListener(Action onClose)
        {
            mCancelOnClickListener = onClose;
            return this;
        }

        public AHInfoDialogFragment SetMessageOnly(string message)
        {
            // An empty or null message clears mMessageOnly, which lets a custom view be used
            // instead; ShowEmergencyCall passes string.Empty just before SetCustomView for this
            // reason.
            mMessageOnly = !string.IsNullOrEmpty(message);
            mMessage = message;
            return this;
        }

        /// <summary>
        /// The view is used only when no message is set; see OnCreateDialog.
        /// </summary>
        public AHInfoDialogFragment SetCustomView(View view, bool shouldCancelOnTouchOutside)
        {
            mCustomView = view;
            mShouldOnTouchOutside = shouldCancelOnTouchOutside;
            return this;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Closes a dialog that has no title, no negative text and no usable positive button.
            // The positive check reads the cached mPositiveButton field rather than calling
            // GetPositiveButton, and OnCreateDialog has just set that field to null.
            if (mAlertDialog != null && string.IsNullOrEmpty(mTitle) && string.IsNullOrEmpty(mNegativeButtonText))
            {
                if (!mPositiveButtonVisible || (mPositiveButtonVisible && (mPositiveButton == null || string.IsNullOrEmpty(mPositiveButtonText))))
                {
                    Dismiss();
                }
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Builds the dialog with the AHCustomDialog style through a theme wrapper around the
            // hosting activity.
            AlertDialog.Builder builder = new AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.AHCustomDialog));
            // A title equal to "title" in any letter case is not shown. ShowManageUserStatus and
            // ShowIconTextDialog pass "Title", so the title field is non-empty for the
            // OnActivityCreated check while no title text appears.
            if (!string.IsNullOrEmpty(mTitle) && !mTitle.ToLower().Equals("title"))
            {
                builder.SetTitle(mTitle);
            }
            // Requires Arguments, as set by newInstance; a missing key reads as false, which hides
            // the positive button.
            bool showPositiveButton = Arguments.GetBoolean(PARAM_SHOW_POSITIVEBUTTON);
            // Example: newInstance(true) with no positive text gives an OK button.
            // newInstance(false) hides the positive button even after ShowTwoButtonDialog made it
            // visible.
            if (showPositiveButton && !this.mPositiveButtonVisible && string.IsNullOrEmpty(this.mPositiveButtonText))
            {
                this.mPositiveButtonVisible = true;
                this.mPositiveButtonText = Res.strings.OK;
            }
            else if (!showPositiveButton && this.mPositiveButtonVisible)
            {
                this.mPositiveButtonVisible = false;
            }
            if (this.mPositiveButtonVisible)
            {
                builder.SetPositiveButton(this.mPositiveButtonText, (sender, args) =>
                {
                    // A listener that is this fragment's own Dismiss is not invoked, because
                    // delegate equality matches both the target and the method. The AlertDialog
                    // closes itself after a button click in any case.
                    if (this.mPositiveButtonsOnClickListener != null && this.mPositiveButtonsOnClickListener != new Action(this.Dismiss))
                    {
                        this.mPositiveButtonsOnClickListener();
                    }
                });
            }
            if (this.mNeutralButtonVisible)
            {
                builder.SetNeutralButton(this.mNeutralButtonText, (sender, args) =>
                {
                    if (mNeutralButtonsOnClickListener != null && mNeutralButtonsOnClickListener != new Action(this.Dismiss))
                    {
                        mNeutralButtonsOnClickListener();
                    }
                });
            }
            if (this.mNegativeButtonVisible)
            {
                builder.SetNegativeButton(this.mNegativeButtonText, (sender, args) =>
                {
                    if (mNegativeButtonsOnClickListener != null && mNegativeButtonsOnClickListener != new Action(this.Dismiss))
                    {
                        mNegativeButtonsOnClickListener();
                    }
                });
            }
            // The message takes priority over a custom view. In the custom view branch the view is
            // first detached from any earlier parent, because Android lets a view have only one
            // parent and a retained fragment reuses the same view when the dialog is rebuilt.
            if (this.mMessageOnly)
            {
                builder.SetMessage(this.mMessage);
            }
            else if (this.mCustomView != null)
            {
                (this.mCustomView.Parent as ViewGroup)?.RemoveView(this.mCustomView);
                builder.SetView(this.mCustomView);
            }

            // Clears the cached buttons so GetPositiveButton and GetNeutralButton look them up on
            // this new dialog.
            mPositiveButton = null;
            mNeutralButton = null;
            mAlertDialog = builder.Create();
            // Routes key presses to OnKey, which handles Back for this dialog.
            mAlertDialog.SetOnKeyListener(this);
            mAlertDialog.SetCanceledOnTouchOutside(mShouldOnTouchOutside);
            mAlertDialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            UtilsHelper.EnableObfuscationForDialog(mAlertDialog.Window);
            return mAlertDialog;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            // Activity is null once the fragment is detached, so the tag lookup is skipped then;
            // base.OnDismiss runs in every case.
            if (Activity != null)
            {
                var fragTransaction = Activity.SupportFragmentManager.BeginTransaction();
                var infoDialog = Activity.SupportFragmentManager.FindFragmentByTag(TAG_NAME);
                if (infoDialog != null)
                {
                    fragTransaction.Remove(infoDialog);
                }
                fragTransaction.AddToBackStack(null);
            }

            base.OnDismiss(dialog);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Runs the close callback on any cancel, whether from a touch outside or from the Back
            // handling in OnKey, before the base handling.
            if (mCancelOnClickListener != null)
            {
                mCancelOnClickListener();
            }

            base.OnCancel(dialog);
        }

        /// <summary>
        /// The single button is the negative one. Its text setter runs after
        /// SetNegativeButtonVisible(true), so a null or empty buttonText hides it again. onClose
        /// runs only on cancel, not on a button click.
        /// </summary>
        public void ShowOneButtonDialog(Context activity, string title, string message, string buttonText, Action onButton = null, Action onClose = null)
        {
            SetTitle(title);
            SetMessageOnly(message);
            SetNegativeButtonVisible(true);
            SetNegativeButtonText(buttonText);
            SetPositiveButtonVisible(false);

            SetNegativeButtonsOnClickListener(onButton);
            SetCancelOnClickListener(onClose);
            ShowDialog(activity);
        }

        /// <summary>
        /// Maps the left button to the negative button and the right button to the positive one;
        /// the view model's OnClose becomes the cancel callback.
        /// </summary>
        public void ShowTwoButtonDialog(Context activity, TwoButtonDialogViewModel dialogViewModel)
        {
            this.ShowTwoButtonDialog(activity, dialogViewModel.Title, dialogViewModel.Body, dialogViewModel.LeftButtonText, 
                dialogViewModel.RightButtonText, dialogViewModel.RightButtonAction, dialogViewModel.LeftButtonAction, dialogViewModel.OnClose);
        }

        /// <summary>
        /// Span that forwards a click to Click when it is set and draws its text without an
        /// underline.
        /// </summary>
        public class CustomClickableSpan : ClickableSpan
        {
            public Action<View> Click;
            public override void OnClick(View widget)
            {
                if (Click != null)
                {
                    Click(widget);
                }
            }
            public override void UpdateDrawState(TextPaint ds)
            {
                base.UpdateDrawState(ds);
                ds.UnderlineText = false;
            }
        }
        public void ShowTwoButtonDialog(Context activity, string title, string message, string leftButtonText,
            string rightButtonText, Action rightAction, bool shouldCancelOnTouchOutside, Action leftAction = null, 
            Action onClose = null)
        {
            // Stores the touch-outside flag, which the other overload leaves unchanged, then
            // delegates to it.
            this.mShouldOnTouchOutside = shouldCancelOnTouchOutside;
            this.ShowTwoButtonDialog(activity, title, message, leftButtonText, rightButtonText, rightAction, leftAction, onClose);
        }

        public void ShowTwoButtonDialog(Context activity, string title, string message, string leftButtonText,
            string rightButtonText, Action rightAction, Action leftAction = null, Action onClose = null)
        {
            SetTitle(title);
            SetMessageOnly(message);
            SetNegativeButtonVisible(true);
            SetNegativeButtonText(leftButtonText);
            SetPositiveButtonVisible(true);
            SetPositiveButtonText(rightButtonText);
            SetPositiveButtonsOnClickListener(rightAction);
            SetNegativeButtonsOnClickListener(leftAction);
            this.SetCancelOnClickListener(onClose);
            ShowDialog(activity);
        }

        public void ShowThreeButtonDialog(Context activity, string dialogTitle, string messageBody, string leftButtonText, string centerButtonText,
                                                Action centerAction, string rightButtonText, Action rightAction, Action onClose = null)
        {
            // The left button gets an empty action, so tapping it only closes the dialog.
            ShowThreeButtonDialog(activity, dialogTitle, messageBody, leftButtonText, () => { }, rightButtonText, rightAction, centerButtonText, centerAction, onClose);
        }



        /// <summary>
        /// Left maps to the neutral button, center to the negative button and right to the positive
        /// button, which sets their order on screen as drawn by AlertDialog.
        /// </summary>
        public void ShowThreeButtonDialog(Context activity, string title, string message, string leftButtonText, Action leftAction, string rightButtonText, 
                                            Action rightAction, string centerButtonText, Action centerAction, Action onClose = null)
        {

            SetTitle(title);
            SetMessageOnly(message);
            SetNeutralButtonVisible(true);
            SetNeutralButtonText(leftButtonText);
            SetNeutralButtonsOnClickListener(leftAction);

            SetNegativeButtonVisible(true);
            SetNegativeButtonText(centerButtonText);
            SetNegativeButtonsOnClickListener(centerAction);

            SetPositiveButtonVisible(true);
            SetPositiveButtonText(rightButtonText);
            SetPositiveButtonsOnClickListener(rightAction);
            SetCancelOnClickListener(onClose);
            ShowDialog(activity);

        }

        public void ShowEmergencyCall(Context context, EmergencyEvent emergencyEvent)
        {
            // Devices without telephony get a text message listing the numbers and an OK button.
            // Devices with telephony get a view of number buttons and a Cancel button.
            bool hasFeatureTelephony = context.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony);
            // The organization number may be empty; in that case only the general emergency number
            // from Settings is offered.
            var number = OrganizationConnection.Configurations[emergencyEvent.OrganizationId].EmergencyContactNumber;
            if (!hasFeatureTelephony)
            {
                SetTitle(strings.emergency_phone_number);
                if (string.IsNullOrEmpty(number))
                {
                    SetMessageOnly(string.Format(strings.please_dial_911, GarvaRel.Shared.Utils.Settings.Instance.EmergencyNumber));
                }
                else
                {
                    SetMessageOnly(string.Format(strings.please_dial_911_or_organization_format,
                    GarvaRel.Shared.Utils.Settings.Instance.EmergencyNumber, OrganizationConnection.Configurations[emergencyEvent.OrganizationId].Name, number));
                }
            }
            else
            {
                // The empty message keeps mMessageOnly false so the custom view is used, and
                // touching outside cancels the dialog.
                View customView = CreateCustomView(context, LayoutInflater.From(context), number, hasFeatureTelephony);
                SetTitle(strings.dial_emergency);
                SetMessageOnly(string.Empty);
                SetCustomView(customView, true);
            }
            SetPositiveButtonVisible(false);
            SetNegativeButtonVisible(true);
            if (!hasFeatureTelephony)
            {
                SetNegativeButtonText(strings.OK);
            }
            else
            {
                SetNegativeButtonText(strings.cancel);
            }


            // With Dismiss as the listener, the button handler skips the call because of its
            // equality check; the AlertDialog still closes on the click.
            SetNegativeButtonsOnClickListener(Dismiss);
            ShowDialog(context);
        }


        public void ShowManageUserStatus(Context context, bool IsAPIAvailable, Action NavigateToNextScreen)
        {

            // Both AlertDialog buttons are hidden and touching outside does not cancel, so only
            // the view's own buttons or Back close this dialog.
            View customView = CreateAODialogView(context, LayoutInflater.From(context), IsAPIAvailable, NavigateToNextScreen);
            SetTitle("Title");
            SetMessageOnly(string.Empty);
            SetCustomView(customView, false);
            SetPositiveButtonVisible(false);
            SetNegativeButtonVisible(false);

            ShowDialog(context);

        }

        private View CreateAODialogView(Context context, LayoutInflater inflater, bool IsAPIAvailable, Action NavigateToNextScreen)
        {
            View view;
            AHButton actionButton;
            // With the API available, the view has a close button and an update-status action.
            // Otherwise it has a dismiss button with header and footer text.
            if (IsAPIAvailable)
            {
                view = inflater.Inflate(Resource.Layout.view_ao_info_dialog_fragment, null);

                var headerTextView = view.FindViewById<AHTextView>(Resource.Id.header_text_view);
                actionButton = view.FindViewById<AHButton>(Resource.Id.action_button);
                var closeButton = view.FindViewById<AHButton>(Resource.Id.close_button);
                closeButton.Click += delegate
                                        {
                                            Dismiss();
                                        };
                headerTextView.Text = strings.accountability_officer_response_dialog_message;
                actionButton.Text = strings.update_users_status.ToUpper();
                closeButton.Text = strings.close;
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.view_ao_info_dialog, null);

                var headerTextView = view.FindViewById<AHTextView>(Resource.Id.header_text_view);
                var footerTextView = view.FindViewById<AHTextView>(Resource.Id.footer_text_view);
                actionButton = view.FindViewById<AHButton>(Resource.Id.action_button);

                var dismissButton = view.FindViewById<Button>(Resource.Id.dismiss_button);
                dismissButton.Click += delegate
                {
                    Dismiss();
                };

                // Names without the strings. prefix resolve through the static import of
                // ResourceManager.
                headerTextView.Text = accountability_officer_response_dialog_bold;
                footerTextView.Text = strings.accountability_officer_response_dialog_regular;
                actionButton.Text = accountability_officer_response_dialog_button_title;
            }

            // In both layouts the action runs the navigation callback first and then dismisses the
            // dialog.
            actionButton.Click += delegate
            {
                NavigateToNextScreen();
                Dismiss();
            };

            return view;
        }

        /// <summary>
        /// As an async void method, its caller does not wait, so CreateCustomView dismisses the
        /// dialog while the permission request may still be pending. ACTION_CALL places the call
        /// directly and starts only when permission is Granted; any other status does nothing.
        /// </summary>
        public async void CallEmergency(BaseActivity activity, string emergencyPhoneNumber)
        {
            statusCall = await activity.GetAppPermissionAsync(MarshmallowPermission.Permission.Phone, MarshmallowPermission.BBCustomActionType.PhoneCallEmergeny);
            if (statusCall.Equals(PermissionStatus.Granted))
            {
                Intent callIntent = new Intent(Intent.ActionCall);
                callIntent.SetData(global::Android.Net.Uri.Parse(string.Format("tel:{0}", emergencyPhoneNumber)));
                activity.StartActivity(callIntent);
            }
        }

        public void DialEmergency(BaseActivity activity, string emergencyPhoneNumber)
        {
            // ACTION_DIAL only opens the dialer with the number filled in, so no permission is
            // requested here.
            Intent callIntent = new Intent(Intent.ActionDial);
            callIntent.SetData(global::Android.Net.Uri.Parse(string.Format("tel:{0}", emergencyPhoneNumber)));
            activity.StartActivity(callIntent);
        }

        private View CreateCustomView(Context context, LayoutInflater inflater, string number, bool hasTelephony)
        {
            // Expects context to be a BaseActivity, because both click handlers cast it.
            View view = inflater.Inflate(Resource.Layout.view_emergency_call_dialog, null);

            // Button 1 dials the general emergency number from Settings. Button 2 calls the
            // organization number and is hidden when that number is empty.
            Button button1 = view.FindViewById<Button>(Resource.Id.dialogButton1);
            Button button2 = view.FindViewById<Button>(Resource.Id.dialogButton2);
            button1.Text = GarvaRel.Shared.Utils.Settings.Instance.EmergencyNumber;
            if (string.IsNullOrEmpty(number))
            {
                button2.Visibility = ViewStates.Gone;
            }
            else
            {
                button2.Text = number;
            }

            button1.Click += delegate
            {
                DialEmergency((BaseActivity)context, GarvaRel.Shared.Utils.Settings.Instance.EmergencyNumber);
                Dismiss();
            };

            button2.Click += delegate
            {
                CallEmergency((BaseActivity)context, number);
                Dismiss();
            };


            return view;
        }

        public void ShowIconTextDialog(Context activity, string headerText, List<int> iconresourceid, List<string> text, List<Action> actions)
        {
            // Shows a header and up to two tappable icon rows. The AlertDialog buttons are hidden
            // and touching outside cancels the dialog.
            var view = this.CreateIconTextDialog(activity, headerText, iconresourceid, text, actions);
            this.SetTitle("Title");
            this.SetMessageOnly(string.Empty);
            this.SetCustomView(view, true);
            SetPositiveButtonVisible(false);
            SetNegativeButtonVisible(false);

            ShowDialog(activity);


        }

        private View CreateIconTextDialog(Context activity, string headerText, List<int> descriptionIconResourceIdList,
                                                List<string> descriptionTextList, List<Action> actions)
        {
            View view = LayoutInflater.From(activity).Inflate(Resource.Layout.layout_icon_text_dialog_fragment, null);
            view.FindViewById<AHTextView>(Resource.Id.header_text_view_id).Text = headerText;

            // Only positions 0 and 1 are filled, and further entries are ignored. The text and
            // action lists are read at the same position, so they need items wherever the icon
            // list has them. Because i is declared inside the loop, each click handler keeps its
            // own position.
            foreach (var resourceId in descriptionIconResourceIdList)
            {
                var i = descriptionIconResourceIdList.IndexOf(resourceId);
                switch (i)
                {
                    case 0:
                        view.FindViewById<AHTextView>(Resource.Id.first_text_view_id).Text = descriptionTextList[i];
                        view.FindViewById<ImageView>(Resource.Id.first_image_view_id).SetImageResource(descriptionIconResourceIdList[i]);
                        view.FindViewById<View>(Resource.Id.first_view).Click += delegate
                        {
                            actions[i]();
                            Dismiss();
                        };
                        break;
                    case 1:
                        view.FindViewById<AHTextView>(Resource.Id.second_text_view_id).Text = descriptionTextList[i];
                        view.FindViewById<ImageView>(Resource.Id.second_image_view_id).SetImageResource(descriptionIconResourceIdList[i]);
                        view.FindViewById<View>(Resource.Id.second_view).Click += delegate
                        {
                            actions[i]();
                            Dismiss();
                        };
                        break;

                }
            }

            return view;
        }

        public void ShowDialog(Context activity)
        {
            // Expects a FragmentActivity. Show adds this fragment under TAG_NAME; the dialog
            // itself is built later, in OnCreateDialog, from the fields set before this call.
            var fragTransaction = ((FragmentActivity)activity).SupportFragmentManager.BeginTransaction();
            var infoDialog = ((FragmentActivity)activity).SupportFragmentManager.FindFragmentByTag(TAG_NAME);
            if (infoDialog != null)
            {
                fragTransaction.Remove(infoDialog);
            }
            fragTransaction.AddToBackStack(null);
            ShowsDialog = true;
            Show(((FragmentActivity)activity).SupportFragmentManager, TAG_NAME);
        }

        public override void OnStart()
        {
            // base.OnStart shows the dialog, after which the AlertDialog buttons exist, so the
            // enable flags stored by the properties are applied here.
            base.OnStart();
            if (GetPositiveButton() != null)
            {
                mPositiveButton.Enabled = mPositivieButtonEnable;
            }
            if (GetNeutralButton() != null)
            {
                mNeutralButton.Enabled = mNeutralButtonEnable;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Registration and Emergency keep the dialog open through OnPause, and Emergency also
        /// keeps it open after Back. newInstance sets Registration, and ShowEmergencyCall does not
        /// change the value.
        /// </summary>
        public BBCustomActionType screenType { get; set; }

        public override void OnPause()
        {
            base.OnPause();
            GarvaRel.Shared.Logger.Verbose("Dismiss Dialog to overcome backstack");
            // Any other screen type closes the dialog every time the host pauses, for example when
            // the app goes to the background.
            if (screenType != BBCustomActionType.Registration && screenType != BBCustomActionType.Emergency)
            {
                Dismiss();
            }
        }

        public bool OnKey(IDialogInterface dialog, global::Android.Views.Keycode keyCode, KeyEvent KEvent)
        {
            // Only the Back key-down is handled, but true is returned for every key, so the
            // dialog's default key handling, including its own Back cancel, never runs.
            if (KEvent.Action == KeyEventActions.Down && KEvent.KeyCode == global::Android.Views.Keycode.Back)
            {
                // On the event details screen, the navigation items are restored while the publish
                // alert detail view is showing.
                if (Activity is EventDetailsActivity)
                {
                    var eventDetailsActivity = Activity as EventDetailsActivity;
                    if (eventDetailsActivity?.IsPublishAlertDetailView() == true)
                    {
                        eventDetailsActivity.UpdateNavigationItems(true);
                    }
                }
                // OnCancel is called directly so the close callback runs; a dialog whose screen
                // type is Emergency stays open after Back.
                OnCancel(dialog);
                if (screenType != BBCustomActionType.Emergency)
                {
                    dialog.Dismiss();
                }

            }
            return true;
        }
    }
}
