/*
 * Shows the user's self-service profile as a form built at runtime from the view model's
 * ProfileData list, with text, phone and picker fields, and sends edits back through the view
 * model. ManageOnCreate creates the view model with callbacks and starts the fetch.
 * OnDataListReady then renders one view per item and reapplies any saved working state. Views are
 * kept in the fields list in the same order as ProfileData, and tags such as "field_2" carry that
 * index back into event handlers. Edits set viewModel.IsEdited, which shows the save button and
 * enables the Done menu item. Saving validates every field before the update call, and unsaved
 * form content survives instance-state saving as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Utils;
using Shared.Model.SelfService;
using Newtonsoft.Json;
using Shared.ViewModel;
using Shared.ViewModel.SelfService;
using static Android.Views.View;

namespace GarvaRel.Core.Android.Source.Screens
{
	/// <summary>
	/// Rotation and keyboard changes do not recreate the activity, so the rendered form and unsaved
	/// edits stay in place; other recreations go through OnSaveInstanceState and
	/// OnRestoreInstanceState.
	/// </summary>
	[Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
	public class MyProfileActivity : BaseActivity
	{
		/// <summary>
		/// Intent extra holding the organization id; when it is absent, -1 is passed to the view
		/// model.
		/// </summary>
		public const string EXTRA_ORG_ID = "extra_org_id";

		MyProfileViewModel viewModel;
		LinearLayout formContainer;
		AHButton saveButton;
		AHTextView networkWarning;
		IMenuItem DoneButton;

		const string WorkingStateKey = "working_state_key";
		const string FieldTagPrefix = "field_";
		const string ExtTagPrefix = "ext_";
		/// <summary>
		/// Filled by OnRestoreInstanceState and applied by RestoreWorkingState once data has been
		/// rendered, then set back to null.
		/// </summary>
		WorkingState WorkingStateObject;
		/// <summary>
		/// Tag of the last edit field that gained focus, for example "field_3" or "ext_3"; saved so
		/// focus can be restored.
		/// </summary>
		string TagOfFocusedField;

		/// <summary>
		/// Each handled field type adds exactly one view per item in RenderFormUI, so fields[i] is
		/// the view for ProfileData[i]; every index-based lookup below relies on this.
		/// </summary>
		List<View> fields = new List<View>();
		int orgId = -1;

		/// <summary>
		/// The layout must be set before any FindViewById call, and the save button is wired before
		/// data loads. The profile fetch starts only after the notification permission request has
		/// been awaited.
		/// </summary>
		protected override async void ManageOnCreate(Bundle bundle)
		{
			ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
			SetContentView(Resource.Layout.activity_my_profile);
			orgId = Intent == null ? -1 : Intent.GetIntExtra(EXTRA_ORG_ID, -1);

			// Callbacks: OnDataListReady after loading, OnError for general failures,
			// OnUpdateProfileError for field-level server errors, OpenHome to close, and
			// OnProfileUpdateSuccess after a save.
			viewModel = new MyProfileViewModel(OnDataListReady,OnError, OnUpdateProfileError, OrganizationConnection.Instance, OpenHome, OnProfileUpdateSuccess, orgId);
			ViewExtensions.Register(this, viewModel, null);

			var toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
			SetUpActionBarRobo(toolbar, viewModel.MyProfileNavigationTitle, viewModel.MyProfileNavigationSubTitle, true, false);
					
			formContainer = FindViewById<LinearLayout>(Resource.Id.form_container);
			networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
			saveButton = FindViewById<AHButton>(Resource.Id.saveButton);
			saveButton.Text = Res.strings.save;
			saveButton.Click += SaveButton_Click;
			await CheckAndRequestNotificationPermission();
			await viewModel.GetSelfServiceProfileAsync();			
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			SaveProfile();
		}

		/// <summary>
		/// Shared by the save button and the Done menu item. The update request is sent only when
		/// every field passes validation; async void, so callers do not wait for it.
		/// </summary>
		private async void SaveProfile()
		{
			UtilsHelper.HideKeyboard(this, formContainer);
			if (CollectAndValidateFormData())
			{
				await viewModel.UpdateSelfServiceProfileAsync();
			}
		}

		/// <summary>
		/// Does not stop at the first failure, so all invalid fields show their errors in one pass;
		/// valid fields still write their values into the model.
		/// </summary>
		private bool CollectAndValidateFormData()
		{
			var isFieldsValid = true;
			for (int i = 0; i < viewModel.ProfileData.Count; i++)
			{
				var value = viewModel.ProfileData[i];

				View view = fields[i];
				if (!CollectAndValidateFormData(view, value))
				{
					isFieldsValid = false;
				}
			}
			return isFieldsValid;
		}

		/// <summary>
		/// Reads one field's widget and checks it with the item's validator. On success it copies
		/// the value into the ProfileItem, marks it edited and hides the error. On failure it shows
		/// the message and leaves the model's old value. Unknown field types return false.
		/// </summary>
		private bool CollectAndValidateFormData(View view, ProfileItem profile)
		{
			var profileFieldType = profile.FieldType;
			switch (profileFieldType)
			{
				case FieldType.TEXT:
				case FieldType.EMAIL:
				case FieldType.SMS:
					var editText = view.FindViewById<AHEditText>(Resource.Id.editText);
					var errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
					var errorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
					var validationResponse = profile.validator.Validate(editText.Text);
					if (validationResponse.IsValid)
					{
						profile.Value = editText.Text;
						profile.IsEdited = true;
						errorText.Text = string.Empty;
						errorText.Visibility = ViewStates.Gone;
						errorIndicatorLabel.Visibility = ViewStates.Gone;

					}
					else
					{
						errorText.Text = validationResponse.ErrorMessage;
						errorText.Visibility = ViewStates.Visible;
						errorIndicatorLabel.Visibility = ViewStates.Visible;
						return false;
					}
					break;
				case FieldType.PHONE:
					var editTextPhone = view.FindViewById<AHEditText>(Resource.Id.editText);
					var extText = view.FindViewById<AHEditText>(Resource.Id.extText);
					var errorTextPhone = view.FindViewById<AHTextView>(Resource.Id.errorText);
					var errorIndicatorLabelPhone = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
					// Only the main number is validated; the extension is copied into Extn as
					// typed.
					var validationResponsePhone = profile.validator.Validate(editTextPhone.Text);
					if (validationResponsePhone.IsValid)
					{
						profile.Value = editTextPhone.Text;
						profile.Extn = extText.Text;
						profile.IsEdited = true;
						errorTextPhone.Text = string.Empty;
						errorTextPhone.Visibility = ViewStates.Gone;
						errorIndicatorLabelPhone.Visibility = ViewStates.Gone;
					}
					else
					{
						errorTextPhone.Text = validationResponsePhone.ErrorMessage;
						errorTextPhone.Visibility = ViewStates.Visible;
						errorIndicatorLabelPhone.Visibility = ViewStates.Visible;
						return false;
					}
					break;
				case FieldType.PICKER:
					var spinner = view.FindViewById<CustomSpinner>(Resource.Id.spinner);
					var pickerErrorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
					var pickerErrorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
                    // A spinner with no selection counts as valid and leaves the model unchanged.
                    if (spinner.SelectedItem == null)
					{
						return true;
					}

					// SelectedItemPosition indexes PickerValues directly because the adapter was
					// built on that same list. Picking the "HINTTEXT" placeholder stores nothing,
					// so the previous value stays.
					AttributeValue obj = profile.PickerValues[spinner.SelectedItemPosition];
					if (obj.CommonName != "HINTTEXT")
					{
						profile.Value = obj.CommonName;
						profile.IsEdited = true;
					}
					break;
				default:
					Console.WriteLine("Invalid Field Type");
					return false;
			}
			return true;
		}

		public void OpenHome()
		{
			Finish();
		}

		/// <summary>
		/// Routes the toolbar up arrow through OnBackPressed, so both paths end in the view model's
		/// back-button dialog.
		/// </summary>
		public override bool OnSupportNavigateUp()
		{
			OnBackPressed();
			return base.OnSupportNavigateUp();
		}

		/// <summary>
		/// Base is not called, so back does not finish the activity here; closing goes through the
		/// view model, which was given OpenHome to call Finish.
		/// </summary>
		public async override void OnBackPressed()
		{
			await viewModel.ShowDialogOnBackButtonTap();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.menu_done, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Runs after InvalidateOptionsMenu from Enable/DisableSaveButton. Alpha is reset to 255
		/// first so a previously dimmed icon becomes opaque again; 77 of 255 is roughly 30% opacity
		/// when nothing is edited.
		/// </summary>
		public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			DoneButton = menu.FindItem(Resource.Id.action_done_button);
			DoneButton.SetTitle(Res.strings.done);
			DoneButton.SetEnabled(viewModel.IsEdited);
			DoneButton.Icon.Alpha = 255;
			if (!viewModel.IsEdited)
			{
				DoneButton.Icon.Alpha = 77; //Make Icon Semitransparent
			}
			return base.OnPrepareOptionsMenu(menu);
		}

		/// <summary>
		/// Done triggers the same validation and save as the button.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.action_done_button)
			{
				SaveProfile();
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Restoration must come after rendering because it writes into the freshly inflated views.
		/// </summary>
		void OnDataListReady()
		{
			RenderFormUI();
			RestoreWorkingState();
		}

		/// <summary>
		/// Rebuilds the form from the model, which now holds the saved values, and clears IsEdited
		/// so the save button hides.
		/// </summary>
		public void OnProfileUpdateSuccess()
		{
			RenderFormUI();
			DisableSaveButton();
		}

		private void AddViewToFormContainer(View view)
		{
			formContainer.AddView(view);
			fields.Add(view);
		}

		private void clearForm()
		{
			formContainer.RemoveAllViews();
			fields.Clear();
		}

		/// <summary>
		/// Clears the container and fields list, then inflates one view per profile item. New
		/// handlers are attached to the new views, and the old views are dropped with
		/// RemoveAllViews.
		/// </summary>
		private void RenderFormUI()
		{
			clearForm();

			for (int i = 0; i < viewModel.ProfileData.Count; i++)
			{
				var profile = viewModel.ProfileData[i];
				var profileFieldType = profile.FieldType;
				switch (profileFieldType)
				{
					case FieldType.TEXT:
					case FieldType.EMAIL:
					case FieldType.SMS:
						View viewText = LayoutInflater.Inflate(Resource.Layout.view_text_input, formContainer, false);
						var displayLabel = viewText.FindViewById<AHTextView>(Resource.Id.displayLabel);
						var editText = viewText.FindViewById<AHEditText>(Resource.Id.editText);
						displayLabel.Text = profile.DisplayName;
						// Text is set before TextChanged is subscribed, so filling in stored
						// values does not mark the form as edited.
						editText.Text = profile.Value;
						editText.Hint = profile.HintText;
						editText.TextChanged += EditText_TextChanged;
						editText.FocusChange += EditText_FocusChange;
						editText.Click += EditText_Click;
						editText.Enabled = profile.IsEditable;
						if (!profile.IsEditable) { viewText.Alpha = 0.5f; }
						// The handlers parse the number after the first underscore to find the
						// ProfileData index.
						editText.Tag = FieldTagPrefix + i;
						if (profile.FieldType == FieldType.SMS)
						{
							// SMS fields get a phone keypad; email fields get the email-address
							// variation.
							editText.InputType = InputTypes.ClassPhone;
						}
						else if (profile.FieldType == FieldType.EMAIL)
						{
							editText.InputType = InputTypes.TextVariationEmailAddress;
						}
						AddViewToFormContainer(viewText);
						break;
					case FieldType.PHONE:
						View viewPhone = LayoutInflater.Inflate(Resource.Layout.view_phone_input, formContainer, false);
						var displayLabelPhone = viewPhone.FindViewById<AHTextView>(Resource.Id.displayLabel);
						var extLabelPhone = viewPhone.FindViewById<AHTextView>(Resource.Id.extLabel);
						var editTextPhone = viewPhone.FindViewById<AHEditText>(Resource.Id.editText);
						var extText = viewPhone.FindViewById<AHEditText>(Resource.Id.extText);
						displayLabelPhone.Text = profile.DisplayName;
						extLabelPhone.Text = Res.strings.phone_extension;
						editTextPhone.Text = profile.Value;
						extText.Text = profile.Extn;
						editTextPhone.Hint = profile.HintText;
						extText.Hint = Res.strings.enter + " " + Res.strings.phone_extension;
						if (!profile.IsEditable) { viewPhone.Alpha = 0.5f; }
						editTextPhone.TextChanged += EditText_TextChanged;
						// Text is set before TextChanged is subscribed here too. The extension's
						// "ext_i" tag parses to the same index, so losing focus on it validates
						// the whole phone item.
						extText.TextChanged += EditText_TextChanged;
						editTextPhone.Tag = FieldTagPrefix + i;
						extText.Tag = ExtTagPrefix + i;
						editTextPhone.Click += EditText_Click;						
						editTextPhone.FocusChange += EditText_FocusChange;
						extText.FocusChange += EditText_FocusChange;
						editTextPhone.Enabled = profile.IsEditable;
						extText.Enabled = profile.IsEditable;
						AddViewToFormContainer(viewPhone);
						break;
					case FieldType.PICKER:
						var viewPicker = LayoutInflater.Inflate(Resource.Layout.view_picker_input, formContainer, false);
						var title = viewPicker.FindViewById<AHTextView>(Resource.Id.displayLabel);
						var spinner = viewPicker.FindViewById<CustomSpinner>(Resource.Id.spinner);
						// The placeholder item with CommonName "HINTTEXT" is inserted at position
						// 0 only when there is no value and none is present yet, so re-renders do
						// not duplicate it; once a value exists, it is removed. This changes
						// profile.PickerValues itself.
						if (string.IsNullOrWhiteSpace(profile.Value))
						{
							if (profile.PickerValues.FirstOrDefault(i => "HINTTEXT".Equals(i.CommonName)) == null)
							{
								profile.PickerValues.Insert(0, new AttributeValue { CommonName = "HINTTEXT", Name = profile.HintText });
							}
						}
						else
						{
							var primaryLocation = profile.PickerValues.FirstOrDefault(i => "HINTTEXT".Equals(i.CommonName));
							if (primaryLocation != null)
							{
								profile.PickerValues.Remove(primaryLocation);
							}
						}
						title.Text = profile.DisplayName;
						// Moves the stored value to index 0 so SetSelection(0) shows it; for
						// example, [A, B, C] with Value "C" becomes [C, A, B].
						if (!string.IsNullOrWhiteSpace(profile.Value))
						{
							var value = profile.PickerValues.FirstOrDefault(i => i.CommonName == profile.Value);
							if (value != null)
							{
								var valueIndex = profile.PickerValues.IndexOf(value);
								if (valueIndex != 0)
								{
									profile.PickerValues.RemoveAt(valueIndex);
									profile.PickerValues.Insert(0, value);
								}
							}
						}
						var adapter = new PickerAdapter(this, Resource.Layout.view_status_adapter_row, Resource.Id.title, profile.PickerValues);
						spinner.Adapter = adapter;
						spinner.SetSelection(0);
						spinner.ItemSelected += Spinner_ItemSelected;
						spinner.Enabled = profile.IsEditable;
						if (!profile.IsEditable) { viewPicker.Alpha = 0.5f; }
						spinner.Tag = FieldTagPrefix + i;
						AddViewToFormContainer(viewPicker);
						break;
					default:
						Console.WriteLine("Invalid Field Type");
						break;
				}
			}
		}

		/// <summary>
		/// orgIndex is the stored value's position, which is 0 after RenderFormUI's reordering, or
		/// 0 for the placeholder when there is no value. Save is enabled only when the selection
		/// differs. For example, with "C" at 0, choosing position 2 enables it, while the selection
		/// event for position 0 does not. Returning to the original never disables it.
		/// </summary>
		private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			var spinner = sender as CustomSpinner;
			var tag = (sender as CustomSpinner).Tag.ToString();
			int index = int.Parse(tag.Substring(tag.IndexOf('_') + 1));
			var profileItem = viewModel.ProfileData[index];
			int orgIndex = 0;
			if (!string.IsNullOrWhiteSpace(profileItem.Value))
			{
				var value = profileItem.PickerValues.FirstOrDefault(i => i.CommonName == profileItem.Value);
				if (value != null)
				{
					orgIndex = profileItem.PickerValues.IndexOf(value);
				}
			}
			var currentIndex = spinner.SelectedItemPosition;
			if (orgIndex != currentIndex)
			{
				EnableSaveButton();
			}
		}

		/// <summary>
		/// Hides the error text and indicator of the field at this index; used when the user clicks
		/// or focuses a field.
		/// </summary>
		private void ClearErrorFromField(int index)
		{
			View view = fields[index];
			var errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
			var errorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
			errorText.Text = string.Empty;
			errorText.Visibility = ViewStates.Gone;
			errorIndicatorLabel.Visibility = ViewStates.Gone;
		}
		

		private void EditText_Click(object sender, EventArgs e)
		{
			var tag = (sender as AHEditText).Tag.ToString();
			// A tag of "field_2" or "ext_2" both give index 2.
			int index = int.Parse(tag.Substring(tag.IndexOf('_') + 1));
			ClearErrorFromField(index);
		}

		/// <summary>
		/// Gaining focus records the tag and clears the field's error. Losing focus validates just
		/// that item at once, writing valid input into the model.
		/// </summary>
		private void EditText_FocusChange(object sender, View.FocusChangeEventArgs e)
		{
			var tag = (sender as AHEditText).Tag;
			var tagString = tag.ToString();
			int index = int.Parse(tagString.Substring(tagString.IndexOf('_') + 1));
			if (e.HasFocus)
			{
				TagOfFocusedField = tagString;
				ClearErrorFromField(index);
				return;
			}
			CollectAndValidateFormData(fields[index], viewModel.ProfileData[index]);
		}

		/// <summary>
		/// Any keystroke enables save; the text is not compared with the stored value.
		/// </summary>
		private void EditText_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
		{
			EnableSaveButton();
		}

		/// <summary>
		/// Guarded on IsEdited so the menu is invalidated only when the state flips.
		/// </summary>
		private void EnableSaveButton()
		{
			if (!viewModel.IsEdited)
			{
				viewModel.IsEdited = true;
				saveButton.Visibility = ViewStates.Visible;
				InvalidateOptionsMenu();
			}
		}

		private void DisableSaveButton()
		{
			if (viewModel.IsEdited)
			{
				viewModel.IsEdited = false;
				saveButton.Visibility = ViewStates.Gone;
				InvalidateOptionsMenu();
			}
		}

		/// <summary>
		/// Update-profile failures skip the general handler, since their field errors arrive
		/// through OnUpdateProfileError. When no profile data is loaded, the screen closes because
		/// there is no form to show.
		/// </summary>
		private async void OnError(GarvaRel.Shared.ErrorManagement.Error error)
		{
			if (error != Error.IWSAPIUpdateUserProfileFailed)
			{
				await viewModel.ErrorHandler.HandleAsync(error);
			}
			if (!viewModel.IsSelfServiceProfileDataAvailable)
			{
				Finish();
			}
		}

		/// <summary>
		/// Each server error's Field is matched case-insensitively against item CommonName; errors
		/// with an empty field or no matching item are ignored.
		/// </summary>
		private void OnUpdateProfileError(List<IWSAPIError> errors)
		{
			if (errors == null)
				return;
			foreach (var error in errors)
			{
				if (string.IsNullOrEmpty(error.Field))
					continue;
				var profile = viewModel.ProfileData.FirstOrDefault(i => i.CommonName.ToLower() == error.Field.ToLower());
				if (profile != null)
				{
					UpdateField(profile, error);
				}
			}
		}

		/// <summary>
		/// Maps the item to its view through its ProfileData index and shows the server message
		/// under that field.
		/// </summary>
		private void UpdateField(ProfileItem profile, IWSAPIError error)
		{
			var index = viewModel.ProfileData.IndexOf(profile);
			View view = fields[index];
			var errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
			var errorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
			errorText.Text = error.Message;
			errorText.Visibility = ViewStates.Visible;
			errorIndicatorLabel.Visibility = ViewStates.Visible;
		}

		protected override void ManageThemeChange()
		{

		}

		/// <summary>
		/// Forwards only once ManageOnCreate has found the warning view.
		/// </summary>
		protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
		{
			if (networkWarning != null)
				connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// Skipped until data has loaded, because GetWorkingState walks fields alongside
			// ProfileData.
			if (outState != null && viewModel.IsSelfServiceProfileDataAvailable)
			{
				WorkingState currentState = GetWorkingState();
				if (currentState == null)
				{
					return;
				}
				string state = JsonConvert.SerializeObject(currentState);
				outState.PutString(WorkingStateKey, state);
			}
		}

		/// <summary>
		/// Only stores the decoded state; applying it waits until OnDataListReady has rendered the
		/// fields.
		/// </summary>
		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
			if (savedInstanceState != null)
			{
				var state = savedInstanceState.GetString(WorkingStateKey);
				if (state != null)
				{
					WorkingStateObject = JsonConvert.DeserializeObject<WorkingState>(state);
				}
			}
		}

		/// <summary>
		/// Writes saved values and errors back into the re-rendered views. It assumes
		/// WorkingStateObject.Fields has an entry for each rendered view, in the same order as
		/// GetWorkingState produced.
		/// </summary>
		private void RestoreWorkingState()
		{
			if (WorkingStateObject == null)
			{
				return; //NO previous valid working state available
			}

			if (viewModel.IsSelfServiceProfileDataAvailable)
			{
				for (int i = 0; i < fields.Count; i++)
				{
					var profile = viewModel.ProfileData[i];
					var state = WorkingStateObject.Fields[i];
					View view = fields[i];
					switch (profile.FieldType)
					{
						case FieldType.TEXT:
						case FieldType.EMAIL:
						case FieldType.SMS:
							var editText = view.FindViewById<AHEditText>(Resource.Id.editText);
							var errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
							var errorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
							editText.Text = state.Value;
							if (string.IsNullOrWhiteSpace(state.ErrorMessage))
							{
								errorText.Text = string.Empty;
								errorText.Visibility = ViewStates.Gone;
								errorIndicatorLabel.Visibility = ViewStates.Gone;
							}
							else
							{
								errorText.Text = state.ErrorMessage;
								errorText.Visibility = ViewStates.Visible;
								errorIndicatorLabel.Visibility = ViewStates.Visible;
							}
							break;
						case FieldType.PHONE:
							var editTextPhone = view.FindViewById<AHEditText>(Resource.Id.editText);
							var extText = view.FindViewById<AHEditText>(Resource.Id.extText);
							var errorTextPhone = view.FindViewById<AHTextView>(Resource.Id.errorText);
							var errorIndicatorLabelPhone = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
							// Phone state was saved as "number|ext", for example "5551234|12";
							// both boxes are set only when the split gives exactly two parts.
							string[] phoneValues = state.Value.Split('|');
							if (phoneValues != null && phoneValues.Length == 2)
							{
								editTextPhone.Text = phoneValues[0];
								extText.Text = phoneValues[1];
							}
							if (string.IsNullOrWhiteSpace(state.ErrorMessage))
							{
								errorTextPhone.Text = string.Empty;
								errorTextPhone.Visibility = ViewStates.Gone;
								errorIndicatorLabelPhone.Visibility = ViewStates.Gone;
							}
							else
							{
								errorTextPhone.Text = state.ErrorMessage;
								errorTextPhone.Visibility = ViewStates.Visible;
								errorIndicatorLabelPhone.Visibility = ViewStates.Visible;
							}
							break;
						case FieldType.PICKER:
							var spinner = view.FindViewById<CustomSpinner>(Resource.Id.spinner);
							var pickerErrorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
							var pickerErrorIndicatorLabel = view.FindViewById<AHTextView>(Resource.Id.errorIndicatorLabel);
							// The picker state is a position string such as "2", which refers to
							// the list order produced by the new RenderFormUI pass.
							spinner.SetSelection(int.Parse(state.Value));
							if (string.IsNullOrWhiteSpace(state.ErrorMessage))
							{
								pickerErrorText.Text = string.Empty;
								pickerErrorText.Visibility = ViewStates.Gone;
								pickerErrorIndicatorLabel.Visibility = ViewStates.Gone;
							}
							else
							{
								pickerErrorText.Text = state.ErrorMessage;
								pickerErrorText.Visibility = ViewStates.Visible;
								pickerErrorIndicatorLabel.Visibility = ViewStates.Visible;
							}
							break;
					}
					// Focus returns to the field whose tag was saved, defaulting to "field_0".
					var v = formContainer.FindViewWithTag(WorkingStateObject.TagOfFocusedField);
					if (v != null)
					{
						v.RequestFocusFromTouch();
					}
				}
				// Restores the save button and Done item to their saved state.
				if (WorkingStateObject.IsSaveButtonEnabled)
				{
					EnableSaveButton();
				}
				else
				{
					DisableSaveButton();
				}
			}
			// Cleared so a later OnDataListReady does not reapply old state.
			WorkingStateObject = null;
		}
		/// <summary>
		/// Snapshots each field's raw widget content and visible error text, not the model. If
		/// nothing has been focused, the focus tag defaults to the first field.
		/// </summary>
		private WorkingState GetWorkingState()
		{
			WorkingState state = new WorkingState();
			state.IsSaveButtonEnabled = viewModel.IsEdited;
			if (TagOfFocusedField == null)
			{
				state.TagOfFocusedField = FieldTagPrefix + "0";
			}
			else
			{
				state.TagOfFocusedField = TagOfFocusedField;
			}
			state.Fields = new List<WorkingFieldState>();
			for (int i = 0; i < viewModel.ProfileData.Count; i++)
			{
				var profile = viewModel.ProfileData[i];
				View view = fields[i];
				var profileFieldType = profile.FieldType;
				switch (profileFieldType)
				{
					case FieldType.TEXT:
					case FieldType.EMAIL:
					case FieldType.SMS:
						var editText = view.FindViewById<AHEditText>(Resource.Id.editText);
						var errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
						state.Fields.Add(new WorkingFieldState(editText.Text, errorText.Text));
						break;
					case FieldType.PHONE:
						var editTextPhone = view.FindViewById<AHEditText>(Resource.Id.editText);
						var extText = view.FindViewById<AHEditText>(Resource.Id.extText);
						var errorTextPhone = view.FindViewById<AHTextView>(Resource.Id.errorText);
						state.Fields.Add(new WorkingFieldState(editTextPhone.Text + '|' + extText.Text, errorTextPhone.Text));
						break;
					case FieldType.PICKER:
						var spinner = view.FindViewById<CustomSpinner>(Resource.Id.spinner);						
						// Picker errors are not saved, so RestoreWorkingState hides the picker
						// error.
						state.Fields.Add(new WorkingFieldState(spinner.SelectedItemPosition.ToString() ?? "", null));
						break;
				}
			}
			return state;
		}

		/// <summary>
		/// The public parameterless constructors give Json.NET a way to create these objects when
		/// deserializing.
		/// </summary>
		private class WorkingFieldState
		{
			public string Value;
			public string ErrorMessage;

			public WorkingFieldState()
			{

			}
			public WorkingFieldState(string value, string errorMessage)
			{
				Value = value;
				ErrorMessage = errorMessage;
			}
		}

		private class WorkingState
		{
			public List<WorkingFieldState> Fields;
			public bool IsSaveButtonEnabled;
			public string TagOfFocusedField;
			public WorkingState()
			{

			}
			public WorkingState(List<WorkingFieldState> fields, bool isSAveButtonEnabled, string tagOfFocusedField)
			{
				Fields = fields;
				IsSaveButtonEnabled = isSAveButtonEnabled;
				TagOfFocusedField = tagOfFocusedField;
			}
		}

        /// <summary>
        /// Renders AttributeValue.Name for each entry. A "HINTTEXT" entry at position 0 shows as
        /// hint text in the closed spinner and is hidden in the drop-down.
        /// </summary>
        internal class PickerAdapter : ArrayAdapter<AttributeValue>
		{
			Context context;
			List<AttributeValue> valueList;

			/// <summary>
			/// Values in dp, converted to pixels in CustomView.
			/// </summary>
			private int leftPadding = 15;
			private int padding = 12;
			private int rightPadding = 50;

			public PickerAdapter(Activity context, int resouceId, int textviewId, List<AttributeValue> list) : base(context, resouceId, textviewId, list)
			{
				this.context = context;
				valueList = list;
			}

			/// <summary>
			/// Closed spinner: the placeholder's text is moved into Hint so it uses hint styling.
			/// The row's own left padding is zeroed.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
                View view = CustomView(position, convertView, parent, false);
                if (position == 0 && "HINTTEXT".Equals(valueList[position].CommonName))
				{
					var viewText = view.FindViewById<AHTextView>(Resource.Id.title);
					viewText.Hint = viewText.Text;
					viewText.Text = null;
				}
				view.SetPadding(0, view.PaddingTop, view.PaddingRight, view.PaddingBottom);
				return view;
			}

			/// <summary>
			/// The placeholder row becomes an empty View, so it cannot be picked. Otherwise row 0,
			/// which is the current value after reordering, gets the selected background.
			/// </summary>
			public override View GetDropDownView(int position, View convertView, ViewGroup parent)
			{
				View view = CustomView(position, convertView, parent, true);
                if (position == 0)
                {
                    if("HINTTEXT".Equals(valueList[position].CommonName))
                    {
                        return new View(context);
                    }
                    else
                    {
                        view.SetBackgroundResource(Resource.Drawable.spinner_drop_down_background_selected);
                    }
                }
				return view;
			}

			/// <summary>
			/// Inflates a new row on every call and ignores convertView. The label keeps its layout
			/// text when Name is empty, and left padding is added only in the drop-down.
			/// </summary>
			public View CustomView(int position, View convertView, ViewGroup parent, bool isDropDownView)
			{
				LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
				convertView = inflater.Inflate(Resource.Layout.view_status_adapter_row, parent, false);
				AHTextView label = convertView.FindViewById<AHTextView>(Resource.Id.title);

				var name = valueList[position].Name;

				if (!string.IsNullOrEmpty(name))
				{
					label.Text = name;
				}

				label.SetPadding(isDropDownView ? (int)UtilsHelper.ConvertDpToPixel(Context, leftPadding) : 0, (int)UtilsHelper.ConvertDpToPixel(Context, padding),
							   (int)UtilsHelper.ConvertDpToPixel(Context, rightPadding), (int)UtilsHelper.ConvertDpToPixel(Context, padding));
				return convertView;
			}
		}
	}
}
