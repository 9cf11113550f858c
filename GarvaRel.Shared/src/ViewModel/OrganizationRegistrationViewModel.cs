/*
 * Registers the user's verified email with an organization by code and connects to it. Register
 * validates the code and shows a cancellable busy indicator. It then either logs in to an
 * organization already stored for that email and code, or registers a new one with the server.
 * Before connecting, another organization given by id may be disconnected. The connected
 * organization is made primary and saved as the most recent, and onRegistered runs, while a result
 * of 0 runs onCancelConnect. Register turns cancellation and other exceptions into a false result.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class OrganizationRegistrationViewModel: RegistrationViewModel
    {
        #region Fields
        readonly int verifiedEmailId;
        /// <summary>
        /// Replaced after a cancellation, because a cancelled source stays cancelled and would
        /// abort every later registration.
        /// </summary>
        CancellationTokenSource tokenSource;

        // Event to inform registration facade that we're done here
        readonly Action onRegistered;
        readonly Action onCancelConnect;
        readonly Action OnSubscribedToPublicAlerts;
        #endregion // Fields
        public string DefaultOrgToken
        {
            get { return ""; }
        }
        #region Constructor
        public OrganizationRegistrationViewModel(object context, int verifiedEmailId, Action onRegistered, Action onCancelConnect, Action onSubscribedToPublicAlerts) : base(context)
        {
            this.onCancelConnect = onCancelConnect;
            this.onRegistered = onRegistered;
            this.verifiedEmailId = verifiedEmailId;
            this.OnSubscribedToPublicAlerts = onSubscribedToPublicAlerts;
            tokenSource = new CancellationTokenSource();
        }

        private async Task<DisconnectStatus> DisconnectBeforeConnect(int orgIdTodisconnectBeforeConnect)
        {
            // Disconnects only when the id is positive and a configuration is loaded for it.
            // Otherwise nothing is done and NOT_REQUIRED is returned.
            if (orgIdTodisconnectBeforeConnect > 0 && OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.ContainsKey(orgIdTodisconnectBeforeConnect))
            {
                await OrganizationConnection.DisconnectAsync(orgIdTodisconnectBeforeConnect, this);
                return DisconnectStatus.SUCCESS;
            }
            return DisconnectStatus.NOT_REQUIRED;
        }

        private async Task<int> ConnectToExistingOrganization(Organization registeredOrg, int orgIdTodisconnectBeforeConnect)
        {
            Logger.Info("User entered code for an organization that is already registered.");
            if (OrganizationConnection.IsConnected)
            {
                // Already connected to this organization, so its id is returned without logging in
                // or reconnecting.
                if (OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.ContainsKey(registeredOrg.Id))
                {
                    return registeredOrg.Id;
                }
                else
                {
                    var status = await DisconnectBeforeConnect(orgIdTodisconnectBeforeConnect);
                    if (status == DisconnectStatus.FAIL)
                    {
                        // Returning 0 makes RegisterAsync invoke onCancelConnect instead of
                        // onRegistered.
                        return 0;
                    }
                }
            }
            // Login gets no cancellation token, so Cancel cannot interrupt this path.
            await registeredOrg.Login(null, default(CancellationToken));
            await OrganizationConnection.ConnectAsync(registeredOrg);
            OrganizationConnection.SetOrganizationAsPrimary(registeredOrg);
            return registeredOrg.Id;
        }

        private async Task<int> ConnectToNewOrganization(VerifiedEmail verifiedEmail, string organizationCode, int orgIdTodisconnectBeforeConnect, CancellationToken token)
        {
            // Only this server registration receives the token that Cancel triggers.
            var org = await Organization.RegisterAsync(verifiedEmail, organizationCode, token);
            if (OrganizationConnection.IsConnected)
            {
                if (OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.ContainsKey(org.Id))
                {
                    return org.Id;
                }
                else
                {
                    string userId = "";
                    // The user id is read before disconnecting, because disconnecting may remove
                    // this configuration; it is only looked up for a positive id with a loaded configuration.
                    if(orgIdTodisconnectBeforeConnect > 0 && OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.ContainsKey(orgIdTodisconnectBeforeConnect))
                    {
                        userId = OrganizationConnection.Configurations[orgIdTodisconnectBeforeConnect].User.UserId;
                    }
                    var status = await DisconnectBeforeConnect(orgIdTodisconnectBeforeConnect);
                    if (status == DisconnectStatus.FAIL)
                    {
                        // Before 0 is reported, the remote PSS setting of the user read above is
                        // overwritten.
                        Settings.Instance.SetRemotePssUrl(userId, "");
                        return 0;
                    }
                }
            }
            await OrganizationConnection.ConnectAsync(org);
            OrganizationConnection.SetOrganizationAsPrimary(org);
            return org.Id;
        }

        async Task RegisterAsync(string organizationCode, VerifiedEmail verifiedEmail, int orgIdTodisconnectBeforeConnect)
        {
            // Captured once, so this registration keeps the token it started with even if
            // tokenSource is replaced later.
            var token = tokenSource.Token;
            Organization registeredOrg = await GetIfRegisteredToOrganization(verifiedEmail, organizationCode);
            // Both branches overwrite this value. Any result not above 0 leads to onCancelConnect.
            int connectedorgId = -1;
            if (registeredOrg != null)
            {
                connectedorgId = await ConnectToExistingOrganization(registeredOrg, orgIdTodisconnectBeforeConnect);
            }
            else
            {
                connectedorgId = await ConnectToNewOrganization(verifiedEmail, organizationCode, orgIdTodisconnectBeforeConnect, token);
            };

            if (connectedorgId > 0)
            {
                Settings.Instance.RecentConnectedOrganizationId = connectedorgId;
                onRegistered();
            }
            else
            {
                onCancelConnect();
            }
        }
        #region Command Handlers

        async Task RegisterAsync(string organizationCode, int orgIdTodisconnectBeforeConnect)
        {
            // The email is loaded by the id given at construction.
            var verifiedEmail = await DiContainer.Default.Resolve<IDao>().Find<VerifiedEmail>(verifiedEmailId);

            var loggerParams = new LoggerParams();
            loggerParams.WithMessage("Registering Organization")
                        .WithParam("c", GetType().Name);
            Logger.Info(loggerParams);
            loggerParams.Clear();

            // A null code throws here, and Register's general catch reports it as an
            // add-organization error.
            organizationCode = organizationCode.Trim();

            if (string.IsNullOrEmpty(organizationCode))
            {
                ErrorHandler.Handle(Error.RegistrationEmptyOrgCode);
                return;
            }

            // Empty and invalid codes are reported through ErrorHandler and return without any
            // connection attempt.
            if (!TextUtils.ValidateOrgCode(organizationCode))
            {
                ErrorHandler.Handle(Error.InvalidRegistrationOrgCode);
                return;
            }
            // Animate busy indicator as register happens
            using (await CreateBusyIndicator(Res.strings.connecting_to_organization, Cancel))
                await RegisterAsync(organizationCode, verifiedEmail, orgIdTodisconnectBeforeConnect);
        }

        /// <summary>
        /// Returns true whenever RegisterAsync finishes without throwing, including validation
        /// rejections and a 0 connect result. It returns false only after an exception.
        /// </summary>
        public async Task<bool> Register(string organizationCode, int orgIdTodisconnectBeforeConnect)
        {
            try
            {
                await RegisterAsync(organizationCode, orgIdTodisconnectBeforeConnect);
                return true;
            }
            catch (OperationCanceledException)
            {
                Logger.Info("User cancelled registration");
                tokenSource = new CancellationTokenSource();
            }
            catch (Exception e)
            {
                await SendLogErrorHandler.HandleAsync(e, Error.GenericAddOrganizationError);
            }
            return false;
        }


        public void Cancel()
        {
            // Cancels the token used by the current registration. It is also passed to the busy
            // indicator as that indicator's cancel action.
            this.tokenSource.Cancel();
        }

        /// <summary>
        /// Checks if the user email has already registered to the organisation with the given code.
        /// </summary>
        /// <param name="verifiedEmail"></param>
        /// <param name="orgCode"></param>
        /// <returns>The registered organization, or null if there is none.</returns>
        private async Task<Organization> GetIfRegisteredToOrganization(VerifiedEmail verifiedEmail, string orgCode)
        {
            try
            {
                // Single throws when no organization, or more than one, matches the code
                // case-insensitively. The catch turns that, like any store error, into null, so
                // the caller goes on to register a new organization.
                return (await DiContainer.Default.Resolve<IDao>().FindAll<Organization>(x => x.VerifiedEmailId == verifiedEmail.Id)).Single(o => o.Code.Equals(orgCode, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        #endregion
    }
}
