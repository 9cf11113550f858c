/*
 * Provides a reversible byte reordering used for the stored signature. EncodePrivateKey places the
 * even-indexed bytes first in order, then the odd-indexed bytes in reverse. UnshuffleBytes
 * restores the original by taking bytes alternately from the front and the back.
 */
namespace GarvaRel.Core.Android.Source.Security
{
    internal class Util
    {
        internal static SecureCharValue DecodePrivateKey(byte[] encodedPrivateKey)
        {
            // No encoding is passed, so the resulting SecureCharValue holds only these raw bytes.
            return new SecureCharValue(UnshuffleBytes(encodedPrivateKey));
        }

        public static byte[] UnshuffleBytes(byte[] encodedBytes)
        {
            byte[] unshuffledBytes = new byte[encodedBytes.Length];
            int start = 0, end = encodedBytes.Length - 1, i = 0;
            // For example, [0,2,4,5,3,1] read front, back, front, back gives [0,1,2,3,4,5]. With
            // an odd length, the middle byte is written once.
            while (start <= end)
            {
                unshuffledBytes[i] = encodedBytes[start];
                if (start != end)
                {
                    unshuffledBytes[i + 1] = encodedBytes[end];
                }

                start++;
                end--;
                i += 2;
            }

            return unshuffledBytes;
        }

        public static byte[] EncodePrivateKey(byte[] originalValue)
        {
            byte[] input = new byte[originalValue.Length];
            int length = originalValue.Length, start = originalValue.Length;
            int index = 1;
            // With an odd length the last byte sits at an even index, so the reversed odd run
            // starts one position earlier, at length - 2.
            if (length % 2 == 1)
            {
                index = 2;
            }

            for (int i = 0; i < length; i++)
            {
                if (start > 0)
                {
                    input[i] = originalValue[length - start];
                    start -= 2;
                }
                else
                {
                    input[i] = originalValue[length - index];
                    index += 2;
                }
            }

            return input;
        }
    }
}
