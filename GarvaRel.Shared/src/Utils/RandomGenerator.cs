using System.Security.Cryptography;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Random numbers and bytes from the system's cryptographic generator (used for
    /// encryption IVs, so it must not be predictable).
    /// </summary>
    public class RandomGenerator
    {
        /// <summary>
        /// A number from minValue up to, not including, maxValue.
        /// </summary>
        public int Next(int minValue, int maxValue)
        {
            return RandomNumberGenerator.GetInt32(minValue, maxValue);
        }

        public byte[] GenerateRandomBytes(int length)
        {
            return RandomNumberGenerator.GetBytes(length);
        }
    }
}
