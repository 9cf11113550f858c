/*
 * Decides whether the running app looks tampered with. ItTemp returns true if the app is
 * debuggable or appears to run on an emulator, or if none of the package's signing certificates
 * matches the embedded one; the first two checks are waived when ApplicationCode equals "DAN",
 * ignoring case. The expected signature is Base64 text stored in code. It is shuffled with
 * Util.EncodePrivateKey at call time and unshuffled again inside the comparison, so the compared
 * bytes are that original text. The emulator check reads two system properties by reflection, with
 * every name and value held as Base64 and decoded by GetBValue.
 */
using System;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using GarvaRel.Shared.Utils;
using Java.Lang;
using Exception = Java.Lang.Exception;

namespace GarvaRel.Core.Android.Source.Security
{
    public class TempUtil
    {
        private readonly Context context;

        public TempUtil(Context context)
        {
            this.context = context;
        }


        public bool ItTemp()
        {
            // Only ApplicationCode "DAN" skips this check and the emulator check; the signature
            // check below applies to every build.
            if (IsDebuggable() && !Settings.Instance.ApplicationCode.Equals("DAN", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (IsEmulator() && !Settings.Instance.ApplicationCode.Equals("DAN", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (!HasValidSign(ClientSignatureCertificate()))
            {
                return true;
            }


            return false;
        }

        private string ClientSignatureCertificate()
        {
            var clientSignatureCertificate =
                "MIIDNjCCAh6gAwIBAgIETuDupjANBgkqhkiG9w0BAQUFADBdMQswCQYDVQQGEwJVUzELMAkGA1UECBMCQ0ExEjAQBgNVBAcTCVNhbiBNYXRlbzETMBEGA1UEChMKQXRIb2MsIGluYzELMAkGA1UECxMCSVQxCzAJBgNVBAMTAklUMB4XDTExMTIwODE3MDY0NloXDTM5MDQyNTE3MDY0NlowXTELMAkGA1UEBhMCVVMxCzAJBgNVBAgTAkNBMRIwEAYDVQQHEwlTYW4gTWF0ZW8xEzARBgNVBAoTCkF0SG9jLCBpbmMxCzAJBgNVBAsTAklUMQswCQYDVQQDEwJJVDCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBALD93HR/13Zo8HbYjij/qEqM+wASxDMrSoA2TaYGeTy9nWwK4LIRqOcOwz4FNFQiaGmQhpQJR/M3WWaceqQNX8LGpsA4UHhtwjF8qun7GSv5KotwTgg5I+m93DBY7t7Aw6bPFStX17c5MHPf6wa0Xx0GF3DOcuA8lClG9+m7UpkbkWkhY7pPomdnI0ksM1pw2v1LLslgKIuE8HDnxJFdFYWc92GkX/jJR5qKdBq+a4vEVspGQPoOklL1cOt/qYgHUSB59BYhSSUmflCxTc2U6Z+FII+cTsHZTw5HAs7CKFJ6Nh+yI/VT/YfTHIdD9n6RNWxnmY6/G7ZER2dmNooQ+y0CAwEAATANBgkqhkiG9w0BAQUFAAOCAQEALzXocvZitapSOJV56s5RQIqGdmd8yYaRvEOKCU55P2IxPjLY68GtNEgpggwUSII0JGVaFxet2OAM+2LLtdcSkX5Pbhp+nzNs9GbbJAz3NKtR4tcDfpQNKzimxhb/sm1BToQCzZ8CIWALM1xrPxsDQbhvx8PBB+pAlUk2h99P4OnISjrKV2wTs48yA8EVdwT86dxsyHRz9XqAUxoIifBScIgymGgfze5pYz+7Dp+mcF1iEQ+A6OLAaLOHDs/VOxw9IvSAcdgxauqEVAzKMMuE3hbv5qk2TuvIMgEOGtH3gKoxFjqyURFeEyKkSPh+nmFmlKgkOzlNVKgTe1zv4bSAWw==";
            // Line breaks are stripped before shuffling so they cannot shift any byte positions.
            clientSignatureCertificate = clientSignatureCertificate.Replace("\n", "");
            var bytes = Util.EncodePrivateKey(Encoding.UTF8.GetBytes(clientSignatureCertificate));
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// API level 28 added SigningInfo, so older levels read the deprecated Signatures array
        /// instead.
        /// </summary>
        private bool HasValidSign(string savedSign)
        {
            if ((int) Build.VERSION.SdkInt < 28)
            {
                return HasValidSign_ForAPILevelLessThan28(savedSign);
            }
            else
            {
                return HasValidSign_FOrAPILevel28AndAbove(savedSign);
            }
        }

        [Obsolete] // For API Level less than 28
        private bool HasValidSign_ForAPILevelLessThan28(string savedSign)
        {
#pragma warning disable 618 // For API Level less than 28
            {
                bool hasValidSigning = false;
                foreach (global::Android.Content.PM.Signature signature in context.PackageManager
                    .GetPackageInfo(context.PackageName, PackageInfoFlags.Signatures).Signatures)
                {
                    // Each signer's certificate bytes are Base64-encoded without line breaks so
                    // they can be compared byte for byte with the unshuffled stored text.
                    byte[] hashValue = global::Android.Util.Base64.Encode(signature.ToByteArray(), Base64Flags.NoWrap);
                    // The stored value is unshuffled again for each signer. Destroying it right
                    // after the comparison zero-fills that byte copy.
                    var savedSignctureCertificateValue =
                        Util.DecodePrivateKey(Encoding.UTF8.GetBytes(savedSign));
                    hasValidSigning = Java.Util.Arrays.Equals(hashValue, savedSignctureCertificateValue.GetBytes());
                    savedSignctureCertificateValue.Destroy();
                    Java.Util.Arrays.Fill(hashValue, 0);
                    // One matching signer is enough. With no signers at all, the method returns
                    // false and ItTemp reports tampering.
                    if (hasValidSigning)
                    {
                        break;
                    }
                }

                return hasValidSigning;
            }
#pragma warning restore 618
        }

        private bool HasValidSign_FOrAPILevel28AndAbove(string savedSign)
        {
            {
                bool hasValidSigning = false;
                foreach (global::Android.Content.PM.Signature signature in context.PackageManager
                    .GetPackageInfo(context.PackageName, PackageInfoFlags.SigningCertificates).SigningInfo
                    .GetApkContentsSigners())
                {
                    byte[] hashValue = global::Android.Util.Base64.Encode(signature.ToByteArray(), Base64Flags.NoWrap);
                    var savedSignctureCertificateValue =
                        Util.DecodePrivateKey(Encoding.UTF8.GetBytes(savedSign));
                    hasValidSigning = Java.Util.Arrays.Equals(hashValue, savedSignctureCertificateValue.GetBytes());
                    savedSignctureCertificateValue.Destroy();
                    Java.Util.Arrays.Fill(hashValue, 0);
                    if (hasValidSigning)
                    {
                        break;
                    }
                }

                return hasValidSigning;
            }
        }

        private bool IsDebuggable()
        {
            // Reflects the debuggable flag of the installed build.
            return (context.ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0;
        }

        /// <summary>
        /// One property must contain one expected value, or the other property must equal a second
        /// value; either hit counts. Any exception, including the one raised when GetSystemProperty
        /// returns null, is also treated as an emulator.
        /// </summary>
        private bool IsEmulator()
        {
            var returnValue = false;
            try
            {
                var stringBool = GetSystemProperty(GetBValue(R_H)).Contains(GetBValue(G_F));
                var stringBool2 = GetSystemProperty(GetBValue(R_P_M)).Equals(GetBValue(S_K));
                if (stringBool | stringBool2)
                    returnValue = true;
            }
            catch (global::System.Exception e)
            {
                returnValue = true;
                GarvaRel.Shared.Logger.Error("RootDetection :: Exception in checking IsEmulator " + e.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// These constants are decoded at run time by GetBValue. A_O_S_P and G_T name the reflected
        /// class and method, R_H and R_P_M the properties, and G_F and S_K the values that
        /// IsEmulator compares against.
        /// </summary>
        private static readonly string A_O_S_P = "YW5kcm9pZC5vcy5TeXN0ZW1Qcm9wZXJ0aWVz";
        private static readonly string R_P_M = "cm8ucHJvZHVjdC5tb2RlbA==";
        private static readonly string R_H = "cm8uaGFyZHdhcmU=";
        private static readonly string G_F = "Z29sZGZpc2g=";
        private static readonly string S_K = "c2Rr";
        private static readonly string G_T = "Z2V0";

        /// <summary>
        /// Looks the method up again on every call. The listed reflection exceptions are logged,
        /// any other Java.Lang exception is dropped without logging, and both paths return null.
        /// </summary>
        private string GetSystemProperty(string name)
        {
            try
            {
                var aosp = GetBValue(A_O_S_P);
                var gt = GetBValue(G_T);
                Class systemPropertyClass = Class.ForName(aosp);
                // The target object is ignored when invoking a static method.
                return (string) systemPropertyClass.GetMethod(gt, Class.FromType(typeof(Java.Lang.String))).Invoke(
                    systemPropertyClass, name
                );
            }
            catch (Exception exception)
            {
                if (exception is ClassNotFoundException
                    || exception is NoSuchMethodException
                    || exception is Java.Lang.Reflect.InvocationTargetException
                    || exception is IllegalAccessException
                )
                {
                    GarvaRel.Shared.Logger.Error("RootDetection :: Exception in GetSystemProperty: " + exception.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Decodes Base64 with default flags and reads the resulting bytes as UTF-8.
        /// </summary>
        private string GetBValue(string value)
        {
            byte[] data = global::Android.Util.Base64.Decode(value, Base64Flags.Default);
            return Encoding.UTF8.GetString(data);
        }
    }
}
