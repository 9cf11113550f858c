using System;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Widget;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.OrganizationsDetails;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// The operator's jobs: the operator adds their own e-mail as a second registration (the staff one stays),
    /// becomes primary, publishes, and the staff registration is made primary again at the end.
    /// </summary>
    [Collection("App")]
    public class PublishTests
    {
        const string OperatorEmail = "operator@garvarel.test";
        readonly AppFixture app;

        public PublishTests(AppFixture app) => this.app = app;

        static AlertDialog ShowingDialog() => AndroidHost.Dialogs.LastOrDefault(d => d.IsShowing) as AlertDialog;

        /// <summary>What the collaboration page's script does once loaded: tells the app through its bridge.</summary>
        static void CollaborationPageLoaded(Activity home)
        {
            var bridge = home.FindViewById<Android.Webkit.WebView>(Resource.Id.collaborationWebview).JavascriptInterfaces["GarvaRelApp"];
            AndroidHost.Run(() => bridge.GetType().GetMethod("CollabInitCompleted").Invoke(bridge, null));
        }

        /// <summary>Manage organization → add organization → the operator's e-mail, verified, confirmed; it becomes primary.</summary>
        void AddOperator()
        {
            var home = AndroidHost.FrontActivity;
            CollaborationPageLoaded(home);
            AndroidHost.Run(() => home.FindViewById(Resource.Id.manageOrganization).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is SwitchOrganizationActivity, 10000));
            AndroidHost.FrontActivity.PerformOptionsItem(Resource.Id.action_add_organization);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is RegisterAdditionalActivity, 10000));
            var add = AndroidHost.FrontActivity;
            AndroidHost.Run(() => add.FindViewById<EditText>(Resource.Id.emailEntry).Text = OperatorEmail);
            add.PerformOptionsItem(Resource.Id.submitButton);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is VerifyEmailActivity, 30000));
            app.ClickVerificationLink(OperatorEmail);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is OrgConfirmationActivity, 60000));
            AndroidHost.FrontActivity.FindViewById(Resource.Id.button).PerformClick();
            // "Add another organization" notice (one button).
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            ShowingDialog().Click(DialogButtonType.Negative);
            BackToHome();
        }

        static void BackToHome()
        {
            for (int i = 0; i < 5 && !AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity && ShowingDialog() == null, 5000); i++)
                if (ShowingDialog() == null) AndroidHost.PressBack();
            Assert.IsType<HomeActivity>(AndroidHost.FrontActivity);
        }

        /// <summary>Manage organization → the connected organization of that user → "primary" switch → continue.</summary>
        static void MakePrimary(bool operatorUser)
        {
            if (OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator == operatorUser) return;
            var home = AndroidHost.FrontActivity;
            CollaborationPageLoaded(home);
            AndroidHost.Run(() => home.FindViewById(Resource.Id.manageOrganization).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is SwitchOrganizationActivity && AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.listView).Adapter?.Count > 1, 10000));
            var list = AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.listView);
            var connected = OrganizationConnection.Configurations.Values.First(o => o.User.IsOperator == operatorUser);
            var rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToList();
            var model = list.Adapter.GetType().GetField("viewModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(list.Adapter);
            int position = Enumerable.Range(0, list.Adapter.Count).First(p => ((dynamic)model).GetMenuByPosition(p).Organization.Id == connected.Id);
            AndroidHost.Run(() => rows[position].PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is OrganizationDetailsActivity, 10000));
            var toggle = AndroidHost.FrontActivity.FindViewById<Switch>(Resource.Id.primaryOrgToggle);
            AndroidHost.Run(() => toggle.Checked = true);
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            ShowingDialog().Click(DialogButtonType.Positive);
            Assert.True(AndroidHost.WaitFor(() => OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator == operatorUser, 15000));
            BackToHome();
        }

        /// <summary>The operator, primary, with the browser signed in to the management server.</summary>
        void AsOperator(Action job)
        {
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 10000));
            if (!OrganizationConnection.Configurations.Values.Any(o => o.User.IsOperator))
                AddOperator();
            MakePrimary(true);
            using (var http = new HttpClient())
                http.GetStringAsync(app.Server.Url + "/stand-in/signin?tenant=GARVA&username=operator&password=operator-pass").GetAwaiter().GetResult();
            try
            {
                job();
            }
            finally
            {
                BackToHome();
                MakePrimary(false);
            }
        }

        [Fact]
        public void OperatorSignsInAndPublishesATemplate()
        {
            AsOperator(() =>
            {
                int before;
                lock (app.Server.State.Lock) before = app.Server.State.Alerts.Count;
                var home = AndroidHost.FrontActivity;
                AndroidHost.Run(() => home.FindViewById(Resource.Id.publishingButton).PerformClick());
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is ScenariosListActivity
                    && AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.scenarioListView).ChildCount == 2, 20000));
                // Signed in: the token is stored for the operator.
                var org = OrganizationConnection.Instance.PrimaryOrganization;
                var token = DiContainer.Default.Resolve<IDao>().Find<APITokenTable>(t => t.UserID == org.User.UserId).GetAwaiter().GetResult();
                Assert.False(string.IsNullOrEmpty(token?.RefreshToken));

                var scenarios = AndroidHost.FrontActivity;
                AndroidHost.Run(() => scenarios.FindViewById<ListView>(Resource.Id.scenarioListView).GetChildAt(0).PerformClick());
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is PublishAlertActivity
                    && GarvaRel.App.Program.Describe(AndroidHost.FrontActivity).Contains("All staff"), 20000));
                var publish = AndroidHost.FrontActivity;
                AndroidHost.Run(() => publish.PerformOptionsItem(Resource.Id.sendButton));
                Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
                ShowingDialog().Click(DialogButtonType.Positive);
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 20000));

                lock (app.Server.State.Lock)
                {
                    var alert = app.Server.State.Alerts.Skip(before).Single();
                    Assert.Equal("Fire drill", alert.Title);
                    Assert.Equal(new[] { "operator", "staff" }, alert.Deliveries.Select(d => d.User.Login).OrderBy(l => l));
                }
                Assert.True(AndroidHost.WaitFor(() => DiContainer.Default.Resolve<IDao>().LoadAll<PublishEvent>().GetAwaiter().GetResult()
                    .Any(e => e.Status == UserEventStatus.Completed && !string.IsNullOrEmpty(e.Auid)), 10000));
            });
        }
    }
}
