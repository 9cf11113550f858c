/*
 * Logs the operator into the publish service with a password and calls the success callback once a
 * publish service exists. PasswordEntered shows a busy indicator whose cancel action is
 * CancelRequested, which cancels the token source of the current attempt.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    public class OperatorLoginViewModel : ViewModel
    {
        private Action onLoginSuccess;
        private CancellationTokenSource tokenSource;
        public String OperatorUserName => orgConn.PrimaryOrganization.User.OperatorUserName;

        OrganizationConnection orgConn = OrganizationConnection.Instance;

        public OperatorLoginViewModel(System.Action onLoginSuccess)
        {
            this.onLoginSuccess = onLoginSuccess;
        }
        public async void PasswordEntered(string password)
        {
            using (await CreateBusyIndicator(Res.strings.logging_in, CancelRequested))
            {
                await AttemptLoginAsync(password);
            }
        }

        private async Task AttemptLoginAsync(String password)
        {
            // When a publish service already exists, login is skipped and success is reported
            // straight away.
            if (await OrganizationConnection.Instance.GetPublishService() == null)
            {
                // A fresh token source per attempt, so CancelRequested cancels only the login in
                // progress; before any attempt it does nothing.
                tokenSource = new CancellationTokenSource();
                // A cancelled login is only logged and any other exception is reported as
                // PublishingUnknownError; neither path calls onLoginSuccess.
                try
                {
                    Logger.Info("Attempting to Login");
                    await OrganizationConnection.Instance.LoginToPublishServiceAsync(password, tokenSource.Token);
                }
                catch (OperationCanceledException)
                {
                    Logger.Info("Operator login was cancelled by user");
                    return;
                }
                catch (Exception exception)
                {
                    ErrorHandler.Handle(exception, Error.PublishingUnknownError);
                    return;
                }
            }
            Logger.Info("Login Success");
            onLoginSuccess.Invoke();
        }

        public void CancelRequested()
        {
            tokenSource?.Cancel();
        }
    }
}
