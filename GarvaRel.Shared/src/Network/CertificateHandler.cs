/*
 * Pins the PSS server's public key on first use. Init adds ValidateServerCertificate to the
 * process-wide ServicePointManager callback. That callback rejects any certificate with policy
 * errors. For HttpWebRequest calls to the host of the configured PSS URL, it also compares the
 * certificate's encoded public key with the key held in Settings. The first such check stores the
 * key; later checks pass only when the keys match, compared case-insensitively.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using GarvaRel.Shared.Utils;

using static GarvaRel.Shared.Utils.TextUtils;
namespace GarvaRel.Shared.Network
{
    public static class CertificateHandler
    {
        public static void Init()
        {
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        public static bool ValidateServerCertificate(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                Logger.Error($"Certificate error: {sslPolicyErrors}");
                return false;
            }

            // Callbacks from senders other than HttpWebRequest get no pinning check, so only the
            // policy result above decides them.
            if (!(sender is HttpWebRequest request))
            {
                return true;
            }

            string host = request.Address.Host;
            Uri pssUri = new Uri(Settings.Instance.PssUrlOrDefault);

            // The host match ignores case, scheme and port, so every request to the PSS host is
            // pinned, while other hosts pass once the chain has no policy errors.
            if (string.Equals(host, pssUri.Host, StringComparison.OrdinalIgnoreCase))
            {
                bool isValid = CheckPinnedPublicKey(certificate);
                if (!isValid)
                {
                    Logger.Error($"{host} public key has changed since last time. Aborting connection");
                }

                return isValid;
            }

            return true;
        }

        private static bool CheckPinnedPublicKey(X509Certificate certificate)
        {
            var pssPublicKey = Settings.Instance.PssPublicKey;
            var publicKey = certificate.GetPublicKey().Base64Encode();

            if (pssPublicKey == null)
            {
                Logger.Info("Pinning PSS public key");
                Settings.Instance.PssPublicKey = publicKey;
                return true;
            }

            return publicKey.Equals(pssPublicKey, StringComparison.OrdinalIgnoreCase);
        }
    }
}
