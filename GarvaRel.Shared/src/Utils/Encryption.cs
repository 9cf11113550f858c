/*
 * Encrypts strings with AES-256 in CBC mode and decrypts them again, using the per-installation
 * key from EncryptionKey. Encrypt draws a fresh 16-byte IV, writes it in front of the ciphertext
 * and Base64-encodes both together. Decrypt reads those first 16 bytes back as the IV before
 * decrypting the rest. Decrypt_ECB takes input with no IV prefix. UnshuffleString reorders a
 * string's characters by taking them alternately from both ends.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Utils
{
    public class Encryption
    {
        public string Encrypt(string plainText)
        {
            var Key = GetKey();
            // A new random IV on each call means the same plaintext encrypts to different output
            // each time.
            var IV = GetIV();

            using (var algorithm = CreateCryptoAlgorithm())
            {
                algorithm.IV = IV;

                using var msEncrypt = new MemoryStream();

                // The IV goes into the buffer in the clear before the cipher stream wraps it, so
                // the output is the IV followed by the ciphertext, which is the layout Decrypt
                // expects.
                msEncrypt.Write(algorithm.IV, 0, AesIvLength);

                using var csEncrypt = new CryptoStream(msEncrypt, algorithm.CreateEncryptor(Key, algorithm.IV), CryptoStreamMode.Write);

                // Disposing the writer also closes the CryptoStream, which writes the final
                // PKCS7-padded block; calling ToArray before this point would drop that block.
                using (var swEncrypt = new StreamWriter(csEncrypt))
                {
                    swEncrypt.Write(plainText);
                }

                return TextUtils.Base64Encode(msEncrypt.ToArray());
            }
        }

        private static byte[] GetIV()
        {
            var randomGenerator = new RandomGenerator();

            const int IvByteLength = 16;

            return randomGenerator.GenerateRandomBytes(IvByteLength);
        }

        /// <summary>
        /// A new EncryptionKey is built on every call, so each Encrypt or Decrypt reads the key
        /// file, or creates it on first use.
        /// </summary>
        private static byte[] GetKey()
        {
            var encryptionKey = new EncryptionKey();

            return encryptionKey.Key;
        }

        public string Decrypt(string cipherText)
        {
            // The input must be Base64 of the IV followed by the ciphertext, as Encrypt produces
            // it.
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            var IV = new byte[AesIvLength];

            using (var algorithm = CreateCryptoAlgorithm())
            {
                using var msDecrypt = new MemoryStream(cipherTextBytes);

                // Reading the 16 IV bytes first leaves the stream positioned at the ciphertext for
                // the CryptoStream.
                msDecrypt.Read(IV, 0, AesIvLength);
                algorithm.IV = IV;

                using var csDecryptStream = new CryptoStream(msDecrypt, algorithm.CreateDecryptor(GetKey(), algorithm.IV), CryptoStreamMode.Read);
                using var srDecrypt = new StreamReader(csDecryptStream);

                return srDecrypt.ReadToEnd();
            }
        }

        // This is being used for migration for now. We should phase to CBC mode above.
        public string Decrypt_ECB(string cipherText)
        {
            var cipherTextBytes = Convert.FromBase64String(cipherText);

            using (var algorithm = CreateCryptoAlgorithm_ECB())
            {
                using var msDecrypt = new MemoryStream(cipherTextBytes);

                // ECB uses no IV, so null is passed and the whole decoded input is treated as
                // ciphertext.
                using var csDecryptStream = new CryptoStream(msDecrypt, algorithm.CreateDecryptor(GetKey(), null), CryptoStreamMode.Read);
                using var srDecrypt = new StreamReader(csDecryptStream);

                return srDecrypt.ReadToEnd();
            }
        }

        private static AesCryptoServiceProvider CreateCryptoAlgorithm()
        {
            return new AesCryptoServiceProvider
            {
                Padding = PaddingMode.PKCS7,
                Mode = CipherMode.CBC,
                KeySize = 256,
                BlockSize = 128
            };
        }

        private static AesCryptoServiceProvider CreateCryptoAlgorithm_ECB()
        {
            return new AesCryptoServiceProvider
            {
                Padding = PaddingMode.PKCS7,
                Mode = CipherMode.ECB,
                KeySize = 256,
                BlockSize = 128
            };
        }

        public string UnshuffleString(string encodedString)
        {
            // For example, "abcde" pairs (a,e) and (b,d), then places the middle c once, giving
            // "aebdc".
            var bytes = System.Text.Encoding.ASCII.GetBytes(encodedString);
            var unshuffledBytes = new byte[bytes.Length];
            int i = 0;
            int j = bytes.Length - 1;
            int index = 0;
            while (i <= j)
            {
                unshuffledBytes[index] = bytes[i];
                // When the indices meet on odd-length input, the middle byte is written only once,
                // so index + 1 never runs past the end of the array.
                if (i != j)
                {
                    unshuffledBytes[index + 1] = bytes[j];
                }
                i++;
                j--;
                index += 2;
            }
            return System.Text.Encoding.ASCII.GetString(unshuffledBytes);

        }

        // Variable that has the word "ivLength" is not a variable.
        // This number has been hard coded per the documentation: https://docs.microsoft.com/en-us/dotnet/api/system.security.cryptography.aescryptoserviceprovider.iv?redirectedfrom=MSDN&view=netframework-4.8#remarks
        private const int AesIvLength = 16;
    }
}
