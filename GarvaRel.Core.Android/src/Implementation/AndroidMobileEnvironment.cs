using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Core.Android.Source;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Services;
using AuthService = GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using Plugin.CurrentActivity;
using Xamarin.Essentials;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class AndroidMobileEnvironment : global::Shared.Interface.IEnvironment
    {
        public Dictionary<string, AutomationEmailVerifier.UserAndDevice> EmailHashes => new Dictionary<string, AutomationEmailVerifier.UserAndDevice>()
        {
            { "tester.one@mail.example", new AutomationEmailVerifier.UserAndDevice { Udid = "aa465d0b65775db2", Hash = "299757200c1a3f8269fd2a3a8e86e90430c880083eca8420386690d77fdb461b" } },
            { "tester.two@mail.example", new AutomationEmailVerifier.UserAndDevice { Udid = "aa465d0b65775db2", Hash = "28a48b0ac8f9fcca46a5f843c5dcd2e27312dd7f781995576939e6f0cffee098" } },
            { "tester.three@mail.example", new AutomationEmailVerifier.UserAndDevice { Udid = "aa465d0b65775db2", Hash = "06666afe818645391065f07b95379e89d1432ad8bdb916c8d1b112250090b2f6" } },
            { "tester.four@mail.example", new AutomationEmailVerifier.UserAndDevice { Udid = "beff55b7eb092657", Hash = "1513ac739d323bc840b2962b1e27f6e6726caeba2b799516df3d281238296fa2" } }
        };

        public bool IsDEBUG
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public string WorkingFolderPath()
        {
            return WorkingDocumentsPath();
        }

        public string WorkingDocumentsPath()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }

        public bool IsRefreshScreenRequired()
        {
            return true;
        }

        public void WriteToConsole(string value)
        {
            System.Console.WriteLine(value);
        }

        public string PlatformCode() => "22";

        public string PlatformName() => "Android";

        public void OAuthLogin(AuthService.CustomOAuth2Authenticator authenticator)
        {
            var presenter = new Xamarin.Auth.Presenters.OAuthLoginPresenter();
            presenter.Login(authenticator);
        }

        public async Task SmartCardAuthenticationAsync(System.Uri uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.External);
        }

        public string Manufacturer()
        {
            return global::Android.OS.Build.Manufacturer;
        }

        public bool CheckLocationPermission()
        {
            if (global::Android.OS.Build.VERSION.SdkInt > global::Android.OS.BuildVersionCodes.Q)
            {
                //From API Level > Android 10 - for background always.
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
