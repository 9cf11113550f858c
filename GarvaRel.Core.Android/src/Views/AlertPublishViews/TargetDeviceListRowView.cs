/*
 * One selectable device row with a checkbox and a name. UpdateView binds a ListEntry and must run
 * before any tap, because both tap handlers read the bound entry. A user press on the checkbox or
 * a tap on the name goes to UpdateDeviceList. That method writes IsSelected on the shared entry
 * and reports its CommonName and new state to the callback given to the first constructor. Rows
 * made through the attribute-set constructors get no callback.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.PublishAlert;
namespace GarvaRel.Core.Android.Source.Views.AlertPublishViews
{


    public class TargetDeviceListRowView : LinearLayout
    {

        TextView nameText;
        CheckBox checkbox;
        private global::Android.Views.View separator;
        private ListEntry entryModel = null;
        private Action<string, bool> UpdateData;
        public string Name
        {
            get
            {
                return nameText.Text;
            }
            set
            {
                nameText.Text = value;
            }
        }

        public TargetDeviceListRowView(Context context, Action<string, bool> updateData) : base(context)
        {
            UpdateData = updateData;
            Initialize();
        }

        public TargetDeviceListRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public TargetDeviceListRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.list_target_device_row, this);
            checkbox = FindViewById<CheckBox>(Resource.Id.deviceNameCheckbox);
            nameText = FindViewById<TextView>(Resource.Id.deviceNameText);
            separator = FindViewById(Resource.Id.separator);

            checkbox.CheckedChange += Checkbox_CheckedChange;
        }

        private void Checkbox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Only pressed changes count as user input. Checked changes made by SetStatus, during
            // binding or after a name tap, arrive while the box is not pressed and are ignored.
            if (((CompoundButton)sender).Pressed)
            {
                if (e.IsChecked)
                {
                    // Checking reports only when the entry is not already selected, to avoid a
                    // duplicate report; unchecking always reports.
                    if (entryModel.IsSelected == false)
                    {
                        UpdateDeviceList(true);
                    }
                }
                else
                {
                    UpdateDeviceList(false);
                }
            }
        }

        public void UpdateView(ListEntry entry, bool showSeparator)
        {
            entryModel = entry;
            Name = entryModel.Name;
            checkbox.Enabled = true;
            nameText.Enabled = true;
            nameText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.textHeadingColor)));
            if (showSeparator)
                separator.Visibility = global::Android.Views.ViewStates.Visible;
            else
                separator.Visibility = global::Android.Views.ViewStates.Gone;
            // A new listener replaces the previous one on each bind, with a zero throttle
            // interval.
            nameText.SetOnClickListener(new ThrottlingOnClickListener(OnTextSelected, TimeSpan.Zero));
            SetStatus(entryModel.IsSelected);
        }

        private void OnTextSelected()
        {
            // Clicks outside touch mode, such as from a keyboard or d-pad, are ignored.
            if (nameText.IsInTouchMode)
            {
                if (entryModel.IsSelected == false)
                {
                    UpdateDeviceList(true);
                    SetStatus(true);
                }
                else
                {
                    UpdateDeviceList(false);
                    SetStatus(false);
                }
            }
        }

        public void SetStatus(bool status)
        {
            // The net effect is Checked = status; clearing it first means a true status always
            // ends checked.
            checkbox.Checked = false;
            if (status)
            {
                checkbox.Checked = true;
            }
            else
            {
                if(checkbox.Checked)
                {
                    checkbox.Checked = false;
                }
            }
        }

        private void UpdateDeviceList(bool isSelected)
        {
            // The entry object itself is changed, so any row later bound to it shows the new
            // state.
            entryModel.IsSelected = isSelected;
            UpdateData(entryModel.CommonName, isSelected);
        }
    }

}
