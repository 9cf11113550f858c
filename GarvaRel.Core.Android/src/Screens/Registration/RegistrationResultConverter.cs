using Android.Content;
using RegistrationResult = GarvaRel.Shared.Registration.RegistrationResult;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    /// <summary>
    /// Carries a RegistrationResult in the Intent a registration screen returns to its opener.
    /// </summary>
    public static class RegistrationResultConverter
    {
        public const string ExtraRegistrationResult = "EXTRA_REGISTRATION_RESULT";

        public static Intent ToIntent(RegistrationResult result)
        {
            var data = new Intent();
            data.PutExtra(ExtraRegistrationResult, (int)result);
            return data;
        }

        /// <summary>
        /// A screen closed without a result (no Intent, or none carried) counts as cancelled.
        /// </summary>
        public static RegistrationResult FromIntent(Intent data)
        {
            if (data == null || !data.HasExtra(ExtraRegistrationResult))
                return RegistrationResult.Cancelled;
            return (RegistrationResult)data.GetIntExtra(ExtraRegistrationResult, (int)RegistrationResult.Cancelled);
        }
    }
}
