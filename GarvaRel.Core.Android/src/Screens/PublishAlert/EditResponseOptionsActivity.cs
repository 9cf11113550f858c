/*
 * Runs a screen for editing the response options of an alert being published, with the view
 * model's working text list as the data store. Each row is inflated with an EditText and an error
 * label, which are appended to two parallel lists whose positions match the working list. Each
 * edit writes the trimmed text back to the view model and runs validation for empty, too long and
 * duplicate entries. Validation sets the Enabled flag and redraws the options menu, which enables
 * or dims the Done item. Deleting a row rebuilds every row, and Done closes the screen with an OK
 * result only when no blocking error is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel.PublishAlert;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    /// <summary>
    /// Orientation, screen size and keyboard changes are listed here, so they do not recreate the
    /// activity and the rows stay as they are; the save and restore methods cover other
    /// recreations.
    /// </summary>
    [Activity(Label = "Response Options", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]

    public class EditResponseOptionsActivity : BaseActivity
    {
        #region FIELDS

        AHTextView networkWarning;
        ViewGroup responsesContainer;
        AHTextView tvAddResponseOption;
        IMenuItem DoneButton;
        /// <summary>
        /// While true, ShowErrorMessageIfAny returns at once, so text that is assigned as rows are
        /// built is not validated.
        /// </summary>
        bool CanSkipFirstErrorText;
        /// <summary>
        /// This list and the next are parallel to the view model's working list, so entry i in each
        /// belongs to row i. They are appended in row order and cleared together in DeleteRow.
        /// </summary>
        List<AHTextView> errorTextViewList = new List<AHTextView>();
        List<EditText> responseEditTextList = new List<EditText>();
        /// <summary>
        /// Drives the Done item's enabled state and icon alpha in OnPrepareOptionsMenu, and decides
        /// in SaveResponseOptions whether the screen may close.
        /// </summary>
        bool Enabled = true;
        const string ResponseListKey = "responses_list_key";
        /// <summary>
        /// Only the plain space is split on, so RemoveExtraSpaces leaves tabs and other whitespace
        /// in place.
        /// </summary>
        readonly char[] Whitespace = new char[] { ' ' };

        #endregion

        /// <summary>
        /// Shared instance. The working list lives there rather than in this activity, and rows are
        /// always built from it.
        /// </summary>
        PublishAlertViewModel viewModel;

        #region PUBLIC METHODS

        protected override void ManageOnCreate(Bundle bundle)
        {
            // Set the layout compoenets
            SetContentView(Resource.Layout.activity_edit_response_option);

            // Set up the action bar
            AndroidX.AppCompat.Widget.Toolbar toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, Res.strings.response_options, true, true);

            // Get the IU objects
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            responsesContainer = FindViewById<ViewGroup>(Resource.Id.resposeOptionContainer);
            tvAddResponseOption = FindViewById<AHTextView>(Resource.Id.btnAddResponseOption);
            tvAddResponseOption.Text = Res.strings.response_option;
            tvAddResponseOption.Click += (sender, e) =>
            {
                AddEmptyRow();
            };

            // Get the view model
            viewModel = PublishAlertViewModel.Instance;
            // A null bundle means a fresh start. After a recreation the rows are built in
            // OnRestoreInstanceState instead, so this prevents building them twice.
            if (bundle == null)
            {
                AddResponseOptions();
            }            
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Save the data here
            base.OnSaveInstanceState(outState);

            if (outState != null)
            {
                outState.PutStringArrayList(ResponseListKey, viewModel.GetWorkingResponseTextList());
            }
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            // Restore the data here
            base.OnRestoreInstanceState(savedInstanceState);

            // Rows are rebuilt from the view model's working list, not from the bundle, and the
            // flag skips validation while row 0 is created.
            if(savedInstanceState !=null && viewModel.GetWorkingResponseTextList().Count > 0)
            {
                AddResponseRows(true);
            }
        }

        #endregion

        private void AddResponseOptions()
        {
            if (viewModel.GetWorkingResponseTextList().Count > 0)
            {
                AddResponseRows();
            }
        }

        /// <summary>
        /// Each handler captures index, so rows must be rebuilt when positions shift, which
        /// DeleteRow does. The Tag holds a bool for "newly added", and such a row is not flagged as
        /// empty until text has been typed in it.
        /// </summary>
        private RelativeLayout CreateResponseRow(string option, int index, bool newlyAdded)
        {
            // Create an instance of the layout
            RelativeLayout itemView = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.view_edit_response_row, responsesContainer, false);

            // Get the UI components
            EditText ed = itemView.FindViewById<EditText>(Resource.Id.editText);
            ImageView button = itemView.FindViewById<ImageView>(Resource.Id.deleteButton);
            AHTextView errorText = itemView.FindViewById<AHTextView>(Resource.Id.errorText);

            // Tag must be set before Text is assigned below, because assigning it fires
            // AfterTextChanged, which casts and reads the Tag.
            ed.Tag = newlyAdded;
            ed.RequestFocus();

            if (newlyAdded)
            {
                this.ShowKeyboard(this.CurrentFocus);
            }

            // The lists get these entries before the text is assigned, so the validation that
            // assignment triggers can find this row at errorTextViewList[index].
            responseEditTextList.Add(ed);
            errorTextViewList.Add(errorText);

            // Wire their events
            button.Click += (sender, e) =>
            {
                // Deleting is allowed when the view model's response list is empty or more than
                // one working entry exists. Otherwise the min-limit message is shown and the
                // current Enabled value is passed, so the Done state is left unchanged.
                if (viewModel.GetResponseTextList().Count() == 0 || viewModel.GetWorkingResponseTextList().Count > 1)
                {
                    DeleteRow(index);
                }
                else
                {
                    DisplayErrorMessage(ed, errorText, Res.strings.response_options_min_limit, Enabled);
                }
            };

            ed.AfterTextChanged += (sender, e) =>
            {
                string str = e.Editable.ToString().Trim();
                viewModel.UpdateResponseText(index, str);

                // Once non-empty text is typed, the row stops counting as new, so clearing it
                // later shows the empty error.
                if (!string.IsNullOrEmpty(str) && (bool)ed.Tag)
                {
                    ed.Tag = false;
                }

                ShowErrorMessageIfAny(ed, str, index);
            };

            // Assign the object properties
            if (itemView != null && ed != null && button != null)
            {
                // This assignment fires AfterTextChanged, which stores the trimmed option at index
                // and validates unless CanSkipFirstErrorText is set.
                ed.Text = option;
                ed.SetSelection(option.Length);
            }

            return itemView;
        }

        private void AddResponseRows(bool CanExecuteFirstErrorTextSkip=false)
        {
            // Add the view for holding each option + remove button to the exist container
            for (int i = 0; i < viewModel.GetWorkingResponseTextList().Count; i++)
            {
                // Only row 0 is flagged to skip validation, and only when rows are rebuilt after
                // restore or delete. The flag is still set while the later rows' text is assigned,
                // so setting their text does not trigger validation either; it is cleared once all
                // rows are built.
                CanSkipFirstErrorText = (i == 0 && CanExecuteFirstErrorTextSkip) ? true : false;

                // Get the string
                string option = viewModel.GetWorkingResponseTextList().ElementAt(i);
                // The flag is set just above only for i == 0, so row 0 skips validation and later
                // rows validate as their text is assigned, with the lists holding only the rows
                // built so far.
                RelativeLayout itemView = CreateResponseRow(option, i, false);

                if (itemView != null)
                {
                    this.responsesContainer.AddView(itemView);
                }
            }

            CanSkipFirstErrorText = false;
        }

        private void AddEmptyRow()
        {
            // No skipping for the newly added row
            CanSkipFirstErrorText = false;

            // Add an empty row entry for the response
            viewModel.AddNewResponseOption();
            // The entry is added to the view model first, so Count - 1 is the new row's index and
            // matches the list position it takes in CreateResponseRow.
            RelativeLayout itemView = CreateResponseRow(string.Empty, viewModel.GetWorkingResponseTextList().Count - 1, true);
            
            if (itemView != null)
            {
                responsesContainer.AddView(itemView);
            }

            UpdateDoneButton();
        }

        /// <summary>
        /// Validates row index after an edit and refreshes the other rows. For example, with the
        /// working list ["Yes", "no", "YES"], grouping by lowercased text with runs of spaces
        /// collapsed gives yes:[Yes, YES] and no:[no]. Skip(1) keeps ["YES"], which normalises to
        /// ["yes"], so the edited row is marked only if its own text normalises to "yes".
        /// </summary>
        private void ShowErrorMessageIfAny(EditText ed, string s, int index)
        { 
            if(CanSkipFirstErrorText)
            {
                return;
            }

            // No specific error handling is need for the newly added row
            AHTextView errorTV = errorTextViewList.ElementAt(index);
            // The row is reset to the normal look first, so only the checks below can leave an
            // error on it.
            errorTV.Visibility = ViewStates.Invisible;
            ed.SetBackgroundResource(Resource.Drawable.background_edit_text_normal);

            // An empty row that is still newly added gets no error here. The length check uses the
            // trimmed text against ResponseMaxLength.
            if (!(bool)ed.Tag && string.IsNullOrEmpty(s))
            {
                DisplayErrorMessage(ed, errorTV, Res.strings.response_option_connot_be_empty, false);
            }
            else if (s.Length > viewModel.ResponseMaxLength)
            {
                DisplayErrorMessage(ed, errorTV, Res.strings.response_option_text_limit, false);
            }
            else
            { 
                // Check for duplicate entries, if duplicate entries are present show the error message
                List<string> selectedDuplicates = viewModel.GetWorkingResponseTextList().Where(i => !string.IsNullOrEmpty(i)).GroupBy(item =>RemoveExtraSpaces( item.ToLower())).SelectMany(grp => grp.Skip(1)).ToList();
                selectedDuplicates = selectedDuplicates.ConvertAll(d => RemoveExtraSpaces(d).ToLower());

                // This list contains the duplicate responses
                if (selectedDuplicates.Count > 0)
                {
                    // This is the duplicate value
                    if (selectedDuplicates.Contains(RemoveExtraSpaces(s).ToLower()))
                    {
                        DisplayErrorMessage(ed, errorTV, Res.strings.response_option_should_be_unique, false);
                    }

                    // These are other errors that needs to be re-check
                    for (int j = 0; j < this.errorTextViewList.Count; j++)
                    {
                        // Rows that are not part of a duplicate group get their stale errors
                        // re-checked, while rows in such groups keep whatever message they show.
                        if(!selectedDuplicates.Contains(RemoveExtraSpaces(viewModel.GetWorkingResponseTextList()[j]).ToLower()))
                        {
                            UpdateErrorText(j);
                        }
                    }
                }
                else // Check pending errors and re-check
                {
                    for (int j = 0; j < this.errorTextViewList.Count; j++)
                    {
                        UpdateErrorText(j);
                    }
                }
            }

            // DisplayErrorMessage above passes false, but this recomputes Enabled from all the
            // visible errors, so the final Done state comes from here.
            UpdateDoneButton();
        }

        private void DisplayErrorMessage(EditText ed, AHTextView errorText, string text, bool enabled)
        {
            errorText.Text = text;
            errorText.Visibility = ViewStates.Visible;
            Invalidate(enabled);
            ed.SetBackgroundResource(Resource.Drawable.background_edit_text_error);
        }

        /// <summary>
        /// Re-checks one row's visible error using the EditText's trimmed text. A stale unique
        /// message is cleared, and a min-limit message is replaced by an empty or length error, or
        /// cleared when neither applies.
        /// </summary>
        private void UpdateErrorText(int index)
        {
            AHTextView errorText = errorTextViewList.ElementAt(index);
            EditText ed = responseEditTextList.ElementAt(index);
            string str = ed.Text.ToString().Trim();

            // IsShown is true only when the label and all its ancestors are visible, so the
            // Invisible labels are skipped.
            if (errorText.IsShown)
            {
                if (errorText.Text == Res.strings.response_option_should_be_unique)
                {
                    ed.SetBackgroundResource(Resource.Drawable.background_edit_text_normal);
                    errorText.Visibility = ViewStates.Invisible;
                }

                if (errorText.Text == Res.strings.response_options_min_limit)
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        DisplayErrorMessage(ed, errorText, Res.strings.response_option_connot_be_empty, false);
                    }
                    else if (str.Length > viewModel.ResponseMaxLength)
                    {
                        DisplayErrorMessage(ed, errorText, Res.strings.response_option_text_limit, false);
                    }
                    else
                    {

                        ed.SetBackgroundResource(Resource.Drawable.background_edit_text_normal);
                        errorText.Visibility = ViewStates.Invisible;
                    }
                }
            }
        }

        /// <summary>
        /// Done stays valid unless a visible error still applies: the text is empty, over the
        /// limit, or the row shows the unique message. A visible min-limit message on valid text
        /// does not block it.
        /// </summary>
        private void UpdateDoneButton()
        {
            bool isValid = true;
            for (int i = 0; i < this.errorTextViewList.Count; i++)
            {
                AHTextView errorText = errorTextViewList.ElementAt(i);
                EditText ed = responseEditTextList.ElementAt(i);
                string str = ed.Text.ToString().Trim();

                if (errorText.IsShown)
                {
                    if (string.IsNullOrEmpty(str) || str.Length > viewModel.ResponseMaxLength || errorText.Text == Res.strings.response_option_should_be_unique)
                    {
                        isValid = false;
                        break;
                    }
                }
            }

            // Update the valid of the done button
            Invalidate(isValid);
        }

        private void Invalidate(bool enabled)
        {
            this.Enabled = enabled;
            // Makes the framework call OnPrepareOptionsMenu again, where the new Enabled value is
            // applied to the Done item.
            InvalidateOptionsMenu();
        }

        /// <summary>
        /// Splits on spaces and drops the empty pieces, so "  a   b " becomes "a b", and text made
        /// only of spaces becomes "".
        /// </summary>
        private string RemoveExtraSpaces(string input)
        {
            string[] matches = input.Split(Whitespace, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(" ", matches);
        }

        private void DeleteRow(int index)
        {
            // The bounds check keeps a stale index from reaching RemoveResponseOption.
            if (index != -1 && index < viewModel.GetWorkingResponseTextList().Count)
            {
                // Remove the keyboard
                this.HideKeyboard(this.CurrentFocus);

                // Remove from the list
                viewModel.RemoveResponseOption(index);
                // All rows are rebuilt because every handler's captured index after the removed
                // row is now off by one.
                errorTextViewList.Clear();
                responseEditTextList.Clear();
                responsesContainer.RemoveAllViews();
                AddResponseRows(true);
                // The rebuild skips validation for row 0, so the Done state is recomputed here
                // from the labels of the new rows.
                UpdateDoneButton(); // Ensure that the Done button will be valid
            }
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        /// <summary>
        /// Forces validation of every empty row, new ones included, then closes only if that leaves
        /// Done enabled. For example, a row that was added and left empty has its Tag cleared here,
        /// shows the empty error, and keeps the screen open.
        /// </summary>
        private void SaveResponseOptions()
        {
            // Temporary fix to for an edge scenario to show error messages
            this.HideKeyboard(tvAddResponseOption);

            // Save the data in actual response list for these options before leaving the page.
            for (int i = 0; i < viewModel.GetWorkingResponseTextList().Count; i++)
            {
                // The view model holds trimmed text, so a row containing only spaces also counts
                // as empty here.
                if (string.IsNullOrEmpty(viewModel.GetWorkingResponseTextList()[i]))
                {
                    EditText ed = responseEditTextList.ElementAt(i);
                    if ((bool)ed.Tag)
                    {
                        ed.Tag = false;
                    }
                    ShowErrorMessageIfAny(ed, "", i);
                }
            }

            if (Enabled)
            {
                // Configure the result
                Intent intent = new Intent();
                // The intent carries no extras. The edited options stay in the shared view model.
                SetResult(Result.Ok, intent);
                Finish();
            }
        }

        #region PARENT OVERRIDE METHODS

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override void OnBackPressed()
        {
            // Only the back path calls CreateWorkingResponseList. The Done path leaves the working
            // list as edited.
            viewModel.CreateWorkingResponseList();
            this.HideKeyboard(this.CurrentFocus);
            // DoneButton is assigned in OnPrepareOptionsMenu, and the icon's full alpha is
            // restored before leaving.
            this.DoneButton.Icon.Alpha = 255;
            base.OnBackPressed();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_done, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Get the done button for everyone to use it
            DoneButton = menu.FindItem(Resource.Id.action_done_button);
            DoneButton.SetTitle(Res.strings.done);
            DoneButton.SetEnabled(this.Enabled);

            // 255 is fully opaque, and 77 gives about 30% opacity (77 / 255) as the disabled look.
            DoneButton.Icon.Alpha = 255;
            if (!this.Enabled)
            {
                DoneButton.Icon.Alpha = 77;
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_done_button)
            {            
                SaveResponseOptions();
            }

            // The base handler still runs after Done, whether or not SaveResponseOptions finished
            // the activity.
            return base.OnOptionsItemSelected(item);
        }

        protected override void ManageThemeChange()
        {
        }

        protected override void ManageOnDestroy()
        {
            // Removes the rows without requesting a new layout pass, since the screen is being
            // destroyed.
            if (responsesContainer.ChildCount > 0)
            {
                responsesContainer.RemoveAllViewsInLayout();
            }
        }
        #endregion
    }
}
