/*
 * Shows the details of a scenario before it is published as an alert, and lets the user open
 * editors for the title and body, response options, targeting and devices. OnCreate builds the
 * shared PublishAlertViewModel.Instance and registers ScenarioFinishedLoading as its load
 * callback. On first creation OnCreateView starts an asynchronous template load and keeps the
 * fields hidden until that callback reveals them. On re-creation it rebuilds from the stored
 * PublishAlertContext instead. UpdateControls fans out to the Fill* methods, which redraw each
 * section from the view model. Long sections are cut to a cap behind a more/less row, and
 * per-section edit and expansion flags keep the chosen state when a section is redrawn after an
 * edit. Publishing runs from the options menu, through a confirmation dialog, to PublishAlertCall.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using GarvaRel.Shared.ViewModel.PublishAlert;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
	public class ScenarioDetailFragment : BaseFragment
	{
		/// <summary>
		/// Caps both the collapsed message body (in text lines) and the personal and mass device
		/// sections (in rows); MakeTextViewResizable also uses it as the threshold for adding the
		/// collapse text to an expanded body.
		/// </summary>
		const int MAX_LINES = 5;
        /// <summary>
        /// Placed between the trimmed body text and the expand text in TrimText; its length is part
        /// of the number of characters cut.
        /// </summary>
        readonly string ELLIPSIS = "...";
        /// <summary>
        /// With more responses than this, only the first nine rows are drawn, followed by a
        /// more/less row; with 12 responses that is 9 rows plus the toggle.
        /// </summary>
        readonly int MAX_RESPONSES = 9;
		/// <summary>
		/// Same cap as MAX_RESPONSES, applied to the rows drawn from viewModel.DistributionLists().
		/// </summary>
		readonly int MAX_DLs = 12;
		/// <summary>
		/// Request codes given to StartActivityForResult and matched again in OnActivityResult to
		/// tell the two editor screens apart.
		/// </summary>
		public const int REQUEST_CODE_EDIT_RESPONSE = 1001;
        public const int REQUEST_CODE_EDIT_TITLE_BODY = 1002;
        public const int Result_OK = (int)global::Android.App.Result.Ok;
		/// <summary>
		/// Android's cancelled result code is 0, so leaving an editor with back is also handled as
		/// a result and the section is still redrawn.
		/// </summary>
		public const int Result_Back = 0;
        /// <summary>
        /// Kept invisible during the first load and made visible in ScenarioFinishedLoading or on
        /// re-creation.
        /// </summary>
        LinearLayout fieldsContainer;
        LinearLayout typeSeverityLayout;
        AHTextView titleLbl;
        AHTextView titleText;
		AHTextView messageLbl;
		AHTextView messageText;
		TextView typeLbl;
		ImageView typeIcon;
		TextView typeText;
		TextView severityLbl;
		ImageView severityIcon;
		TextView severityText;
		AHTextView addidionalInfo;
		AHTextView responseLbl;
		ImageView titleEditButton;
		ImageView responseOptionsEditButton;
		ViewGroup responsesContainer;
		AHTextView targetUserLbl;		
		ViewGroup targetUsersContainer;
		AHTextView personaldevicesLbl;
		ImageView personalDevicesEditButton;
		ViewGroup personaldevicesContainer;
		AHTextView massDevicesLbl;
		ViewGroup massDevicesContainer;
		/// <summary>
		/// Divider shown only while the mass devices section has at least one entry.
		/// </summary>
		View line;
		/// <summary>
		/// Not created here: FillTargetUsers detaches it by clearing targetUsersContainer, and
		/// UpdateAllUserBaseSection adds it back only when that section should show.
		/// </summary>
		View allUserBaseContainer;
		AHTextView allUserBaseText;
		CheckBox allUserBaseCheckBox;
		ViewGroup dlsContainer;
		AHTextView noteText;

        /// <summary>
        /// Holds the shared PublishAlertViewModel.Instance set in SetupViewModel; every Fill*
        /// method reads from it.
        /// </summary>
        PublishAlertViewModel viewModel;
        /// <summary>
        /// Maps each row's TargetMethod to its view; cleared and refilled on each FillTargetUsers
        /// call.
        /// </summary>
        Dictionary<TargetMethod, BaseTargetingRowView> targets = new Dictionary<TargetMethod, BaseTargetingRowView>(4);
        /// <summary>
        /// Edit flags are set when the user opens an editor for a section. Once set, the section's
        /// more/less row restores the remembered expansion instead of defaulting to collapsed.
        /// </summary>
        bool isPersonalDeviceEdited;
        bool isResponseOptionEdited;
        bool isTitleBodyEditClicked;
        /// <summary>
        /// Expansion flags are written by the more/less callbacks and reset to false whenever a
        /// section fits under its cap.
        /// </summary>
        bool isTitleBodyMoreExpanded;
        bool isPersonalDeviceMoreExpanded;
        bool isResponseOptionMoreExpanded;
        bool isMassDeviceMoreExpanded;
        bool isDLMoreExpanded;
        bool isDLEdited;

        public ScenarioDetailFragment() : base()
		{
			// Uses the Java class name of the runtime type as the fragment's name.
			FragmentName = this.Class.Name;
		}

        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnPause()
        {
         base.OnPause();
        }
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
        }
        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
        }
        /// <summary>
        /// Must run before OnCreateView, because SetLabels and the Fill* methods dereference
        /// viewModel. The callback ScenarioFinishedLoading is what reveals the fields after the
        /// first load.
        /// </summary>
        void SetupViewModel()
        {
            PublishAlertViewModel.CreateInstance(publishAlertFragmentContext.ScenarioId,
                                                 publishAlertFragmentContext.ScenarioName,
                                                 ScenarioFinishedLoading,
                                                 publishAlertFragmentContext.OpenHome);

            viewModel = PublishAlertViewModel.Instance;
            // Registers the view model with the fragment through the base class Register helper.
            this.Register(viewModel);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetupViewModel();
            // Keeps this fragment object, including its flags and view model reference, across
            // configuration changes.
            RetainInstance = true;
            HasOptionsMenu = true;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching; the framework adds the returned view to the container.
            var view = inflater.Inflate(Resource.Layout.fragment_scenario_detail, container, false);
            // Order matters: views are looked up first, because SetListeners and SetLabels use
            // those fields.
            FindViews(view);
            SetListeners();
            SetLabels();
            // A null bundle means first creation. The scenario is fetched and the fields stay
            // invisible until ScenarioFinishedLoading shows them.
            if (savedInstanceState == null)
            {
                GetScenarioAsync();
                fieldsContainer.Visibility = ViewStates.Invisible;
            }
            else
            {
                fieldsContainer.Visibility = ViewStates.Visible;
                // On re-creation the scenario is restored from the context the host holds. If that
                // context is null the hosting PublishAlertActivity is closed instead of drawing
                // controls.
                viewModel.InitScenario(publishAlertFragmentContext.PublishAlertContext);
                if (publishAlertFragmentContext.PublishAlertContext == null)
                {
                    (Activity as PublishAlertActivity)?.Finish();
                }
                else
                    UpdateControls();
            }
            SetActionBar();
            return view;
        }
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }
        /// <summary>
        /// async void starts the fetch without waiting; the fields are revealed in
        /// ScenarioFinishedLoading, not here.
        /// </summary>
        async void GetScenarioAsync()
        {
            await viewModel.GetTemplateDetailAsync();
        }
        /// <summary>
        /// Redraws only personal devices and targeting, and only once the alert context and its
        /// scenario exist. The targeted-user count is awaited first, so FillTargetUsers writes the
        /// new total into the label.
        /// </summary>
        public async override void RefreshFragment()
        {
            this.SetActionBar();
            if (viewModel != null && viewModel.AlertContext != null && viewModel.AlertContext.Scenario != null)
            {
                FillPersonalDevices();
                if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
                {
                    await viewModel.GetTargetedUsersCountAsync();
                }
                FillTargetUsers();
            }
        }
        void FindViews(View view)
        {
            fieldsContainer = view.FindViewById<LinearLayout>(Resource.Id.fields_container);
            typeSeverityLayout = view.FindViewById<LinearLayout>(Resource.Id.typeSeverityLayout);
            titleLbl = view.FindViewById<AHTextView>(Resource.Id.titleLabel);
            messageLbl = view.FindViewById<AHTextView>(Resource.Id.messageLabel);
            titleText = view.FindViewById<AHTextView>(Resource.Id.titleText);
            titleEditButton = view.FindViewById<ImageView>(Resource.Id.titleEditButton);
            messageText = view.FindViewById<AHTextView>(Resource.Id.messageText);
			// The type and severity labels are looked up as AHTextView but kept in TextView
			// fields.
			typeLbl = view.FindViewById<AHTextView>(Resource.Id.typeLable);
			// The type icon sits in the layout's right image view and the severity icon in the
			// left one.
			typeIcon = view.FindViewById<ImageView>(Resource.Id.rightImageView);
			typeText = view.FindViewById<TextView>(Resource.Id.typeText);
			// Centers the type and severity texts vertically beside their icons.
			typeText.Gravity = GravityFlags.CenterVertical;
			severityLbl = view.FindViewById<AHTextView>(Resource.Id.severityLabel);
			severityIcon = view.FindViewById<ImageView>(Resource.Id.leftImageView);
			severityText = view.FindViewById<TextView>(Resource.Id.severityText);
			severityText.Gravity = GravityFlags.CenterVertical;
			addidionalInfo = view.FindViewById<AHTextView>(Resource.Id.additionalInfo);
			responseLbl = view.FindViewById<AHTextView>(Resource.Id.responseOptionsLabel);
            responseOptionsEditButton = view.FindViewById<ImageView>(Resource.Id.responseOptionsEditButton);
			responsesContainer = view.FindViewById<ViewGroup>(Resource.Id.responsesContainer);
			targetUserLbl = view.FindViewById<AHTextView>(Resource.Id.targetUserLabel);					
			targetUsersContainer = view.FindViewById<ViewGroup>(Resource.Id.targetUserContainer);
            allUserBaseContainer = view.FindViewById<View>(Resource.Id.allUserBaseContainer);
            // Looked up inside allUserBaseContainer rather than the root view, because that
            // container is moved in and out of targetUsersContainer.
            allUserBaseText = allUserBaseContainer.FindViewById<AHTextView>(Resource.Id.allUserBaseText);
            allUserBaseCheckBox = allUserBaseContainer.FindViewById<CheckBox>(Resource.Id.allUserBaseCheckbox);
            dlsContainer = view.FindViewById<ViewGroup>(Resource.Id.dlsContainer);
            noteText = view.FindViewById<AHTextView>(Resource.Id.noteText);
            personaldevicesLbl = view.FindViewById<AHTextView>(Resource.Id.personalDevicesLabel);
            personalDevicesEditButton = view.FindViewById<ImageView>(Resource.Id.personalDevicesEditButton);
            personaldevicesContainer = view.FindViewById<ViewGroup>(Resource.Id.personalDevicesContainer);
			massDevicesLbl = view.FindViewById<AHTextView>(Resource.Id.massDevicesLabel);
			massDevicesContainer = view.FindViewById<ViewGroup>(Resource.Id.massDevicesContainer);
			line = view.FindViewById(Resource.Id.line);
			
		}
		void SetListeners()
		{
			// The additional-information link goes through ThrottlingOnClickListener; the edit
			// buttons below use plain Click handlers.
			addidionalInfo.SetOnClickListener(new ThrottlingOnClickListener(OpenAddidionalInfoBrowser));

            responseOptionsEditButton.Click += (sender, e) =>
            {
                OpenEditResponseOptionsScreen();
            };

            personalDevicesEditButton.Click += (sender, e) =>
            {
                OpenEditTargetDeviceScreen();
            };

            titleEditButton.Click += (sender, e) =>
            {
                OpenTitleBodyEditScreen();
            };

            // Setting Checked in code also raises this event when the value changes, so
            // UpdateAllUserBaseSection can trigger a count refresh. The flag is stored first so
            // the count request sees the new choice, and the note and label are refreshed only
            // after the count returns.
            allUserBaseCheckBox.CheckedChange += async (object sender, CompoundButton.CheckedChangeEventArgs ev) =>
            {
                viewModel.TargetAllUserBase = ev.IsChecked;
                if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
                {
                    await viewModel.GetTargetedUsersCountAsync();
                    UpdateNoteIfAdditionalUsers();
                    UpdateTargetUsersCount();
                }
            };
        }

        void SetActionBar()
        {
            publishAlertFragmentContext.SetActionBar(viewModel.ActionBarTitle, viewModel.ActionBarSubTitle, false);
        }

        /// <summary>
        /// Fills the static captions from the view model once per view creation; the count suffixes
        /// are added later by the Fill* methods.
        /// </summary>
        void SetLabels()
        {
            titleLbl.Text = viewModel.TitleLabel;
            messageLbl.Text = viewModel.MessageLabel;
			addidionalInfo.Text = viewModel.AdditionalInformationLabel;
			responseLbl.Text = viewModel.ResponseOptionsLabel;
			targetUserLbl.Text = viewModel.TargetingLabel;
            noteText.Text = viewModel.NoteForAdditionalTargtedUsers;
            personaldevicesLbl.Text = viewModel.PersonalDevicesLabel;
			massDevicesLbl.Text = viewModel.MassDevicesLabel;
            allUserBaseText.Text = Res.strings.all_user_base;
        }

		/// <summary>
		/// The flag set here makes FillTitleAndBody honour isTitleBodyMoreExpanded when the editor
		/// returns.
		/// </summary>
		void OpenTitleBodyEditScreen()
        {
            isTitleBodyEditClicked = true;
            Intent intent = new Intent(Activity, typeof(TitleBodyEditingActivity));

            // Severity and type extras are sent only when the organization supports them and a
            // value is set. Each key array and value array comes from the same dictionary, whose
            // Keys and Values enumerate in matching order, so index i in one pairs with index i in
            // the other.
            if (EventUtils.IsAlertSeverityTypeSupported(Settings.Instance.PrimaryOrganizationId))
            {
                if (!string.IsNullOrEmpty(viewModel.Severity))
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_SEVERITY", viewModel.Severity);
                    intent.PutExtra("com.garvarel.panic.EXTRA_SEVERITY_CN_LIST", viewModel.GetSeverityDictionary().Keys.ToArray());
                    intent.PutExtra("com.garvarel.panic.EXTRA_SEVERITY_DN_LIST", viewModel.GetSeverityDictionary().Values.ToArray());
                }

                if (!string.IsNullOrEmpty(viewModel.Type))
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_TYPE", viewModel.Type);
                    intent.PutExtra("com.garvarel.panic.EXTRA_TYPE_CN_LIST", viewModel.GetTypeDictionary().Keys.ToArray());
                    intent.PutExtra("com.garvarel.panic.EXTRA_TYPE_DN_LIST", viewModel.GetTypeDictionary().Values.ToArray());
                }
            }

            // The check is on the view, so the title extra is sent even when the title itself is
            // empty.
            if (titleText != null)
            {
                intent.PutExtra("com.garvarel.panic.EXTRA_TITLE", viewModel.Title);
            }

            if(!string.IsNullOrEmpty(viewModel.Message))
            {
                intent.PutExtra("com.garvarel.panic.EXTRA_MESSAGE", viewModel.Message);
            }

            StartActivityForResult(intent, REQUEST_CODE_EDIT_TITLE_BODY);
        }

        void OpenAddidionalInfoBrowser()
		{
			var url = viewModel.AdditionalInfo;
            if (!url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) && !url.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
				url = "http://" + url;
			DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(Activity, url);
		}

        /// <summary>
        /// Response options are edited in a separate activity whose result comes back in
        /// OnActivityResult under REQUEST_CODE_EDIT_RESPONSE.
        /// </summary>
        void OpenEditResponseOptionsScreen()
        {
            isResponseOptionEdited = true;
            Intent intent = new Intent(Activity, typeof(EditResponseOptionsActivity));
            StartActivityForResult(intent, REQUEST_CODE_EDIT_RESPONSE);
        }

        /// <summary>
        /// Target devices are edited in another fragment of the same host, so no activity result is
        /// involved.
        /// </summary>
        void OpenEditTargetDeviceScreen()
        {
            isPersonalDeviceEdited = true;
            publishAlertFragmentContext.MoveToFragment(new TargetDeviceFragment());
        }

        /// <summary>
        /// Publishing is never direct; it waits for the right button of the confirmation dialog.
        /// </summary>
        void PublishAlert()
        {
            ConfirmationDialog();
        }

        async void PublishAlertCall()
        {
            // The working response list is pushed into the view model before PublishAlertAsync is
            // awaited.
            viewModel.UpdateResponseList();
            await viewModel.PublishAlertAsync();
        }

        void ConfirmationDialog()
        {
            // Targeting the whole user base switches the dialog to its own confirmation text.
            var message = viewModel.TargetAllUserBase ? Res.strings.alluserbase_confirmation_message : Res.strings.publish_confirmation_message;
            AHInfoDialogFragment fragment = AHInfoDialogFragment.newInstance(true);
            TwoButtonDialogViewModel twoButtonDialogViewModel = new PublishAlertConfirmationDialogViewModel(message) { RightButtonAction = PublishAlertCall };
            fragment.ShowTwoButtonDialog(Activity, twoButtonDialogViewModel);
        }

        void UpdateAlertModelTitleAndMessage(string title, string message)
        {
            viewModel.UpdateAlertTitle(title);
            viewModel.UpdateAlertBody(message);
        }

        void UpdateAlertModelTypeAndSeverity(string severity, string type)
        {
            viewModel.UpdateAlertSeverityAndType(severity, type);
        }

        /// <summary>
        /// The working response list must exist before UpdateControls, because FillResponses reads
        /// GetWorkingResponseTextList. The host is told the alert context is ready only after the
        /// controls are drawn.
        /// </summary>
        void ScenarioFinishedLoading()
        {
            viewModel.CreateWorkingResponseList();
            fieldsContainer.Visibility = ViewStates.Visible;
            UpdateControls();
            publishAlertFragmentContext.OnAlertContextReady(viewModel.AlertContext);
        }

        /// <summary>
        /// Redraws every section in screen order; FillTargetUsers rebuilds targetUsersContainer
        /// from scratch each time.
        /// </summary>
        void UpdateControls()
        {
            FillTitleAndBody();
			IsIWSSupportSeverityType();
			AdditionalInformation();
            FillResponses(viewModel.HasResponses, viewModel.GetWorkingResponseTextList());
            FillTargetUsers();
            FillPersonalDevices();
			FillMassDevices();
        }

		/// <summary>
		/// Shows the type and severity row only when the primary organization supports it. The
		/// message text then gets 20dp of bottom padding, converted to pixels, to separate it from
		/// that row.
		/// </summary>
		void IsIWSSupportSeverityType()
		{
            if (EventUtils.IsAlertSeverityTypeSupported(Settings.Instance.PrimaryOrganizationId))
            {
                typeSeverityLayout.Visibility = ViewStates.Visible;
                int paddingToMessageText = 20;
                messageText.SetPadding(0, 0, 0, (int)UtilsHelper.ConvertDpToPixel(Activity,paddingToMessageText));
                FillTypeAndSeverity();
            }
            else
            {
                typeSeverityLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// A message gets normal styling and a collapsible body. It stays collapsed unless the user
        /// came back from the editor with the body expanded. Without a message an italic
        /// placeholder is shown instead.
        /// </summary>
        void FillTitleAndBody()
        {
            titleText.Text = viewModel.Title;
            if (!string.IsNullOrEmpty(viewModel.Message))
            {
                messageText.Text = viewModel.Message;
                messageText.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.textHeadingColor)));
                messageText.SetTypeface(null, TypefaceStyle.Normal);
                if (!isTitleBodyEditClicked)
                {
                    MakeTextViewResizable(messageText, MAX_LINES, Res.strings.more, true);
                }
                else
                {
                    if (!isTitleBodyMoreExpanded)
                        MakeTextViewResizable(messageText, MAX_LINES, Res.strings.more, true);
                    else MakeTextViewResizable(messageText, -1, Res.strings.less, false);
                }
            }
            else
            {
                messageText.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.textColorPrimary)));
                messageText.SetTypeface(messageText.Typeface, TypefaceStyle.Italic);
                // The placeholder is the tap text, one space, then the add-description text. The
                // ImageSpan replaces exactly that space with the edit icon: with a three-character
                // tap text it covers the range from 3 to 4.
                var Text = new SpannableStringBuilder(Res.strings.tap + " " + Res.strings.to_add_description);
                var drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.titlebar_icon_edit);
                // Sized as a square one text line high so the icon sits within the line.
                drawable.SetBounds(0, 0, messageText.LineHeight, messageText.LineHeight);
                Text.SetSpan(new ImageSpan(drawable, SpanAlign.Bottom), Res.strings.tap.Length, Res.strings.tap.Length + 1, SpanTypes.InclusiveInclusive);
                messageText.SetText(Text, TextView.BufferType.Spannable);
            }
        }

		void FillTypeAndSeverity()
		{
            typeLbl.Text = viewModel.TypeLabel;
            typeLbl.SetTextAppearance(Activity, Resource.Style.AHTextStyle_Header);
			if (!string.IsNullOrEmpty(viewModel.Type))
			{
				// Resolves the icon by resource name with the ".png" suffix removed, so "x.png"
				// becomes "x". The type must be a key of GetTypeDictionary, or the indexer below
				// throws.
				var typeIconID = Resources.GetIdentifier(EventUtils.GetTypeIcon(viewModel.Type).Replace(".png", ""), "drawable", Activity.PackageName);
				typeIcon.SetImageResource(typeIconID);
                typeText.Text = viewModel.GetTypeDictionary()[viewModel.Type];
            }
            else
            {
                typeText.Text = Res.strings.other;
                typeIcon.SetImageResource(Resource.Drawable.ic_type_other);
            }

            severityLbl.Text = viewModel.SeverityLabel;
            severityLbl.SetTextAppearance(Activity, Resource.Style.AHTextStyle_Header);
            if (!string.IsNullOrEmpty(viewModel.Severity))
			{
                // "_small" is added before ".png" is stripped, so "y.png" becomes "y.png_small"
                // and then "y_small".
                var severityIconId = Resources.GetIdentifier((EventUtils.GetSeverityIcon(viewModel.Severity) + "_small").Replace(".png", ""), "drawable", Activity.PackageName);
				severityIcon.SetImageResource(severityIconId);
                severityText.Text = viewModel.GetSeverityDictionary()[viewModel.Severity];
            }
            else
            {
                severityText.Text = Res.strings.unknown;
                severityIcon.SetImageResource(Resource.Drawable.ic_severity_unknown_small);
            }
        }

		void AdditionalInformation()
		{
			if (!viewModel.HasUrl)
			{
				addidionalInfo.Visibility = ViewStates.Gone;
			}
			else
			{
				addidionalInfo.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Numbers each entry from 1, so the first response reads "1. " plus its text. The label
		/// count uses the full list, even when HasResponses is false.
		/// </summary>
		void FillResponses(bool HasResponses, List<string> ResponseList)
		{
			var resList = new List<string>();
			for (int j = 0; j < ResponseList.Count; j++)
			{
				int item = j + 1;
				string responseFullName = item.ToString() + ". " + ResponseList.ElementAt(j);
				resList.Add(responseFullName);
            }

            responseLbl.Text = viewModel.ResponseOptionsLabel + " (" + ResponseList.Count.ToString() + ")";
            // Without responses the section body is hidden and only the header edit button
            // remains. With responses that button is hidden and the edit icon moves to the last
            // row.
            if (!HasResponses)
            {
				responsesContainer.Visibility = ViewStates.Gone;
                responseOptionsEditButton.Visibility = ViewStates.Visible;
            }
            else
            {
                responseOptionsEditButton.Visibility = ViewStates.Gone;
				responsesContainer.Visibility = ViewStates.Visible;
                responsesContainer.RemoveAllViews();
                // Lists at or under the cap are drawn in full. Longer ones get a more/less row:
                // when not yet edited they are drawn collapsed here, and after an edit
                // CreateMoreLessTextView itself redraws with the remembered expansion.
                if (ResponseList.Count <= MAX_RESPONSES)
                {
                    AddRowsToContainer(resList, responsesContainer, OpenEditResponseOptionsScreen, true);
                    isResponseOptionMoreExpanded = false;
                }
                else
                {
                    var moreLess = CreateMoreLessTextView(responsesContainer, resList, isResponseOptionMoreExpanded, isResponseOptionEdited, MAX_RESPONSES, isExpanded => isResponseOptionMoreExpanded = isExpanded, OpenEditResponseOptionsScreen);
                    if (!isResponseOptionEdited)
                    {
                        UpdateView(resList, moreLess, responsesContainer, MAX_RESPONSES);
                    }
                }
            }
        }
		
		/// <summary>
		/// Rebuilds the targeting section in a fixed order: the count label, the all-user-base row,
		/// one row per targeting cell, then the distribution lists and the note. The last two are
		/// drawn only when the target-users API is supported.
		/// </summary>
		void FillTargetUsers()
		{
			if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
			{
                UpdateTargetUsersCount();
            }

            // Refreshes the view model's lists before FillDistributionLists reads them.
            viewModel.UpdateDistributionLists();
            // Cleared first so targets.Add does not meet keys from the previous fill.
            targets.Clear();
            // Detaches allUserBaseContainer and dlsContainer too, so they can be added again below
            // without already having a parent.
            targetUsersContainer.RemoveAllViews();
			UpdateAllUserBaseSection();
			CreateByGroupsRow();
            if (PlatformFeaturesExtensions.IsAPISupportedForTargetUsers())
            {
                FillDistributionLists();
                UpdateNoteIfAdditionalUsers();
            }
        }

        void UpdateTargetUsersCount()
        {
            if (viewModel.AlertTargetedUsers != null && targetUserLbl != null)
            {
                // Writes the caption with the total in parentheses, for example the targeting
                // label followed by " (42)" for 42 users.
                targetUserLbl.Text = viewModel.TargetingLabel + " (" + viewModel.AlertTargetedUsers.TotalUser.ToString() + ")";
            }
        }

		/// <summary>
		/// An empty dictionary hides the container and leaves it out of targetUsersContainer.
		/// Otherwise the rows are redrawn and the container is appended after the group rows, which
		/// relies on FillTargetUsers having cleared its old parent.
		/// </summary>
		void FillDistributionLists()
		{
			var dls = viewModel.DistributionLists();
			if (dls.Count == 0)
			{
				dlsContainer.Visibility = ViewStates.Gone;
			}
			else
			{
				dlsContainer.Visibility = ViewStates.Visible;
				dlsContainer.RemoveAllViews();
				if (dls.Count <= MAX_DLs)
				{
					AddDLsToContainer(dls);
					isDLMoreExpanded = false;
				}
				else
				{
                    // The collapse callback writes isDLMoreExpanded. After an edit reported
                    // through OnDlsEdit, the toggle restores the remembered state itself, so the
                    // collapsed redraw runs only when nothing was edited.
                    var moreLess = CreateMoreLessTextViewForDLs(dls, isDLMoreExpanded,isDLEdited, isExpanded => isDLMoreExpanded = isExpanded);
                    if (!isDLEdited)
                    {
                        UpdateView(dls, moreLess, MAX_DLs);
                    }
                }
				targetUsersContainer.AddView(dlsContainer);
			}

        }

        /// <summary>
        /// The note shows when attributes, organization hierarchy or individual users are targeted,
        /// except while the whole user base is targeted.
        /// </summary>
        void UpdateNoteIfAdditionalUsers()
        {
            bool hasAttributes = viewModel.HasAttributes;
            bool hasOrgHierarchy = viewModel.HasOrganizationHierarchy;
            bool hasUsers = viewModel.HasUsers;
            bool targetAllUserBase = viewModel.TargetAllUserBase;

            if ((hasAttributes || hasOrgHierarchy || hasUsers)  && !targetAllUserBase)
            {
                noteText.Visibility = ViewStates.Visible;
            }
            else
            {
                noteText.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The all-user-base row is re-added only when the view model says it should show, and its
        /// checkbox is synced to TargetAllUserBase.
        /// </summary>
        void UpdateAllUserBaseSection()
        {
            if (viewModel.ShouldDisplayAllUserBaseSection)
            {
                allUserBaseCheckBox.Checked = viewModel.TargetAllUserBase;
                targetUsersContainer.AddView(allUserBaseContainer);
            }
        }

		/// <summary>
		/// A null device selection shows only the edit button. Otherwise the label gets the count,
		/// and an empty list also falls back to the edit button.
		/// </summary>
		void FillPersonalDevices()
		{
            if (viewModel.SelectedTargetDevicesList == null)
            {
                personalDevicesEditButton.Visibility = ViewStates.Visible;
                personaldevicesContainer.Visibility = ViewStates.Gone;
                return;
            }

			var list = viewModel.GetPersonalDeviceList();
            if (personaldevicesLbl != null) personaldevicesLbl.Text = viewModel.PersonalDevicesLabel + " (" + list.Count.ToString() + ")";
			if (list.Count == 0)
			{
				personalDevicesEditButton.Visibility = ViewStates.Visible;
				personaldevicesContainer.Visibility = ViewStates.Gone;
			}
			else
			{
				personalDevicesEditButton.Visibility = ViewStates.Gone;
				personaldevicesContainer.Visibility = ViewStates.Visible;
				personaldevicesContainer.RemoveAllViews();
				// Up to MAX_LINES rows are drawn in full with the edit icon on the last row;
				// longer lists follow the same more/less rules as FillResponses.
				if (list.Count <= MAX_LINES)
				{
					AddRowsToContainer(list, personaldevicesContainer, OpenEditTargetDeviceScreen, true);
					isPersonalDeviceMoreExpanded = false;
				}
				else
				{
					var moreLess = CreateMoreLessTextView(personaldevicesContainer, list, isPersonalDeviceMoreExpanded,isPersonalDeviceEdited, MAX_LINES, isExpanded => isPersonalDeviceMoreExpanded = isExpanded, OpenEditTargetDeviceScreen);
					if (!isPersonalDeviceEdited)
					{
						UpdateView(list, moreLess, personaldevicesContainer, MAX_LINES);
					}
				}
			}
        }

		/// <summary>
		/// Mass devices share the device selection with personal devices but have no edit action,
		/// so no row shows an edit icon.
		/// </summary>
		void FillMassDevices()
		{
			if (viewModel.SelectedTargetDevicesList == null)
			{
				massDevicesContainer.Visibility = ViewStates.Gone;
				return;
			}
			var list = viewModel.GetMassDeviceList();
            // Sorted in place before display and counting.
            list.Sort();
            if (massDevicesLbl != null) massDevicesLbl.Text = viewModel.MassDevicesLabel + " (" + list.Count.ToString() + ")";

            // An empty list hides the whole section, including its label and the divider line.
            if (list.Count == 0)
			{
				massDevicesContainer.Visibility = ViewStates.Gone;
                massDevicesLbl.Visibility = ViewStates.Gone;
                line.Visibility = ViewStates.Gone;
            }
			else
			{
				massDevicesContainer.Visibility = ViewStates.Visible;
				massDevicesLbl.Visibility = ViewStates.Visible;
				line.Visibility = ViewStates.Visible;
				massDevicesContainer.RemoveAllViews();
				if (list.Count <= MAX_LINES)
				{
					AddRowsToContainer(list, massDevicesContainer, null);
					isMassDeviceMoreExpanded = false;
                }
                else
                {
					var moreLess = CreateMoreLessTextView(massDevicesContainer, list, isMassDeviceMoreExpanded,true, MAX_LINES, isExpanded => isMassDeviceMoreExpanded = isExpanded, null);
					UpdateView(list, moreLess, massDevicesContainer, MAX_LINES);
				}  
             }
        }

        void MakeTextViewResizable(AHTextView tv, int maxLines, string expandText, bool viewMore)
        {
            // The full text is kept in Tag so a later expand or collapse can start again from the
            // untrimmed text.
            tv.Tag = tv.Text;
            var observer = tv.ViewTreeObserver;
            // Declared before it is assigned so the lambda can remove its own listener.
            GlobalLayoutListener l = null;
            // The work waits for the next global layout, because LineCount and Layout are only
            // valid after layout. The listener removes itself first, so it runs only once per
            // call.
            l = new GlobalLayoutListener(() =>
            {
                tv.ViewTreeObserver.RemoveOnGlobalLayoutListener(l);
                String text;
                // Expanded mode (maxLines at or below zero) appends the collapse text only when
                // the body runs past MAX_LINES. Collapsed mode trims to maxLines and adds the
                // expand text. Text that already fits gets no toggle.
                if (maxLines <= 0 && tv.LineCount > MAX_LINES)
                {
                    text = tv.Text + " " + expandText;
                    tv.Text = text;
                    // LinkMovementMethod is what lets the ClickableSpan added next receive taps.
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);

                }
                else if (maxLines > 0 && tv.LineCount > maxLines)
                {
                    text = TrimText(tv, maxLines, expandText);
                    tv.Text = text;
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);
                }
                else
                {
                    tv.LinksClickable = true;
                }
            });

            tv.ViewTreeObserver.AddOnGlobalLayoutListener(l);
        }

        /// <summary>
        /// Finds where the last allowed line ends, then cuts enough characters to fit the ellipsis
        /// and the expand text. It measures the result at the view's width and adjusts the cut.
        /// With the last line ending at offset 300 and a 4-character expand text, the first attempt
        /// keeps 300 - 3 - 4 = 293 characters.
        /// </summary>
        string TrimText(AHTextView tv, int maxLines, string expandText)
        {
            int lineEndIndex = tv.Layout.GetLineEnd(maxLines - 1);
            String text = tv.TextFormatted.SubSequence(0, lineEndIndex - ELLIPSIS.Length - expandText.Length) + ELLIPSIS + expandText;
            int lineCount = new StaticLayout(text, tv.Paint, tv.Width, Layout.Alignment.AlignNormal, 1, 0, false).LineCount;
            // If the candidate wraps into fewer lines than allowed, only one character is dropped
            // instead.
            if (lineCount < maxLines)
            {
                text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
            }
            else if (lineCount == maxLines)
            {
                // At exactly maxLines, the one-character cut is used only when the last line is
                // narrower than the device width minus twice tv.Left and the measured suffix.
                int lineWidth = UtilsHelper.GetDeviceWidth(Activity) - 2 * tv.Left - (int)tv.Paint.MeasureText(ELLIPSIS + expandText);
                if(tv.Layout.GetLineWidth(maxLines - 1) < lineWidth)
                {
                    text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
                }
            }
            else if (lineCount > maxLines)
            {
                // If the candidate still wraps past maxLines, tv.Left / 2 more characters are cut.
                text = tv.TextFormatted.SubSequence(0, lineEndIndex - (ELLIPSIS.Length + expandText.Length + tv.Left / 2)) + ELLIPSIS + expandText;
            }
            return text;
        }

        /// <summary>
        /// Turns the appended expand text into a tappable span. isExpanded here carries the
        /// viewMore argument: true means the body is collapsed and a tap expands it. Each tap
        /// restores the full text from Tag and calls MakeTextViewResizable again with the opposite
        /// mode, so taps alternate.
        /// </summary>
        SpannableStringBuilder AddExpandCollapseView(string text, AHTextView textView, string textTobeAppend, bool isExpanded)
        {
            int maxLine = MAX_LINES;
            SpannableStringBuilder ss = new SpannableStringBuilder(text);
            if (text.Contains(textTobeAppend))
            {
                var clickable = new MoreLessClickableSpan(() =>
                {
                    if (isExpanded)
                    {
                        // Expanding passes -1 so MakeTextViewResizable skips trimming and adds the
                        // collapse text. isTitleBodyMoreExpanded records this so FillTitleAndBody
                        // keeps it after an edit.
                        maxLine = -1;
                        isTitleBodyMoreExpanded = true;
                        textTobeAppend = Res.strings.less;
                    }
                    else
                    {
                        maxLine = MAX_LINES;
                        isTitleBodyMoreExpanded = false;
                        textTobeAppend = Res.strings.more;
                    }
                    // Reassigning the layout parameters requests a new layout, which fires the
                    // global layout listener registered just below.
                    textView.LayoutParameters = textView.LayoutParameters;
                    textView.SetText(textView.Tag.ToString(), TextView.BufferType.Spannable);
                    textView.Invalidate();
                    MakeTextViewResizable(textView, maxLine, textTobeAppend, !isExpanded);
                });

                // The span covers the last occurrence of the expand text, the one appended at the end.
                ss.SetSpan(clickable, text.LastIndexOf(textTobeAppend), text.LastIndexOf(textTobeAppend) + textTobeAppend.Length, 0);
            }
            return ss;
        }

        /// <summary>
        /// Builds the toggle row from the same section layout as the list rows, in accent color.
        /// Its own IsExtended starts false for each new toggle. A tap flips it, reports the state
        /// through onMoreExpanded, and redraws either every row or the first max rows.
        /// </summary>
        View CreateMoreLessTextView(ViewGroup root, List<string> list, bool isSectionMoreExpanded, bool isSectionEdited, int max, Action<bool> onMoreExpanded, Action onEditIconClick = null)
        {
            bool IsExtended = false;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.view_scenario_section, root, false);
            var moreLessText = view.FindViewById<AHTextView>(Resource.Id.sectionRowText);
            var editButton = view.FindViewById<ImageView>(Resource.Id.editButton);
            moreLessText.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.colorAccent)));
            moreLessText.Text = Res.strings.more;
            editButton.Visibility = onEditIconClick == null ? ViewStates.Gone : ViewStates.Visible;
            editButton.Click += (sender, e) =>
            {
                onEditIconClick?.Invoke();
            };
            moreLessText.Click += (sender, e) =>
            {
                if (!IsExtended)
                {
                    IsExtended = true;
                    onMoreExpanded?.Invoke(true);
                    moreLessText.Text = Res.strings.less;
                    UpdateView(list, view, root, list.Count);
                }
                else
                {
                    IsExtended = false;
                    onMoreExpanded?.Invoke(false);
                    moreLessText.Text = Res.strings.more;
                    UpdateView(list, view, root, max);
                }
            };

            // After an edit, the remembered expansion is applied right away; otherwise the caller
            // draws the collapsed state.
            if (isSectionEdited)
            {
                if (isSectionMoreExpanded)
                {
                    moreLessText.Text = Res.strings.less;
                    UpdateView(list, view, root, list.Count);
                }
                else
                {
                    moreLessText.Text = Res.strings.more;
                    UpdateView(list, view, root, max);
                }
            }
            return view;
        }

        /// <summary>
        /// Clears the container, adds the first count rows, and puts the toggle back at the end.
        /// Take stops at the list's end when count exceeds it. Rows added here have no edit icon,
        /// because showEditIcon keeps its default of false.
        /// </summary>
        void UpdateView(List<string> list, View view, ViewGroup root, int count)
        {
            root.RemoveAllViews();
            var newList = list.Take(count).ToList();
            AddRowsToContainer(newList, root);
            // The toggle may still sit in this or another container, and Android refuses to add a
            // view that already has a parent.
            if (view.Parent != null)
            {
                ((ViewGroup)view.Parent).RemoveView(view);
            }
            root.AddView(view);
        }

        /// <summary>
        /// Adds one section row per string. A click handler is attached to every row's edit button,
        /// but the icon is visible only on the last row and only when showEditIcon is true. The
        /// other icons are Invisible rather than Gone, so they keep their space and the texts stay
        /// aligned.
        /// </summary>
        void AddRowsToContainer(List<string> list, ViewGroup root, Action onEditButtonClick = null, bool showEditIcon = false)
		{
			for (int i = 0; i < list.Count; i++)
			{
				var text = list.ElementAt(i);
				var row = Activity.LayoutInflater.Inflate(Resource.Layout.view_scenario_section, root, false);
				if (row != null)
				{
					var richText = row.FindViewById<TextView>(Resource.Id.sectionRowText);
					var editButton = row.FindViewById<ImageView>(Resource.Id.editButton);
                    editButton.Click += (sender, e) =>
                    {
                        onEditButtonClick?.Invoke();
                    };
					richText.Text = text;

					if (showEditIcon && i == (list.Count - 1))
					{
						editButton.Visibility = ViewStates.Visible;
					}
					else
						editButton.Visibility = ViewStates.Invisible;

					root.AddView(row);
				}
			}
        }

        void CreateByGroupsRow()
        {
            foreach (var cell_model in viewModel.CellsList)
            {
                var target = CreateTargetView(cell_model);
                // Dictionary.Add throws if two cells in CellsList share the same Method.
                targets.Add(cell_model.Method, target);
                targetUsersContainer.AddView(target);
            }
        }

        /// <summary>
        /// Draws one row per dictionary entry with the target's name; the icon shows targeted for
        /// true and blocked for false.
        /// </summary>
        void AddDLsToContainer(Dictionary<Target, bool> groups) 
        {
			foreach (var pair in groups) 
			{
                var key = pair.Key.Name;
				var value = pair.Value;
                var row = Activity.LayoutInflater.Inflate(Resource.Layout.view_by_groups, dlsContainer, false);
                if (row != null)
                {
                    var groupName = row.FindViewById<TextView>(Resource.Id.dlName);
                    var targetImage = row.FindViewById<ImageView>(Resource.Id.ic_target);
                    groupName.Text = key;
                    var icId = value ? Resource.Drawable.targeted : Resource.Drawable.blocked;
                    targetImage.SetImageResource(icId);
                    dlsContainer.AddView(row);
                }
            }
        }

        /// <summary>
        /// Same toggle logic as CreateMoreLessTextView, but over the dictionary, drawn into
        /// dlsContainer, capped by MAX_DLs and always without an edit icon.
        /// </summary>
        View CreateMoreLessTextViewForDLs(Dictionary<Target, bool> groups, bool isSectionMoreExpanded,bool isSectionEdited, Action<bool> onMoreExpanded)
        {
            bool IsExtended = false;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.view_scenario_section, dlsContainer, false);
            var moreLessText = view.FindViewById<AHTextView>(Resource.Id.sectionRowText);
            var editButton = view.FindViewById<ImageView>(Resource.Id.editButton);
            moreLessText.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.colorAccent)));
            moreLessText.Text = Res.strings.more;
            editButton.Visibility = ViewStates.Gone;
            moreLessText.Click += (sender, e) =>
            {
                if (!IsExtended)
                {
                    IsExtended = true;
                    onMoreExpanded?.Invoke(true);
                    moreLessText.Text = Res.strings.less;
                    UpdateView(groups, view, groups.Count);
                }
                else
                {
                    IsExtended = false;
                    onMoreExpanded?.Invoke(false);
                    moreLessText.Text = Res.strings.more;
                    UpdateView(groups, view, MAX_DLs);
                }
            };

            if (isSectionEdited)
            {
                if (isSectionMoreExpanded)
                {
                    moreLessText.Text = Res.strings.less;
                    UpdateView(groups, view, groups.Count);
                }
                else
                {
                    moreLessText.Text = Res.strings.more;
                    UpdateView(groups, view, MAX_DLs);
                }
            }
            return view;
        }

        void UpdateView(Dictionary<Target, bool> groups, View view, int count)
        {
            dlsContainer.RemoveAllViews();
            // Keeps the first count entries in the dictionary's enumeration order and rebuilds a
            // dictionary from them for AddDLsToContainer.
            var newDictionary = groups.Take(count).ToDictionary(pair => pair.Key, pair => pair.Value);
            AddDLsToContainer(newDictionary);
            if (view.Parent != null)
            {
                ((ViewGroup)view.Parent).RemoveView(view);
            }
            dlsContainer.AddView(view);
        }

        BaseTargetingRowView CreateTargetView(TargetingRowViewModel cell_model)
        {
            var lp = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			// TargetFactory gets the host's MoveToFragment for navigation and OnDlsEdit so list
			// edits can be remembered; each row fills the container's width.
			var target = TargetFactory.Create(Activity, cell_model, publishAlertFragmentContext.MoveToFragment, OnDlsEdit);
            target.LayoutParameters = lp;
            return target;
        }

        /// <summary>
        /// Marks the lists as edited so the next FillDistributionLists restores the remembered
        /// expansion.
        /// </summary>
        void OnDlsEdit()
        {
            isDLEdited = true;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Results with any other code are ignored. Response edits redraw the section, with
            // HasResponses taken from whether the working list is empty.
            if (resultCode == Result_OK || resultCode == Result_Back)
            {
                if (requestCode == REQUEST_CODE_EDIT_RESPONSE)
                {
                    responsesContainer.RemoveAllViews();
                    FillResponses(viewModel.GetWorkingResponseTextList().Count != 0, viewModel.GetWorkingResponseTextList());
                }

                if (requestCode == REQUEST_CODE_EDIT_TITLE_BODY && data != null)
                {
                    // The old title is kept when the returned title is missing or empty, but the
                    // message is always replaced by the extra. A null message therefore brings
                    // back the tap-to-add placeholder.
                    string title = viewModel.Title;
                    string message = viewModel.Message;
                    if (!string.IsNullOrEmpty(data.GetStringExtra("com.garvarel.panic.EXTRA_TITLE")))
                    {
                        title = data.GetStringExtra("com.garvarel.panic.EXTRA_TITLE");
                    }
                    message = data.GetStringExtra("com.garvarel.panic.EXTRA_MESSAGE");

                    UpdateAlertModelTitleAndMessage(title, message);
                    FillTitleAndBody();

                    // Type and severity change only when both extras are present, and the row is
                    // then redrawn through IsIWSSupportSeverityType.
                    if (data.HasExtra("com.garvarel.panic.EXTRA_SEVERITY") && data.HasExtra("com.garvarel.panic.EXTRA_TYPE"))
                    {
                        UpdateAlertModelTypeAndSeverity(data.GetStringExtra("com.garvarel.panic.EXTRA_SEVERITY"), data.GetStringExtra("com.garvarel.panic.EXTRA_TYPE"));
                        IsIWSSupportSeverityType();
                    }
                }
            }
        }
      
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Drops the existing items before inflating, so the menu holds only the items from
            // this menu resource.
            menu.Clear();
            inflater.Inflate(Resource.Menu.activity_report_option_menu, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // Expects at least one item, and renames the first one to the publish text.
            menu.GetItem(0).SetTitle(Res.strings.publish);
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The send item opens the confirmation dialog; the item is still passed on to the base
            // handler.
            if (item.ItemId == Resource.Id.sendButton)
            {
                this.PublishAlert();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Adapts a C# Action to Android's global layout callback; deriving from Java.Lang.Object
        /// is what lets Android hold and call it.
        /// </summary>
        class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
        {
            Action onGlobalLayout;
            public GlobalLayoutListener(Action onGlobalLayout)
            {
                this.onGlobalLayout = onGlobalLayout;
            }
            public void OnGlobalLayout()
            {
                onGlobalLayout();
            }
        }

        /// <summary>
        /// Runs its action on tap and keeps the base link styling except the underline.
        /// </summary>
        class MoreLessClickableSpan : ClickableSpan
        {
            Action onClick;
            public MoreLessClickableSpan(Action onClick)
            {
                this.onClick = onClick;
            }
            public override void OnClick(View widget)
            {
                onClick();
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                base.UpdateDrawState(ds);
                ds.UnderlineText = false;    // set to false to remove underline
            }
        }
    }
}
