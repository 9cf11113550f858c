/*
 * Holds the organization user that the server returns for a verified email, and provides two ways
 * to log in. Each Login discovers which PSS URL serves the user. It then verifies the device
 * against that URL using the email's signed access keys, and records the URL in settings under the
 * returned UserId. The auth token is kept in plain form in memory and serialized only in encrypted
 * form.
 */
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Registration
{
    public class OrganizationUser
    {
        [JsonIgnore]
        public string AuthToken { get; set; }

        public bool IsOperator { get; set; }

        public long OperatorId { get; set; }

        public string OperatorUserName { get; set; }

        public string Pin { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Every read encrypts AuthToken again, and every write decrypts into AuthToken, so JSON
        /// stores only the ciphertext.
        /// </summary>
        public string EncryptedAuthToken
        {
            get
            {
                
                var encryption = new Encryption();
                return encryption.Encrypt(AuthToken);
            }
            set
            {
                var encryption = new Encryption();
                if (Settings.Instance.UsedNewAlgoForAuthToken)
                {
                    AuthToken = encryption.Decrypt(value);
                    return;
                }

                // Legacy path: the value is decrypted with Decrypt_ECB, re-encrypted with Encrypt,
                // and that result is decrypted. AuthToken therefore holds the ECB plaintext,
                // provided Encrypt and Decrypt round-trip.
                var tempdecr = encryption.Decrypt_ECB(value);
                var tempEncr =  encryption.Encrypt(tempdecr);
                AuthToken = encryption.Decrypt(tempEncr);
            }
        }

        /// <summary>
        /// Discovers the server from the email's domain. Returns null when the domain is not mapped
        /// or the user is not active, and rethrows other server errors.
        /// </summary>
        public static async Task<OrganizationUser> Login(VerifiedEmail verifiedEmail, CancellationToken token = default(CancellationToken))
        {
            Logger.Info($"In method: OrganizationUser.Login");
            var registrationService = new RegistrationService("");

            try
            {
                var remotePSSInfo = await registrationService.DiscoverPSSUrlViaMappedDomain(verifiedEmail.SignedAccessKey, verifiedEmail.Email,token);

                Logger.Info($"remotePSSInfo.PSSUrl: " + remotePSSInfo.PSSUrl);

                // Discovery runs against the empty default URL, but device verification must go to
                // the discovered URL.
                registrationService = new RegistrationService(remotePSSInfo.PSSUrl);

                var orgUser = await registrationService.VerifyUserDevice("Email", verifiedEmail.SignedAccessDbKey,
                    verifiedEmail.SignedAccessKey, verifiedEmail.TimeStamp, verifiedEmail.Email, remotePSSInfo.OrgCode,token);

                Logger.Info($"DiscoverPSSUrlViaMappedDomain: Setting pss url {remotePSSInfo.PSSUrl} for user {orgUser.UserId}");
                Settings.Instance.SetRemotePssUrl(orgUser.UserId, remotePSSInfo.PSSUrl);
                return orgUser;
            }
            catch (RemoteReturnedNotOkException e)
            {
                if (e.Error == Error.FailedToDiscoverPssUrlViaMappedDomain)
                {
                    Logger.Info( $"Email domain not mapped. Response from PSS: {e.Message}");
                    return null;
                }
                else if (e.Error == Error.UserNotActive)
                {
                    Logger.Info($"User not active. Response from PSS: {e.Message}");
                    return null; 
                }
                else
                {
                    throw e;
                }
            }
        }


        /// <summary>
        /// Discovers the server from an explicit organization code; server errors are not caught
        /// here.
        /// </summary>
        public static async Task<OrganizationUser> Login(VerifiedEmail verifiedEmail, string orgCode, CancellationToken token = default(CancellationToken))
        {
            string strRemotePss = "";

            var dao = DiContainer.Default.Resolve<IDao>();

            // Upgrade to new registration flow for an existing user
            if(Settings.Instance.UpgradeToNewRegistrationFlow && string.IsNullOrEmpty(verifiedEmail.SignedAccessKey))
            {
                // An older record may have only its Hash. Querying the server with the Hash as the
                // registration key fetches the signed keys, and the record is replaced and saved
                // only when a key comes back.
                var regService = new RegistrationService("");

                var CheckOnEmail = await regService.VerifyEmail(verifiedEmail.Email, verifiedEmail.Hash);

                if(CheckOnEmail!=null && !string.IsNullOrEmpty(CheckOnEmail.SignedAccessKey))
                {
                    verifiedEmail = new VerifiedEmail(verifiedEmail.Email, verifiedEmail.Hash, CheckOnEmail.SignedAccessDbKey
                                                                ,CheckOnEmail.SignedAccessKey, CheckOnEmail.TimeStamp);

                    await dao.Insert<VerifiedEmail>(verifiedEmail, ue => ue.Email.Equals(verifiedEmail.Email));
                }
            }            

            // A RemotePssUrl stored earlier for this email and code becomes the base for
            // discovery; otherwise the empty default URL is used.
            var org = await dao.Find<Organization>(o => o.VerifiedEmailId == verifiedEmail.Id && o.Code == orgCode);

            if (org != null && !string.IsNullOrEmpty(org.RemotePssUrl))
            {
                strRemotePss = org.RemotePssUrl;
            }

            var registrationService = new RegistrationService(strRemotePss);

            var pssInfo = await registrationService.DiscoverPSSUrlViaOrgCode(verifiedEmail.SignedAccessKey, orgCode, token);

            strRemotePss = pssInfo.PSSUrl;

            var orgRegistrationService = new RegistrationService(strRemotePss);

            var orgUser = await orgRegistrationService.VerifyUserDevice("Email", verifiedEmail.SignedAccessDbKey, 
                verifiedEmail.SignedAccessKey, verifiedEmail.TimeStamp, verifiedEmail.Email, orgCode, token);
            
            Logger.Info($"DiscoverPSSUrlViaOrgCode: Setting pss url {pssInfo.PSSUrl} for user {orgUser.UserId}");
            Settings.Instance.SetRemotePssUrl(orgUser.UserId, pssInfo.PSSUrl);
            
            return orgUser;
        }
    }
}
