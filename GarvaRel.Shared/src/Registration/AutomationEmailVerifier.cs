/*
 * Verifies an email without contacting the server, for addresses listed in the environment's
 * EmailHashes. Callers check HasEmail first. Verify then looks up the lowercased address,
 * overrides the device Udid with the stored one, and persists a VerifiedEmail that carries the
 * stored hash but no signed access keys. The pause, resume, cancel, verify-now and resend members
 * do no work.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Threading.Tasks;
using Shared.Interface;

namespace GarvaRel.Shared.Registration
{
    public class AutomationEmailVerifier : IEmailVerifier
    {
        private readonly string email;

        public class UserAndDevice
        {
            public string Udid { get; set; }
            public string Hash { get; set; }
        }

        public event EventHandler<VerificationStatus> WaitingforVerification;

        public static bool HasEmail(string email)
        {

            return DiContainer.Default.Resolve<IEnvironment>().EmailHashes.ContainsKey(email);
        }

        public AutomationEmailVerifier(string email)
        {
            // The address is lowercased here, so EmailHashes needs lowercase keys for Verify's
            // lookup to succeed; HasEmail checks the string exactly as it was passed.
            this.email = email.ToLowerInvariant();
        }

        public async Task<VerifiedEmail> Verify()
        {
            var env = DiContainer.Default.Resolve<IEnvironment>();
            var hash = env.EmailHashes[email];

            Settings.Instance.OverrideUdid(hash.Udid);

            var verifiedEmail = new VerifiedEmail(email, hash.Hash, null, null, null);


            var dao = DiContainer.Default.Resolve<IDao>();

            
            await dao.Insert(verifiedEmail, ue => ue.Email.Equals(email));
            return verifiedEmail;
        }

        public void Cancel()
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public Task SendAnotherEmailAsync()
        {
            return Task.FromResult(false);
        }

        public void VerifyNow()
        {
        }


    }
}
