using System;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class AboutUsViewModel
    {
        string currentYear
        {
            get { return DateTime.Now.Year.ToString(); }
        }
        public string patentText
        {
            // The resource text goes through string.Format even with no arguments, so any literal
            // braces in it must be doubled or the call throws FormatException.
            get { return string.Format(Res.strings.patent_notice_label_text); }
        }
        public string patentUrl
        {
            get { return string.Format(Res.strings.patent_notice_link); }
        }

        public string CopyrightText
        {
            get { return string.Format(Res.strings.copyright_garvarel, currentYear); }
        }

        public string CopyrightTextUp
        {
            get { return string.Format(Res.strings.copyright_garvarel_up, currentYear); }
        }

        public string CopyrightTextLow
        {
            get { return string.Format(Res.strings.copyright_garvarel_low); }
        }

        public string ApplicationVersionText
        {
            // Joins the label and the value with one space; the SDK, launcher and UDID texts
            // follow the same pattern.
            get { return $"{Res.strings.build_version} {Settings.Instance.VersionAndBuild}"; }
        }
        public string GDSDKVersionText
        {
            get { return $"{Res.strings.gdsdk_version_title} {Settings.Instance.GDSDKVersion}"; }
        }

        public string GDLauncherVersionText
        {
            get { return $"{Res.strings.gdlauncher_version_title} {Settings.Instance.GDLauncherVersion}"; }
        }

        public string AboutUsNavigationTitle
        {
            get { return Res.strings.about; }
        }

        public string ApplicationVersionLabel
        {
            get { return Res.strings.version; }
        }

        public string LinkText
        {
            // These three come from global::Shared.Utils.ResourceManager rather than Res.strings.
            get { return global::Shared.Utils.ResourceManager.about_us_website; }
        }

        public string LinkURL
        {
            get { return global::Shared.Utils.ResourceManager.about_us_website_url; }
        }

        public string AppName
        {
            get
            {
                return global::Shared.Utils.ResourceManager.app_name;
            }
        }

        public string UDIDLabel
        {
            get { return Res.strings.udid_label_text; }
        }

        public string UDIDValue
        {
            get
            {
                return $"{Res.strings.udid_value_description} {Settings.Instance.Udid}";
            }
        }

    }
}
