using System;
using Android.App;
using GarvaRel.Core.Android.Source.Screens;
using Android.OS;
using GarvaRel.Core.Android.Source.Views;
using Android.Graphics;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared;
using GarvaRel.Shared.ViewModel;
using Android.Text;
using Google.Android.Material.Snackbar;

namespace GarvaRel.Core.Android
{
    /// <summary>
    /// Declaring these configuration changes keeps Android from recreating the activity on rotation
    /// or keyboard changes, so ManageOnCreate does not rerun and the tap counter is not reset.
    /// </summary>
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public class AboutUsActivity : BaseActivity
    {
        private AHTextView gdVersionText;
        private AHTextView gdLauncherVersionText;
        private AHTextView patentNotceText;
        private AboutUsViewModel viewModel;
        private global::Android.Views.ViewGroup versionLayout;
        /// <summary>
        /// Tap counter for the version area, kept between 0 and 5 and seeded from the flag's
        /// current state, so the next flip always takes five taps.
        /// </summary>
        private int buildTextClickCount;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_about_us);

            viewModel = new AboutUsViewModel();

            AndroidX.AppCompat.Widget.Toolbar toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, viewModel.AppName, true);
            FindViewById<AHTextView>(Resource.Id.aboutUsLabel).Text = viewModel.AboutUsNavigationTitle;
            FindViewById<AHTextView>(Resource.Id.versionLabel).Text = viewModel.ApplicationVersionLabel;
            FindViewById<AHTextView>(Resource.Id.versionText).Text = viewModel.ApplicationVersionText;

            versionLayout = FindViewById<global::Android.Views.ViewGroup>(Resource.Id.versionLayout);
            versionLayout.Click += OnClickBuildVersion;

            buildTextClickCount = Settings.Instance.IsDataObfuscationEnabled ? 5 : 0;
            gdVersionText = FindViewById<AHTextView>(Resource.Id.gdVersionText);
            gdLauncherVersionText = FindViewById<AHTextView>(Resource.Id.gdLauncherVersionText);
            FindViewById<AHTextView>(Resource.Id.copyright_textview).Text = viewModel.CopyrightTextUp;
            FindViewById<AHTextView>(Resource.Id.allRightReserveText).Text = viewModel.CopyrightTextLow;

            var website = FindViewById<AHTextView>(Resource.Id.website);
            patentNotceText = FindViewById<AHTextView>(Resource.Id.patentNotice_textview);
            if (!string.IsNullOrWhiteSpace(viewModel.LinkURL))
            {
                // The displayed text is LinkURL cut before its last slash, so a trailing slash or
                // final path segment is not shown; a tap still opens the full LinkURL through
                // OpenLink.
                SpannableString content = new SpannableString(viewModel.LinkURL.Substring(0, viewModel.LinkURL.LastIndexOf('/')));
                website.Append(content);
                website.SetLinkTextColor(Color.White);
                website.SetOnClickListener(new ThrottlingOnClickListener(OpenLink));
            }

            ShowUDIDInformation();
            ShowGdVersionText();
            ShowPatentNoticeTextAndLink();
        }

        private void ShowPatentNoticeTextAndLink()
        {
            string text = Res.strings.patent_notice_text;
            string patentLink = Res.strings.patent_notice_link;
            patentNotceText.Text = text;

            // This spannable replaces the plain Text set above and marks only the first occurrence
            // of the link string inside the notice text as clickable.
            SpannableString content = new SpannableString(text);
            AHInfoDialogFragment.CustomClickableSpan click = new AHInfoDialogFragment.CustomClickableSpan();
            click.Click += (v) => OpenPatentNoticeLink();
            int patentLinkIndex = text.IndexOf(patentLink);
            content.SetSpan(click, patentLinkIndex, patentLinkIndex + patentLink.Length, SpanTypes.ExclusiveExclusive);
            patentNotceText.TextFormatted = content;

            // LinkMovementMethod makes the TextView pass touches to the clickable span; without it
            // the span's Click would never fire.
            patentNotceText.MovementMethod = new global::Android.Text.Method.LinkMovementMethod();
        }

        private void OpenPatentNoticeLink()
        {
            string url = "https://patents.example/legal/virtual-patent-marking#mobile";
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "http://" + url;
            }

            DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(this, url);
        }

        private void OnClickBuildVersion(object sender, EventArgs e)
        {
            ToggleObfuscation();
        }

        private void ToggleObfuscation()
        {
            if (!Settings.Instance.IsDataObfuscationEnabled)
            {
                buildTextClickCount++;
                if (buildTextClickCount == 5)
                {
                    Settings.Instance.IsDataObfuscationEnabled = true;
                    DisplaySnackbar(versionLayout, "Data Obfuscation Enable");
                    ToggleDataObfuscation();
                }
            }
            else
            {
                buildTextClickCount--;
                if (buildTextClickCount == 0)
                {
                    Settings.Instance.IsDataObfuscationEnabled = false;
                    DisplaySnackbar(versionLayout, "Data Obfuscation Disable");
                    ToggleDataObfuscation();
                }
            }
        }

        private void DisplaySnackbar(global::Android.Views.View view, string message)
        {
            // The snackbar appears only for the application codes PAN and PBA, compared ignoring
            // case; for other codes the flag still changes, but without on-screen feedback.
            if (Settings.Instance.ApplicationCode.Equals("PAN", StringComparison.OrdinalIgnoreCase) || 
                Settings.Instance.ApplicationCode.Equals("PBA", StringComparison.OrdinalIgnoreCase))
            {
                Snackbar snackbar = Snackbar.Make(view, message, Snackbar.LengthLong);
                snackbar.Show();
            }
        }

        private void ShowUDIDInformation()
        {
            FindViewById<AHTextView>(Resource.Id.udidLabel).Text = viewModel.UDIDLabel;
            FindViewById<AHTextView>(Resource.Id.udidValue).Text = viewModel.UDIDValue;
        }

        void OpenLink()
        {
            string url = viewModel.LinkURL;
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "http://" + url;
            }
            DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(this, url);
        }

        private void ShowGdVersionText()
        {
            // Both versions must be set; otherwise the two views keep the visibility given in the
            // layout and their text is not changed.
            if (Settings.Instance.GDSDKVersion != null && Settings.Instance.GDLauncherVersion != null)
            {
                gdVersionText.Visibility = global::Android.Views.ViewStates.Visible;
                gdLauncherVersionText.Visibility = global::Android.Views.ViewStates.Visible;
                gdVersionText.Text = viewModel.GDSDKVersionText;
                gdLauncherVersionText.Text = viewModel.GDLauncherVersionText;
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // OnBackPressed runs before the base call, so the up arrow acts like the back button.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Overridden as an empty method, so this screen does nothing when the theme changes.
        /// </summary>
        protected override void ManageThemeChange() { }
    }
}
