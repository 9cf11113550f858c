/*
 * Encrypts and decrypts byte arrays with a 256-bit AES key kept in the Android keystore under a
 * fixed alias, generating that key the first time it is missing. EncryptData lets the cipher
 * choose the IV and returns the IV followed by the ciphertext. DecryptData reads the first 16
 * bytes back as that IV and decrypts the rest. Each call opens the keystore and builds a new
 * cipher, so an instance holds no state beyond its two name strings.
 */
using Android.Security.Keystore;
using GarvaRel.Shared;
using Java.IO;
using Java.Lang;
using Java.Security;
using Java.Security.Spec;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Exception = System.Exception;
using KeyStore = Java.Security.KeyStore;

namespace GarvaRel.Core.Android.Source.Security
{
    internal class SecurityUtil
    {
        public static readonly int AES_KEY_SIZE_256_BITS = 256;
        public static readonly int DEFAULT_AES_BLOCK_SIZE = 16;

        public enum SupportedAESAlgorithm
        {
            [StringValue("AES/CBC/PKCS5Padding")] ALGORITHM_AES_CBC_PKCS5PADDING,
            [StringValue("AES/CBC/PKCS7Padding")] ALGORITHM_AES_CBC_PKCS7PADDING
        }

        private string ANDROID_KEYSTORE = "AndroidKeyStore";
        private string ANDROID_KEYSTORE_ENCRYPTION_DECRYPTION_KEY_ALIAS = "EncryptionDecryptionKey";

        public SecurityUtil()
        {
        }

        /// <summary>
        /// The output is the IV (16 bytes for AES-CBC) followed by the ciphertext. For example, a
        /// 5-byte input pads to one 16-byte block, giving 32 bytes in total.
        /// </summary>
        internal byte[] EncryptData(byte[] decryptedData)
        {
            Javax.Crypto.Cipher cipher = GetAESCipher(SupportedAESAlgorithm.ALGORITHM_AES_CBC_PKCS5PADDING,
                CipherMode.EncryptMode, GetEncryptionDecryptionKey(), null);
            byte[] returnBytes;
            byte[] encryptedData = cipher.DoFinal(decryptedData);
            byte[] ivBytes = cipher.GetIV();
            returnBytes = new byte[ivBytes.Length + encryptedData.Length];
            JavaSystem.Arraycopy(ivBytes, 0, returnBytes, 0, ivBytes.Length);
            JavaSystem.Arraycopy(encryptedData, 0, returnBytes, ivBytes.Length, encryptedData.Length);

            return returnBytes;
        }

        /// <summary>
        /// The spec is null when encrypting, so the provider picks the IV; when decrypting it
        /// carries the IV read from the stored data.
        /// </summary>
        private Javax.Crypto.Cipher GetAESCipher(SupportedAESAlgorithm algorithm, CipherMode cipherMode, IKey key,
            IAlgorithmParameterSpec spec)
        {
            // Maps the enum member to the transformation name passed to
            // Cipher.GetInstance.
            Javax.Crypto.Cipher cipher = Javax.Crypto.Cipher.GetInstance(
                algorithm == SupportedAESAlgorithm.ALGORITHM_AES_CBC_PKCS7PADDING
                    ? "AES/CBC/PKCS7Padding"
                    : "AES/CBC/PKCS5Padding");
            cipher.Init(cipherMode, key, spec);
            return cipher;
        }

        private IKey GetEncryptionDecryptionKey()
        {
            IKey returnValue;
            KeyStore ks = KeyStore.GetInstance(ANDROID_KEYSTORE);
            try
            {
                // The AndroidKeyStore provider is opened by loading with null parameters. An
                // IOException is rethrown as a GeneralSecurityException, which SecureCharValue's
                // Encrypt and Decrypt catch.
                ks.Load(null, null);
            }
            catch (IOException e)
            {
                Logger.Error("IOException in GetEncryptionDecryptionKey: " + e.Message);
                throw new GeneralSecurityException("Cannot load Android keyStore");
            }

            // The key is created on first use and read back under the same alias afterwards, so
            // all data encrypted here shares one key.
            if (!ks.ContainsAlias(ANDROID_KEYSTORE_ENCRYPTION_DECRYPTION_KEY_ALIAS))
            {
                returnValue = GenerateEncryptionDecryptionKey(ANDROID_KEYSTORE_ENCRYPTION_DECRYPTION_KEY_ALIAS);
            }
            else
            {
                returnValue = ks.GetKey(ANDROID_KEYSTORE_ENCRYPTION_DECRYPTION_KEY_ALIAS, null);
            }

            return returnValue;
        }

        private IKey GenerateEncryptionDecryptionKey(string keyAlias)
        {
            KeyGenerator generator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, ANDROID_KEYSTORE);
            KeyGenParameterSpec.Builder builder =
                new KeyGenParameterSpec.Builder(keyAlias,
                    KeyStorePurpose.Decrypt | KeyStorePurpose.Encrypt);
            builder.SetKeySize(AES_KEY_SIZE_256_BITS)
                .SetBlockModes(KeyProperties.BlockModeCbc)
                .SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7);
            generator.Init(builder.Build());
            try
            {
                return generator.GenerateKey();
            }
            catch (NullPointerException e)
            {
                Logger.Error("NullPointerException in GenerateEncryptionDecryptionKey: " + e.Message);
                throw new UnsupportedOperationException("Master Key generator is not supported.");
            }
        }

        internal byte[] DecryptData(byte[] encryptedData)
        {
            // The IV length equals the AES block size, matching the prefix EncryptData writes. An
            // input shorter than 16 bytes makes IvParameterSpec throw.
            int ivBytesLen = DEFAULT_AES_BLOCK_SIZE;
            return GetAESCipher(SupportedAESAlgorithm.ALGORITHM_AES_CBC_PKCS7PADDING, CipherMode.DecryptMode,
                GetEncryptionDecryptionKey(), new IvParameterSpec(encryptedData, 0, ivBytesLen)).DoFinal(encryptedData,
                ivBytesLen, encryptedData.Length - ivBytesLen);
        }
    }
}
