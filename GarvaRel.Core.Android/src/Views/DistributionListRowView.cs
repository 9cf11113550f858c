/*
 * One row of a distribution list: it shows an entry's name and a status icon, and when selected
 * swaps the icon for three buttons that set the entry to targeted, none or blocked. State and
 * selection live in the shared DistributionListViewModel. UpdateView reads both for the bound
 * ListEntry, and a button tap writes the new state back and asks the view model to deselect.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.ViewModel;
using AndroidX.Core.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    public class DistributionListRowView : LinearLayout
    {
        private LinearLayout buttonsContainer;
        private LinearLayout targetNameContainer;
        private TextView nameText;
        private ImageView statusIcon;
        private LinearLayout targeted_button;
        private LinearLayout blocked_button;
        private AHTextView targeted_button_text;
        private AHTextView blocked_button_text;
        private AHButton none_button;

        /// <summary>
        /// Holds the entry last bound by UpdateView. The status buttons use its target, so they
        /// rely on UpdateView having run first.
        /// </summary>
        private ListEntry entryModel;
        private readonly DistributionListViewModel viewModel;

        public string Name
        {
            get { return nameText.Text; }
            set
            {
                nameText.Text = value;
            }
        }

        /// <summary>
        /// Selected look: the name container is enabled, the heading is bold, the status icon is
        /// hidden but still takes space, and the state buttons are shown.
        /// </summary>
        public void Select ()
        {
            targetNameContainer.Enabled = true;
            TextViewCompat.SetTextAppearance(nameText, Resource.Style.AHHeadingStyle_Bold);
            statusIcon.Visibility = ViewStates.Invisible;
            buttonsContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The buttons are collapsed with Gone so the row shrinks back. When hide is true the icon
        /// keeps its space but is made invisible.
        /// </summary>
        public void Deselect (bool hide)
        {
            targetNameContainer.Enabled = false;
            TextViewCompat.SetTextAppearance(nameText, Resource.Style.AHHeadingStyle);
            statusIcon.Visibility = hide == true ? ViewStates.Invisible : ViewStates.Visible;
            buttonsContainer.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Only this constructor supplies the view model that UpdateView and the status buttons
        /// call into; the attribute-set constructors leave it unset.
        /// </summary>
        public DistributionListRowView(Context context, DistributionListViewModel viewModel) : base(context)
        {
            this.viewModel = viewModel;
            Initialize();
        }

        public DistributionListRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public DistributionListRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Writes the chosen state for the entry's target into the view model, then clears the
        /// selection through it.
        /// </summary>
        private void OnStatusButtonClicked(TargetState status)
        {
            viewModel.SetState(entryModel.target, status);
            viewModel.Deselect();
        }
        private void Initialize ()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.list_target_user_row, this);
            nameText = FindViewById<TextView>(Resource.Id.nameText);
            buttonsContainer = FindViewById<LinearLayout>(Resource.Id.buttonsContainer);
            targetNameContainer = FindViewById<LinearLayout>(Resource.Id.targetContainer);
            targetNameContainer.Enabled = false;
            statusIcon = FindViewById<ImageView>(Resource.Id.statusImage);
            targeted_button = FindViewById<LinearLayout>(Resource.Id.targeted_button);
            targeted_button_text = FindViewById<AHTextView>(Resource.Id.targeted_button_text);
            targeted_button_text.UseAutoResizeFont = true;
            none_button = FindViewById<AHButton>(Resource.Id.none_button);
            none_button.UseAutoResizeFont = true;
            blocked_button = FindViewById<LinearLayout>(Resource.Id.blocked_button);
            blocked_button_text = FindViewById<AHTextView>(Resource.Id.blocked_button_text);
            blocked_button_text.UseAutoResizeFont = true;

            targeted_button.Click += delegate {
                OnStatusButtonClicked(TargetState.Targeted);
            };

            none_button.Click += delegate {
                OnStatusButtonClicked(TargetState.None);
            };

            blocked_button.Click += delegate {
                 OnStatusButtonClicked(TargetState.Blocked);
            };

            InitializeText();
        }

        private void InitializeText ()
        {
            // The button labels come from the shared Res.strings table.
            targeted_button_text.Text = Res.strings.targeted;
            none_button.Text = Res.strings.none;
            blocked_button_text.Text = Res.strings.blocked;
        }

        /// <summary>
        /// The name is set before SetStatusView so the icon's content description picks up the new
        /// name. Selection takes priority over state: a selected row always shows its buttons.
        /// Otherwise a None row hides its icon and any other state shows it. Example: an unselected
        /// Blocked entry gets the blocked icon, visible, with blocked_button marked selected.
        /// </summary>
        public void UpdateView(ListEntry entry)
        {
            entryModel = entry;
            Name = entryModel.Name;

            var status = viewModel.GetState(entryModel.target);
            SetStatusView(status);

            if (viewModel.IsSelected(entry))
            {
                Select();
            }
            else
            {
                if (status == TargetState.None)
                {
                    Deselect(true);
                }
                else
                {
                    Deselect(false);
                }
            }
        }

        /// <summary>
        /// Sets the icon and marks exactly one of the three buttons Selected for the given state.
        /// The icon's Id is overwritten with a drawable resource id. Any state other than Blocked
        /// or Targeted falls to the default branch, which marks none_button; for None rows
        /// UpdateView keeps the icon invisible whether or not the row is selected.
        /// </summary>
        private void SetStatusView(TargetState type)
        {
            switch (type)
            {
                case TargetState.Blocked:
                    statusIcon.SetImageResource(Resource.Drawable.blocked);
                    statusIcon.Id = Resource.Drawable.blocked;
                    statusIcon.ContentDescription = Name;
                    targeted_button.Selected = false;
                    none_button.Selected = false;
                    blocked_button.Selected = true;
                    break;
                case TargetState.Targeted:
                    statusIcon.SetImageResource(Resource.Drawable.targeted);
                    statusIcon.Id = Resource.Drawable.targeted;
                    statusIcon.ContentDescription = Name;
                    targeted_button.Selected = true;
                    none_button.Selected = false;
                    blocked_button.Selected = false;
                    break;

                default:
                    statusIcon.SetImageResource(Resource.Drawable.targeted);
                    statusIcon.Id = Resource.Drawable.emptyTarget;
                    statusIcon.ContentDescription = Name;
                    targeted_button.Selected = false;
                    none_button.Selected = true;
                    blocked_button.Selected = false;
                    break;
            }
        }
    }
}
