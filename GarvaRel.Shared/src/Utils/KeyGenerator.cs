/*
 * Produces a 32-byte key from the cryptographic random generator, which matches the 256-bit key
 * size that Encryption sets.
 */
using System.Security.Cryptography;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Utils
{
   public class KeyGenerator
   {
        private const int SeedSizeBytes = 32;

        public byte[] Generate()
        {
            using var generator = new RNGCryptoServiceProvider();
            var buf = new byte[SeedSizeBytes];
            generator.GetBytes(buf);

            return buf;
        }
    }
}
