/*
 * Wraps a secret as chars and keeps an encrypted copy produced by SecurityUtil, rebuilding the
 * plain chars or UTF-8 bytes only when asked. SetValue encrypts at once; GetValue decrypts lazily
 * from the encrypted copy, and GetBytes encodes the resulting chars to UTF-8. Destroy overwrites
 * every held array with zeros before dropping it, and SetValue calls it first so any previous
 * value is wiped. As a Parcelable, only the encrypted bytes and the char count cross the parcel,
 * and the receiving side decrypts on its first GetValue.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Exception = System.Exception;

namespace GarvaRel.Core.Android.Source.Security
{
    internal class SecureCharValue : Java.Lang.Object, global::Android.OS.IParcelable, Javax.Security.Auth.IDestroyable
    {
        public static readonly string UTF8_ENCODING = "UTF-8";
        private static readonly char EMPTY_VALUE = '\u0000';

        private int secretDataLength; //This is because character length is not equals byte length
        private char[] secretDataValue;
        private byte[] secretDataBytes;
        private byte[] encryptedSecretDataValue;

        public SecureCharValue(string value) : this(value.ToCharArray())
        {
        }

        /// <summary>
        /// Reads back exactly what WriteToParcel wrote: the byte count, then the char length and
        /// the encrypted bytes only when that count is positive. With a count of zero every field
        /// stays unset, and GetValue returns null.
        /// </summary>
        protected SecureCharValue(global::Android.OS.Parcel input)
        {
            var valueLength = input.ReadInt();
            if (valueLength > 0)
            {
                secretDataLength = input.ReadInt();
                encryptedSecretDataValue = new byte[valueLength];
                input.ReadByteArray(encryptedSecretDataValue);
            }
        }

        public SecureCharValue(char[] value)
        {
            SetValue(value);
        }

        public SecureCharValue(byte[] value) : this(value, null)
        {
        }

        /// <summary>
        /// With any encoding other than exactly "UTF-8", including the null passed by the
        /// one-argument constructor, only the raw bytes are kept. In that case GetValue returns
        /// null and GetBytes returns this same array. In the UTF-8 branch, SetValue's Destroy call
        /// zero-fills the caller's array and drops it, so a later GetBytes re-encodes from the
        /// decoded chars.
        /// </summary>
        public SecureCharValue(byte[] value, string encoding)
        {
            secretDataBytes = value;
            if (UTF8_ENCODING.Equals(encoding))
            {
                var byteBuffer = Java.Nio.ByteBuffer.Wrap(value);
                var charBuffer = Java.Nio.Charset.Charset.ForName(UTF8_ENCODING).Decode(byteBuffer);
                var cipherText = new char[charBuffer.Limit()];
                charBuffer.Get(cipherText);
                Java.Util.Arrays.Fill(charBuffer.ToArray<char>(), EMPTY_VALUE);
                SetValue(cipherText);
            }
        }


        /// <summary>
        /// Sets the wrapped secure value.
        /// </summary>
        /// <param name="value">The new value to set</param>
        public void SetValue(char[] value)
        {
            // Clears any previous chars, encrypted copy and bytes first, so passing null leaves
            // the object empty.
            Destroy();
            if (value != null)
            {
                // The caller's array is stored without copying, so a later Destroy zero-fills the
                // caller's array too.
                this.secretDataValue = value;
                this.secretDataLength = value.Length;
                // If Encrypt fails it returns null, and the object then holds only the plain
                // chars; parceling it writes a zero length.
                this.encryptedSecretDataValue = Encrypt(value);
            }
        }

        /// <summary>
        /// Returns the secure value, decrypting it when needed.
        /// </summary>
        /// <returns>The secret as a character array</returns>
        public char[] GetValue()
        {
            // Decrypts only when the plain chars are absent, for example after unparceling. The
            // result is cached, so later calls return the same array.
            if (secretDataValue == null && encryptedSecretDataValue != null)
            {
                secretDataValue = Decrypt(encryptedSecretDataValue, secretDataLength);
            }
            return secretDataValue;
        }

        /// <summary>
        /// Encodes the current chars to UTF-8 once and caches the result. A value built from bytes
        /// with a non-UTF-8 encoding returns those raw bytes unchanged.
        /// </summary>
        public byte[] GetBytes()
        {
            var data = GetValue();
            if (secretDataBytes == null && data != null)
            {
                var charBuffer = Java.Nio.CharBuffer.Wrap(data);

                var byteBuffer = Java.Nio.Charset.Charset.ForName(UTF8_ENCODING).Encode(charBuffer);
                secretDataBytes = new byte[byteBuffer.Limit()];
                byteBuffer.Get(secretDataBytes);
                Java.Util.Arrays.Fill(byteBuffer.ToArray<byte>(), 0);
            }
            return secretDataBytes;
        }

        /// <summary>
        /// Encodes the chars to UTF-8, encrypts them with the keystore key through SecurityUtil,
        /// and zero-fills the intermediate UTF-8 array. A GeneralSecurityException is logged and
        /// yields null.
        /// </summary>
        private static byte[] Encrypt(char[] data)
        {
            byte[] returnValue;
            try
            {
                var charBuffer = Java.Nio.CharBuffer.Wrap(data);

                var byteBuffer = Java.Nio.Charset.Charset.ForName(UTF8_ENCODING).Encode(charBuffer);
                var utf8Body = new byte[byteBuffer.Limit()];
                byteBuffer.Get(utf8Body);
                Java.Util.Arrays.Fill(byteBuffer.ToArray<byte>(), 0);
                returnValue = new SecurityUtil().EncryptData(utf8Body);
                Java.Util.Arrays.Fill(utf8Body, 0);
            }
            catch (Java.Security.GeneralSecurityException e)
            {
                returnValue = null;
                GarvaRel.Shared.Logger.Error("GeneralSecurityException in Encrypt: " + e.Message);
            }

            return returnValue;
        }

        private static char[] Decrypt(byte[] data, int charLength)
        {
            char[] returnValue;
            try
            {
                var byteBuffer = Java.Nio.ByteBuffer.Wrap(new SecurityUtil().DecryptData(data));
                var charBuffer = Java.Nio.Charset.Charset.ForName(UTF8_ENCODING).Decode(byteBuffer);
                // Keeps only the first charLength chars, the count recorded when the value was
                // set, from the decoded buffer.
                returnValue = Java.Util.Arrays.CopyOfRange(charBuffer.ToArray<char>(), 0, charLength);
                Java.Util.Arrays.Fill(byteBuffer.ToArray<byte>(), 0);
                Java.Util.Arrays.Fill(charBuffer.ToArray<char>(), EMPTY_VALUE);
            }
            catch (Java.Security.GeneralSecurityException e)
            {
                returnValue = null;
                GarvaRel.Shared.Logger.Error("GeneralSecurityException in Decrypt: " + e.Message);
            }

            return returnValue;
        }

        public int DescribeContents()
        {
            return 0;
        }

        /// <summary>
        /// Each field is checked for null, so calls after the first change nothing; the recorded
        /// length goes back to 0.
        /// </summary>
        public void Destroy()
        {
            if (secretDataValue != null)
            {
                Java.Util.Arrays.Fill(secretDataValue, EMPTY_VALUE);
                secretDataValue = null;
            }

            if (encryptedSecretDataValue != null)
            {
                Java.Util.Arrays.Fill(encryptedSecretDataValue, 0);
                encryptedSecretDataValue = null;
            }

            if (secretDataBytes != null)
            {
                Java.Util.Arrays.Fill(secretDataBytes, 0);
                secretDataBytes = null;
            }

            secretDataLength = 0;
        }

        public void WriteToParcel(global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            // A value that was destroyed, or whose encryption failed, writes only a zero length.
            var valueLength = encryptedSecretDataValue != null ? encryptedSecretDataValue.Length : 0;
            dest.WriteInt(valueLength);
            if (valueLength > 0)
            {
                dest.WriteInt(secretDataLength);
                dest.WriteByteArray(encryptedSecretDataValue);
            }
        }

        /// <summary>
        /// Exposes the creator as the static CREATOR field that Android reads when it rebuilds this
        /// type from a Parcel.
        /// </summary>
        [Java.Interop.ExportField("CREATOR")]
        public static SecureCharValueParcelableCreator InitializeCreator()
        {
            return new SecureCharValueParcelableCreator();
        }


        public class SecureCharValueParcelableCreator : Java.Lang.Object, global::Android.OS.IParcelableCreator
        {
            public global::Java.Lang.Object CreateFromParcel(global::Android.OS.Parcel source)
            {
                return new SecureCharValue(source);
            }

            public global::Java.Lang.Object[] NewArray(int size)
            {
                // Returns a typed array of the requested size with every slot null.
                global::Java.Lang.Object[] values = new SecureCharValue[size];
                return values;
            }
        }
    }
}
