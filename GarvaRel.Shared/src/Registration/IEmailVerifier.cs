/*
 * Email verification: Verify returns a VerifiedEmail, the event reports status changes, and
 * further calls can check now, pause, cancel or resend the email.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Registration
{
    public interface IEmailVerifier
    {
        event EventHandler<VerificationStatus> WaitingforVerification;
        Task<VerifiedEmail> Verify();
        void VerifyNow();
        void Cancel();
        void Pause();
        Task SendAnotherEmailAsync();
    }
}
