/*
 * Edits an alert's title and body and, when the primary organization supports it, the alert's
 * severity and type, then returns the values to the caller in a result Intent. The selected
 * severity and type arrive as Intent extras as common names, together with parallel arrays of
 * common names and display names. The spinners show display names and map a choice back to its
 * common name by index. On Done, the text is validated: errors appear inline and Done stays
 * disabled until the user edits the field at fault, while valid input is returned with Result.Ok
 * and the activity finishes. SeverityAndTypeAdapter draws each spinner row with an icon looked up
 * from the common name. CustomSpinner reports when it opens and closes, and the activity uses this
 * to hide the keyboard. The static selected positions are shared with the adapter for
 * highlighting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using Java.Util;
using Res;
using static Android.Views.View;
using static GarvaRel.Shared.Utils.EventUtils;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    /// <summary>
    /// Orientation, screen-size and keyboard changes are handled by the activity itself, so they do
    /// not recreate it. The bundle save and restore covers other recreation. The soft keyboard
    /// starts hidden, and the layout resizes when the keyboard shows.
    /// </summary>
    [Activity(Label = "TitleBodyEditingActivity", WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class TitleBodyEditingActivity : BaseActivity, CustomSpinner.OnSpinnerEventsListener
    {
        /// <summary>
        /// This flag is read by OnPrepareOptionsMenu to enable or dim Done. It becomes false after
        /// a failed validation and true again once the error views are hidden.
        /// </summary>
        private bool Enabled = true;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private AHTextView networkWarning;
        private AHTextView titleLbl;
        private AHEditText titleEt;
        private AHTextView messageLbl;
        private AHEditText messageEt;
        private AHTextView severityLbl;
        private CustomSpinner severitySpinner;
        private AHTextView typeLbl;
        private CustomSpinner typeSpinner;
        private IMenuItem doneButton;
        private AHTextView errorText;
        private AHTextView errorTextMsg;
        private SeverityAndTypeAdapter severityAdapter;
        private SeverityAndTypeAdapter typeAdapter;
        private string selectedSeverityCN;
        private string selectedTypeCN;
        /// <summary>
        /// These statics hold the drop-down position to highlight, with -1 meaning none. They are
        /// static so that SeverityAndTypeAdapter can read them, and both adapters check both
        /// values.
        /// </summary>
        public static int selectedSeverityPosition = -1;
        public static int selectedTypePosition = -1;
        /// <summary>
        /// The CN and DN arrays are parallel: index i of a CN array is the common name for index i
        /// of the matching DN array.
        /// </summary>
        private string[] severityCNList, severityDNList, typeCNList, typeDNList;

        private const String SeverityKey = "severity_key";
        private const String TypeKey = "type_key";
        private const String SeverityListKey = "severity_list_key";
        private const String SeverityCNListKey = "severity_cn_list_key";
        private const String TypeListKey = "type_list_key";
        private const String TypeCNListKey = "type_cn_list_key";

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_title_body_edit);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.alert_content, true, true);

            severityLbl = FindViewById<AHTextView>(Resource.Id.severityLabel);
            typeLbl = FindViewById<AHTextView>(Resource.Id.typeLabel);
            severitySpinner = FindViewById<CustomSpinner>(Resource.Id.severitySpinner);
            typeSpinner = FindViewById<CustomSpinner>(Resource.Id.typeSpinner);

            titleLbl = (AHTextView)FindViewById(Resource.Id.titleLabel);
            messageLbl = (AHTextView)FindViewById(Resource.Id.messageLabel);

            titleEt = FindViewById<AHEditText>(Resource.Id.titleEdit);
            messageEt = FindViewById<AHEditText>(Resource.Id.messageEdit);
            errorText = (AHTextView)FindViewById(Resource.Id.errorText);
            errorTextMsg = (AHTextView)FindViewById(Resource.Id.errorTextMsg);

            // Editing the title clears only the title error. Done is re-enabled only if the
            // message error is not also shown.
            titleEt.AfterTextChanged += (sender, e) =>
            {
                errorText.Visibility = ViewStates.Gone;
                if (!Enabled && !errorTextMsg.IsShown) {
                    Enabled = true;
                }
                this.InvalidateOptionsMenu();
            };

            // This mirrors the title handler: editing the message clears the message error, and
            // Done is re-enabled only when the title error is gone as well.
            messageEt.AfterTextChanged += (sender, e) =>
            {
                errorTextMsg.Visibility = ViewStates.Gone;
                if (!Enabled && !errorText.IsShown) {
                    Enabled = true;
                }
                this.InvalidateOptionsMenu();
            };

            // The hint is decided before SetLabels copies any title from the Intent. It is only
            // visible while the field is empty in any case.
            if (string.IsNullOrEmpty(titleEt.Text))
            {
                titleEt.Hint = strings.please_enter_3;
            }

            SetLabels();
            // A null bundle means a fresh start, so the lists come from the Intent. After
            // recreation, OnRestoreInstanceState reloads them from the bundle and calls
            // SetAdapters instead.
            if (bundle == null)
            {
                selectedSeverityCN = Intent.GetStringExtra("com.garvarel.panic.EXTRA_SEVERITY");
                selectedTypeCN = Intent.GetStringExtra("com.garvarel.panic.EXTRA_TYPE");
                severityCNList = Intent.GetStringArrayExtra("com.garvarel.panic.EXTRA_SEVERITY_CN_LIST");
                severityDNList = Intent.GetStringArrayExtra("com.garvarel.panic.EXTRA_SEVERITY_DN_LIST");
                typeCNList = Intent.GetStringArrayExtra("com.garvarel.panic.EXTRA_TYPE_CN_LIST");
                typeDNList = Intent.GetStringArrayExtra("com.garvarel.panic.EXTRA_TYPE_DN_LIST");

                SetAdapters();
            }
        }

        /// <summary>
        /// The selections and all four lists are saved, so the spinners can be rebuilt without the
        /// original Intent extras.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            if (outState != null)
            {
                outState.PutString(SeverityKey, selectedSeverityCN);
                outState.PutString(TypeKey, selectedTypeCN);
                outState.PutStringArray(SeverityListKey, severityDNList);
                outState.PutStringArray(SeverityCNListKey, severityCNList);
                outState.PutStringArray(TypeListKey, typeDNList);
                outState.PutStringArray(TypeCNListKey, typeCNList);
            }
        }

        /// <summary>
        /// This is the restore path's counterpart to the bundle == null branch in ManageOnCreate:
        /// it reloads the same six values and builds the spinners.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            if (savedInstanceState != null)
            {
                selectedSeverityCN = savedInstanceState.GetString(SeverityKey);
                selectedTypeCN = savedInstanceState.GetString(TypeKey);
                severityDNList = savedInstanceState.GetStringArray(SeverityListKey);
                severityCNList = savedInstanceState.GetStringArray(SeverityCNListKey);
                typeDNList = savedInstanceState.GetStringArray(TypeListKey);
                typeCNList = savedInstanceState.GetStringArray(TypeCNListKey);
                SetAdapters();
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // The up arrow behaves like Back, and the keyboard is hidden as well.
            OnBackPressed();
            HideKeyboard();
            return base.OnSupportNavigateUp();
        }

        private void HideKeyboard()
        {
            var view = CurrentFocus;
            if (view != null)
            {
                UtilsHelper.HideKeyboard(this, view);
            }
        }

        private void SetLabels()
        {
            titleLbl.Text = strings.title;
            messageLbl.Text = strings.body;
            if (Intent.GetStringExtra("com.garvarel.panic.EXTRA_TITLE") != null)
            {
                titleEt.Text = Intent.GetStringExtra("com.garvarel.panic.EXTRA_TITLE");
            }
            if (Intent.GetStringExtra("com.garvarel.panic.EXTRA_MESSAGE") != null)
            {
                messageEt.Text = Intent.GetStringExtra("com.garvarel.panic.EXTRA_MESSAGE");
            }
            // When the organization does not support severity and type, only the labels are hidden
            // here. SetAdapters hides the spinners.
            if(!IsAlertSeverityTypeSupported(Settings.Instance.PrimaryOrganizationId))
            {
                severityLbl.Visibility = ViewStates.Gone;
                typeLbl.Visibility = ViewStates.Gone;
            }
            else
            {
                // The title label gets 8 dp left and 15 dp top padding, converted to pixels, only
                // when the severity and type rows can be shown.
                titleLbl.SetPadding((int)UtilsHelper.ConvertDpToPixel(this, 8), (int)UtilsHelper.ConvertDpToPixel(this, 15), 0, 0);
                if (Intent.GetStringExtra("com.garvarel.panic.EXTRA_SEVERITY") != null)
                {
                    severityLbl.Visibility = ViewStates.Visible;
                    severityLbl.Text = strings.severity;
                }
                if (Intent.GetStringExtra("com.garvarel.panic.EXTRA_TYPE") != null)
                {
                    typeLbl.Visibility = ViewStates.Visible;
                    typeLbl.Text = strings.type;
                }
            }
        }

        private void SetAdapters()
        {
            // The same organization check as in SetLabels, so labels and spinners are hidden or
            // shown together.
            if (!IsAlertSeverityTypeSupported(Settings.Instance.PrimaryOrganizationId))
            {
                severitySpinner.Visibility = ViewStates.Gone;
                typeSpinner.Visibility = ViewStates.Gone;
            }
            else
            {
                if (selectedSeverityCN != null)
                {
                    // selectedSeverityCN must be in severityCNList; otherwise IndexOf returns -1
                    // and the array access throws.
                    int index = Array.IndexOf(severityCNList, selectedSeverityCN);
                    string selectedSeverityDN = severityDNList[index];
                    severitySpinner.Visibility = ViewStates.Visible;
                    severitySpinner.Prompt = selectedSeverityDN;
                    severitySpinner.SetSpinnerEventsListener(this);
                    // UpdateList moves the current choice to the front of both arrays, so
                    // SetSelection(0) shows it. For example, DN {X,Y,Z} with Y selected becomes
                    // {Y,X,Z}, and CN is reordered the same way, so the two arrays stay aligned as
                    // long as neither holds duplicates.
                    var dataSource = UpdateList(severityDNList, selectedSeverityDN);
                    var sourceValue = UpdateList(severityCNList, selectedSeverityCN);
                    severityAdapter = new SeverityAndTypeAdapter(this, Resource.Layout.view_adapter_row, Resource.Id.icon, Resource.Id.title, dataSource, sourceValue, true);
                    severitySpinner.Adapter = severityAdapter;
                    severitySpinner.SetSelection(0);

                    severitySpinner.ItemSelected += (sender, e) =>
                    {
                        // The type position is cleared because each adapter highlights a row
                        // matching either static. Otherwise both spinners would highlight the same
                        // index.
                        selectedTypePosition = -1;
                        selectedSeverityPosition = e.Position;
                        // e.Position refers to the reordered list, so the display name is looked
                        // up in the original severityDNList to find the matching common name.
                        string changedSeverityDN = severitySpinner.SelectedItem.ToString();
                        int indexNew = Array.IndexOf(severityDNList, changedSeverityDN);
                        selectedSeverityCN = severityCNList[indexNew];

                        // The adapter is rebuilt with the new choice moved to the front, using the
                        // same UpdateList ordering as the initial setup.
                        RunOnUiThread(() =>
                        {
                            var dataSource = UpdateList(severityDNList, changedSeverityDN);
                            var sourceValue = UpdateList(severityCNList, selectedSeverityCN);
                            severityAdapter = new SeverityAndTypeAdapter(this, Resource.Layout.view_adapter_row, Resource.Id.icon, Resource.Id.title, dataSource, sourceValue, true);
                            severitySpinner.Adapter = severityAdapter;
                            severityAdapter.NotifyDataSetChanged();
                            severitySpinner.RefreshDrawableState();
                        });
                    };
                }

                if (selectedTypeCN != null)
                {
                    // selectedTypeCN must also be present in typeCNList, or the -1 from IndexOf
                    // makes the indexing throw.
                    int index = Array.IndexOf(typeCNList, selectedTypeCN);
                    string selectedTypeDN = typeDNList[index];
                    typeSpinner.Visibility = ViewStates.Visible;
                    typeSpinner.Prompt = selectedTypeDN;
                    typeSpinner.SetSpinnerEventsListener(this);
                    var dataSource = UpdateList(typeDNList, selectedTypeDN);
                    var sourceValue = UpdateList(typeCNList, selectedTypeCN);
                    // The final false makes the adapter pick type icons and the "other" fallback
                    // instead of severity ones.
                    typeAdapter = new SeverityAndTypeAdapter(this, Resource.Layout.view_adapter_row, Resource.Id.icon, Resource.Id.title, dataSource, sourceValue, false);
                    typeSpinner.Adapter = typeAdapter;
                    typeSpinner.SetSelection(0);

                    typeSpinner.ItemSelected += (sender, e) =>
                    {
                        // The severity position is cleared so that only the type spinner's
                        // drop-down highlights its row.
                        selectedSeverityPosition = -1;
                        selectedTypePosition = e.Position;
                        string changedTypeDN = typeSpinner.SelectedItem.ToString();
                        // As with severity, the display name is mapped back to its common name
                        // through the original, unreordered arrays.
                        int indexNew = Array.IndexOf(typeDNList, changedTypeDN);
                        selectedTypeCN = typeCNList[indexNew];

                        RunOnUiThread(() =>
                        {
                            var dataSource = UpdateList(typeDNList, changedTypeDN);
                            var sourceValue = UpdateList(typeCNList, selectedTypeCN);
                            typeAdapter = new SeverityAndTypeAdapter(this, Resource.Layout.view_adapter_row, Resource.Id.icon, Resource.Id.title, dataSource, sourceValue, false);
                            typeSpinner.Adapter = typeAdapter;
                            typeAdapter.NotifyDataSetChanged();
                            typeSpinner.RefreshDrawableState();
                        });
                    };
                }
            }
        }

        /// <summary>
        /// Maps commonNames[i] to displayName[i]. ToDictionary throws on a repeated common name,
        /// and a shorter displayName array throws on indexing.
        /// </summary>
        private Dictionary<string,string> CreateDictionary(string[] commonNames, string[] displayName)
        {
            return Enumerable.Range(0, commonNames.Length)
                                .ToDictionary(i => commonNames[i], i => displayName[i]);
        }

        /// <summary>
        /// The selected item is put first, then every element of the array follows, and Distinct
        /// keeps each value's first occurrence. For example, {A,B,C} with B gives {B,A,B,C}, which
        /// becomes {B,A,C}. A selected item that is not in the array makes the result one element
        /// longer.
        /// </summary>
        private string[] UpdateList(string[] array,string selectedItem)
        {
            var list = new List<string>();
            list.Add(selectedItem);
            for(int i=0;i< array.Length; i++)
            {
                list.Add(array[i]);
            }            
            return list.Distinct().ToList().ToArray();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The keyboard is hidden after OnDoneButton. On success OnDoneButton has already
            // hidden it before Finish.
            if (item.ItemId == Resource.Id.action_done_button)
            {
                OnDoneButton();
                HideKeyboard();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Both error views are hidden first because IsValidateAlertContent decides its result by
        /// checking whether they are shown.
        /// </summary>
        public void OnDoneButton()
        {
            // Disable error, it will enable if error on validation
            errorText.Visibility = ViewStates.Gone;
            errorTextMsg.Visibility = ViewStates.Gone;

            Enabled = true;

            // Validation measures the trimmed text, but the result Intent carries the text exactly
            // as typed.
            var title = titleEt.Text.Trim();
            var msg = messageEt.Text.Trim();
            if (!IsValidateAlertContent(title, msg))
            {
                Enabled = false;
                InvalidateOptionsMenu();
                return;
            }
            InvalidateOptionsMenu();

            if (IsValidateAlertContent(title, msg))
            {
                Intent resultIntent = new Intent();
                resultIntent.PutExtra("com.garvarel.panic.EXTRA_TITLE", titleEt.Text);
                resultIntent.PutExtra("com.garvarel.panic.EXTRA_MESSAGE", messageEt.Text);
                // Severity and type are returned only when the organization supports them. In that
                // case they are the common names, not the display names.
                if (IsAlertSeverityTypeSupported(Settings.Instance.PrimaryOrganizationId))
                {
                    resultIntent.PutExtra("com.garvarel.panic.EXTRA_SEVERITY", selectedSeverityCN);
                    resultIntent.PutExtra("com.garvarel.panic.EXTRA_TYPE", selectedTypeCN);
                }
                SetResult(Result.Ok, resultIntent);
                HideKeyboard();
                Finish();
            }
        }

        //validation to have the exact length displayed on Title & Message in edittext
        public int TitleMaxLength => 100;
        public int MessageMaxLength => 4000;

        /// <summary>
        /// Computes the length after replacing range characters with replaceString. For example, 98
        /// characters with 2 replaced by 5 gives 98 - 2 + 5 = 101, which exceeds 100, so the result
        /// is false.
        /// </summary>
        public bool ValidateTextLength(string textField, int range, string replaceString, int max)
        {
            return ((textField.Length - range) + replaceString.Length) <= max;
        }

        //validation error messages display starts
        public bool IsValidateAlertContent(string title, string msg)
        {
            // A title shorter than 3 characters or longer than 100 sets the title error, and a
            // message longer than 4000 sets the message error. Both checks run, so both errors can
            // appear at once. The result is read back from IsShown, so the views must be hidden
            // beforehand, as OnDoneButton does.
            if (title == null || title.Length < 3)
            {
                errorText.Visibility = ViewStates.Visible;
                errorText.Text = errors.publishing_short_title_message;
            }
            else if (title.Length > TitleMaxLength)
            {
                errorText.Visibility = ViewStates.Visible;
                errorText.Text = errors.infra_short_text_maximum_length_message;
            }
            if (msg.Length > MessageMaxLength)
            {
                errorTextMsg.Visibility = ViewStates.Visible;
                errorTextMsg.Text = errors.infra_long_text_maximum_length_message;
            }
            if (errorText.IsShown || errorTextMsg.IsShown)
            {
                return false;
            }
            return true;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_done, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // GetItem(0) assumes the Done item is the first item from menu_done.
            doneButton = menu.GetItem(0);
            doneButton.SetTitle(strings.done);
            doneButton.SetEnabled(Enabled);
            // The alpha is reset to full (255) each time and lowered to 77, about 30%, while Done
            // is disabled.
            doneButton.Icon.Alpha = 255;
            if (!Enabled)
            {
                doneButton.Icon.Alpha = 77;
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            // The warning view is passed along so the shared handler can show or hide it as
            // connectivity changes.
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public void onSpinnerOpened()
        {
            // The keyboard is closed whenever either spinner starts to open its drop-down.
            UtilsHelper.HideKeyboard(this, CurrentFocus);
        }

        public void onSpinnerClosed()
        {
            
        }

        protected override void ManageThemeChange() {}
    }

    /// <summary>
    /// The base adapter holds the display names, so GetItem returns a display name. The parallel
    /// commonNameList supplies the common name at the same position for the icon lookup.
    /// </summary>
    class SeverityAndTypeAdapter : ArrayAdapter<string>
    {
        Context context;
        bool severityAdapter;
        string[] commonNameList = null;
        public SeverityAndTypeAdapter(Activity context, int resouceId, int imageViewId, int textviewId, string[] DNlist, string[] CNlist,bool severityAdapter) : base(context, resouceId, textviewId, DNlist)
        {
            this.context = context;
            this.severityAdapter = severityAdapter;
            commonNameList = CNlist;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CustomView(position, convertView, parent, severityAdapter);
        }
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = CustomView(position, convertView, parent, severityAdapter);
            // The chosen background is applied only in the drop-down, not to the closed spinner's
            // own view.
            if(position == TitleBodyEditingActivity.selectedSeverityPosition || position == TitleBodyEditingActivity.selectedTypePosition)
            {
                view.SetBackgroundResource(Resource.Drawable.spinner_selected_item_bg);
            }
            return view;
        }

        public View CustomView(int position, View convertView, ViewGroup parent,bool severityAdapter)
        {
            // A new row is inflated on every call, and the passed convertView is replaced rather
            // than reused.
            convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.view_adapter_row, parent, false);
            ImageView icon = convertView.FindViewById<ImageView>(Resource.Id.icon);
            AHTextView textView = convertView.FindViewById<AHTextView>(Resource.Id.title);
            if (severityAdapter)
            {
                // An empty or null display name falls back to the "unknown" text and the small
                // unknown-severity icon.
                if (!string.IsNullOrEmpty(GetItem(position)))
                {
                    string name = commonNameList[position];
                    string displayName = GetItem(position);
                    // The drawable name is built from the icon name. For example, "x.png" plus
                    // "_small" gives "x.png_small", and removing ".png" leaves "x_small".
                    // GetIdentifier returns 0 when no such drawable exists.
                    int id = context.Resources.GetIdentifier((EventUtils.GetSeverityIcon(name) + "_small").Replace(".png", ""), "drawable", Context.PackageName);
                    icon.SetImageResource(id);
                    textView.Text = displayName;
                }
                else
                {
                    textView.Text = strings.unknown;
                    icon.SetImageResource(Resource.Drawable.ic_severity_unknown_small);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(GetItem(position)))
                {
                    string name = commonNameList[position];
                    string displayName = GetItem(position);
                    // Type icons use the icon name with ".png" removed and no "_small" suffix.
                    int id = context.Resources.GetIdentifier(EventUtils.GetTypeIcon(name).Replace(".png", ""), "drawable", Context.PackageName);
                    icon.SetImageResource(id);
                    textView.Text = displayName;
                }
                else
                {
                    textView.Text = strings.other;
                    icon.SetImageResource(Resource.Drawable.ic_type_other);
                }
            }
            return convertView;
        }
    }

    /// <summary>
    /// Adds open and close notifications to Spinner. PerformClick marks the spinner as opened, and
    /// when the window regains focus after that, the spinner treats its drop-down as closed and
    /// notifies the listener.
    /// </summary>
    public class CustomSpinner : Spinner
    {
        public interface OnSpinnerEventsListener
        {
            void onSpinnerOpened();
            void onSpinnerClosed();
        }

        private OnSpinnerEventsListener mListener;
        private bool mOpenInitiated = false;

        public CustomSpinner(Context context) : base(context) {}
        /// <summary>
        /// Xamarin needs this constructor to wrap an existing Java instance of the view.
        /// </summary>
        public CustomSpinner(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {}
        public CustomSpinner(Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) {}
        public CustomSpinner(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) {}

        public override bool PerformClick()
        {
            // register that the Spinner was opened so we have a status
            // indicator for the activity(which may lose focus for some other reasons)
            mOpenInitiated = true;
            // Without a listener, the open is only recorded, so the closed event can still be
            // matched later.
            if (mListener != null)
            {
                mListener.onSpinnerOpened();
            }
            return base.PerformClick();
        }

        public void SetSpinnerEventsListener(OnSpinnerEventsListener onSpinnerEventsListener)
        {
            mListener = onSpinnerEventsListener;
        }

        // propagate the closed Spinner event to the listener from outside.
        public void performClosedEvent()
        {
            mOpenInitiated = false;
            if (mListener != null)
            {
                mListener.onSpinnerClosed();
            }
        }

        // A boolean flag indicating that the Spinner triggered an open event.
        // @return true for opened Spinner
        public bool hasBeenOpened()
        {
            return mOpenInitiated;
        }

        public override void OnWindowFocusChanged(bool hasWindowFocus)
        {
            base.OnWindowFocusChanged(hasWindowFocus);
            // Focus changes are ignored unless an open was recorded, so ordinary focus returns do
            // not raise a closed event.
            if (hasBeenOpened() && hasWindowFocus)
            {
                performClosedEvent();
            }
        }
    }
}
