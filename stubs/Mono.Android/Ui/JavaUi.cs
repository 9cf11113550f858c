// Stand-in of the Java library types the app calls that need no JVM (Java.Lang strings and exceptions, Java.Util, Java.Text, Java.Security and Javax.Crypto over .NET cryptography).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Android.App;

namespace Java.Lang
{
    public partial class Object
    {
        /// <summary>The Java class of this object (named after its C# type).</summary>
        public Class Class => Class.FromType(GetType());
        public T JavaCast<T>() where T : class => this as T;

        /// <summary>A value held as a Java object (boxing of primitives and strings, as Java does).</summary>
        sealed class Boxed : Object
        {
            internal readonly object Value;
            internal Boxed(object v) { Value = v; }
            /// <summary>
            /// This uses .NET text forms, so a boxed true gives "True" and a boxed 1.0 gives "1".
            /// Java's Boolean and Double give "true" and "1.0".
            /// </summary>
            public override string ToString() => Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
            public override bool Equals(object obj) => obj is Boxed b && Equals(b.Value, Value);
            public override int GetHashCode() => Value?.GetHashCode() ?? 0;
        }
        static T Unbox<T>(Object o) => o is Boxed b ? (T)Convert.ChangeType(b.Value, typeof(T), System.Globalization.CultureInfo.InvariantCulture) : throw new InvalidCastException("not a boxed " + typeof(T).Name);
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Boxed(value);
        public static implicit operator Object(long value) => new Boxed(value);
        public static implicit operator Object(bool value) => new Boxed(value);
        public static implicit operator Object(double value) => new Boxed(value);
        public static implicit operator Object(float value) => new Boxed(value);
        public static implicit operator Object(Object[] value) => value == null ? null : new Boxed(value);
        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => Unbox<int>(value);
        public static explicit operator long(Object value) => Unbox<long>(value);
        public static explicit operator bool(Object value) => Unbox<bool>(value);
        public static explicit operator double(Object value) => Unbox<double>(value);
        public static explicit operator float(Object value) => Unbox<float>(value);
        /// <summary>The array an Object[] was boxed from (e.g. the Uri[] a file chooser answers).</summary>
        public static T[] ToArray<T>(Object value) => value is Boxed b && b.Value is System.Collections.IEnumerable e ? e.Cast<T>().ToArray() : null;
    }



    public partial interface ICharSequence : IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
        ICharSequence SubSequenceFormatted(int start, int end);
    }

    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;
        /// <summary>
        /// A null string gives an empty String here, where Java's String(String) constructor throws
        /// NullPointerException.
        /// </summary>
        public String(string value) { this.value = value ?? ""; }
        public String(char[] value) { this.value = new string(value); }
        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public ICharSequence SubSequenceFormatted(int start, int end) => new String(value.Substring(start, end - start));
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => value.GetEnumerator();
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        /// <summary>
        /// This is the .NET string hash, not Java's String.hashCode value (s[0]*31^(n-1)+...), and
        /// it can differ between runs.
        /// </summary>
        public override int GetHashCode() => value.GetHashCode();
    }

    public partial class Class
    {
        Type managedType;
        string name;
        Class(Type t, string n) { managedType = t; name = n; }
        /// <summary>The class standing for a C# type.</summary>
        public static Class FromType(Type type)
        {
            var reg = type.GetCustomAttributes(typeof(Android.Runtime.RegisterAttribute), false).OfType<Android.Runtime.RegisterAttribute>().FirstOrDefault();
            return new Class(type, reg != null ? reg.Name.Replace('/', '.') : type == typeof(String) ? "java.lang.String" : type.FullName);
        }
        /// <summary>Looks up a class of the device; the stand-in device has only the system classes the host lists.</summary>
        public static Class ForName(string className)
        {
            if (AndroidHost.SystemClasses.TryGetValue(className, out var methods)) return new Class(null, className) { methods = methods };
            throw new ClassNotFoundException(className);
        }
        Dictionary<string, Func<object[], object>> methods;
        public string Name => name;
        public string SimpleName => name?.Substring(name.LastIndexOf('.') + 1);
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => GetMethod(name, parameterTypes);
        public Reflect.Method GetMethod(string name, params Class[] parameterTypes)
        {
            // Lookup is by name only and parameterTypes are ignored. Java picks the overload whose
            // parameter types match.
            if (methods != null && methods.TryGetValue(name, out var m)) return new Reflect.Method(name, m);
            throw new NoSuchMethodException(this.name + "." + name);
        }
        public override string ToString() => "class " + name;
    }

    public partial interface IRunnable { void Run(); }
    public partial class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action handler) { action = handler; }
        public void Run() => action?.Invoke();
    }

    public partial class ClassNotFoundException : ReflectiveOperationException { public ClassNotFoundException() { } public ClassNotFoundException(string m) : base(m) { } }
    public partial class ReflectiveOperationException : Exception { public ReflectiveOperationException() { } public ReflectiveOperationException(string m) : base(m) { } }
    public partial class IllegalAccessException : ReflectiveOperationException { public IllegalAccessException() { } public IllegalAccessException(string m) : base(m) { } }
    public partial class NoSuchMethodException : ReflectiveOperationException { public NoSuchMethodException() { } public NoSuchMethodException(string m) : base(m) { } }
    public partial class IllegalArgumentException : RuntimeException { public IllegalArgumentException() { } public IllegalArgumentException(string m) : base(m) { } }
    public partial class IllegalStateException : RuntimeException { public IllegalStateException() { } public IllegalStateException(string m) : base(m) { } }
    public partial class IllegalThreadStateException : IllegalArgumentException { public IllegalThreadStateException() { } public IllegalThreadStateException(string m) : base(m) { } }
    public partial class NullPointerException : RuntimeException { public NullPointerException() { } public NullPointerException(string m) : base(m) { } }
    public partial class SecurityException : RuntimeException { public SecurityException() { } public SecurityException(string m) : base(m) { } }
    public partial class IndexOutOfBoundsException : RuntimeException { public IndexOutOfBoundsException() { } public IndexOutOfBoundsException(string m) : base(m) { } }
    public partial class UnsupportedOperationException : RuntimeException { public UnsupportedOperationException() { } public UnsupportedOperationException(string m) : base(m) { } }

    public static class JavaSystem
    {
        public static void Arraycopy(Array src, int srcPos, Array dest, int destPos, int length) => Array.Copy(src, srcPos, dest, destPos, length);
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        /// <summary>Exit: the host records the request (the process stays, so tests can read it).</summary>
        public static void Exit(int status) => AndroidHost.ExitRequested = status;
        public static string GetProperty(string key) => AndroidHost.SystemProperties.TryGetValue(key, out var v) ? v : null;
        public static string LineSeparator() => "\n";
    }

    public static class Math
    {
        public static double Log(double a) => System.Math.Log(a);
        public static double Sqrt(double a) => System.Math.Sqrt(a);
        public static double Pow(double a, double b) => System.Math.Pow(a, b);
        public static double Abs(double a) => System.Math.Abs(a);
    }

    /// <summary>A process the device ran (the stand-in device runs no shell commands: see <see cref="Runtime.Exec(string)"/>).</summary>
    public partial class Process : Object
    {
        internal Process(int exit, string output) { exitValue = exit; InputStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(output ?? "")); }
        readonly int exitValue;
        public System.IO.Stream InputStream { get; }
        public System.IO.Stream ErrorStream { get; } = new MemoryStream();
        public int ExitValue() => exitValue;
        public int WaitFor() => exitValue;
        public void Destroy() { }
    }

    public partial class Runtime : Object
    {
        static readonly Runtime current = new Runtime();
        public static Runtime GetRuntime() => current;
        /// <summary>Runs a command of the device: the host's <see cref="AndroidHost.ShellCommands"/> answer it; any other program is not found.</summary>
        public Process Exec(string command) => Exec(command.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        public Process Exec(string[] cmdarray)
        {
            var line = string.Join(" ", cmdarray);
            foreach (var kv in AndroidHost.ShellCommands)
                if (line == kv.Key || line.StartsWith(kv.Key + " ", StringComparison.Ordinal)) return new Process(0, kv.Value(line));
            throw new Java.IO.IOException("Cannot run program \"" + cmdarray.FirstOrDefault() + "\": error=2, No such file or directory");
        }
        public long MaxMemory() => 512L * 1024 * 1024;
        public long TotalMemory() => System.GC.GetTotalMemory(false);
        public long FreeMemory() => 64L * 1024 * 1024;
        public int AvailableProcessors() => System.Environment.ProcessorCount;
    }

    public sealed partial class StringBuilder : Object, ICharSequence
    {
        readonly System.Text.StringBuilder sb;
        public StringBuilder() { sb = new System.Text.StringBuilder(); }
        public StringBuilder(string s) { sb = new System.Text.StringBuilder(s); }
        public StringBuilder(int capacity) { sb = new System.Text.StringBuilder(capacity); }
        /// <summary>
        /// Appending a null string or object adds nothing here, where Java's StringBuilder appends
        /// the text "null".
        /// </summary>
        public StringBuilder Append(string s) { sb.Append(s); return this; }
        public StringBuilder Append(char c) { sb.Append(c); return this; }
        public StringBuilder Append(int i) { sb.Append(i); return this; }
        public StringBuilder Append(object o) { sb.Append(o); return this; }
        public int Length() => sb.Length;
        public char CharAt(int index) => sb[index];
        public ICharSequence SubSequenceFormatted(int start, int end) => new String(sb.ToString(start, end - start));
        public IEnumerator<char> GetEnumerator() => sb.ToString().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => sb.ToString();
    }
}

namespace Java.Lang.Reflect
{
    public partial class InvocationTargetException : ReflectiveOperationException { public InvocationTargetException() { } public InvocationTargetException(string m) : base(m) { } }
    public sealed partial class Method : Object
    {
        readonly Func<object[], object> body;
        internal Method(string name, Func<object[], object> body) { Name = name; this.body = body; }
        public string Name { get; }
        public Object Invoke(Object receiver, params Object[] args)
        {
            // The receiver is ignored, and each argument reaches the body as its ToString text,
            // with null staying null. Java passes the argument objects themselves and invokes the
            // method on the receiver.
            var r = body(args.Select(a => (object)a?.ToString()).ToArray());
            return r == null ? null : r as Object ?? new String(r.ToString());
        }
    }
}

namespace Java.Util
{
    public sealed partial class UUID
    {
        Guid value;
        UUID(Guid g) { value = g; }
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public static UUID RandomUUID() => new UUID(Guid.NewGuid());
        public override string ToString() => value.ToString("D");
        public override bool Equals(object obj) => obj is UUID u && u.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public sealed partial class Locale
    {
        readonly System.Globalization.CultureInfo culture;
        Locale(System.Globalization.CultureInfo c) { culture = c; }
        public Locale(string language) : this(new System.Globalization.CultureInfo(language)) { }
        public Locale(string language, string country) : this(new System.Globalization.CultureInfo(language + "-" + country)) { }
        public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture);
        public static Locale English => new Locale(new System.Globalization.CultureInfo("en"));
        public static Locale Us => new Locale(new System.Globalization.CultureInfo("en-US"));
        public string Language => culture.TwoLetterISOLanguageName;
        public string Country => culture.Name.Contains('-') ? culture.Name.Substring(culture.Name.IndexOf('-') + 1).ToUpperInvariant() : "";
        public string DisplayLanguage => culture.DisplayName;
        public string ToLanguageTag() => culture.Name;
        public override string ToString() => culture.Name.Replace('-', '_');
        /// <summary>The device's locale, for every thread of the app.</summary>
        public static void SetDefault(Locale l) { System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture = l.culture; }
    }

    public partial class Date
    {
        internal readonly long Millis;
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long date) { Millis = date; }
        public long Time => Millis;
        /// <summary>
        /// This leaves out the time-zone field that Java's Date.toString puts before the year (EEE
        /// MMM dd HH:mm:ss zzz yyyy).
        /// </summary>
        public override string ToString() => DateTimeOffset.FromUnixTimeMilliseconds(Millis).ToLocalTime().ToString("ddd MMM dd HH:mm:ss yyyy");
    }

    public static class Arrays
    {
        public static void Fill(byte[] a, byte val) { if (a != null) Array.Fill(a, val); }
        public static void Fill(byte[] a, int val) { if (a != null) Array.Fill(a, (byte)val); }
        public static void Fill(char[] a, char val) { if (a != null) Array.Fill(a, val); }
        public static void Fill(int[] a, int val) { if (a != null) Array.Fill(a, val); }
        public static T[] CopyOfRange<T>(T[] original, int from, int to) { var r = new T[to - from]; Array.Copy(original, from, r, 0, System.Math.Min(to, original.Length) - from); return r; }
        public static bool Equals(byte[] a, byte[] b) => a == b || (a != null && b != null && a.SequenceEqual(b));
        public static bool Equals(char[] a, char[] b) => a == b || (a != null && b != null && a.SequenceEqual(b));
    }

    /// <summary>Reads whitespace- (or delimiter-) separated tokens from a stream.</summary>
    public sealed class Scanner : Java.Lang.Object
    {
        readonly Queue<string> tokens;
        public Scanner(System.IO.Stream source) { tokens = new Queue<string>(new StreamReader(source).ReadToEnd().Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
        public Scanner(string source) { tokens = new Queue<string>(source.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
        /// <summary>
        /// The delimiter is applied to tokens already split on whitespace and rejoined with single
        /// spaces. With the common "\\A" delimiter, Next() returns the input trimmed, with each run
        /// of whitespace, newlines included, turned into one space. Java returns the input
        /// unchanged.
        /// </summary>
        public Scanner UseDelimiter(string pattern) { var all = string.Join(" ", tokens); tokens.Clear(); foreach (var t in System.Text.RegularExpressions.Regex.Split(all, pattern)) if (t.Length > 0) tokens.Enqueue(t); return this; }
        public bool HasNext => tokens.Count > 0;
        public string Next() => tokens.Count > 0 ? tokens.Dequeue() : throw new NoSuchElementException();
        public void Close() { }
    }
    public class NoSuchElementException : Java.Lang.RuntimeException { }
}

namespace Java.Util.Concurrent.Atomic
{
    public class AtomicInteger : Java.Lang.Object
    {
        int value;
        public AtomicInteger(int initialValue) { value = initialValue; }
        public AtomicInteger() { }
        public int IncrementAndGet() => System.Threading.Interlocked.Increment(ref value);
        public int DecrementAndGet() => System.Threading.Interlocked.Decrement(ref value);
        public int Get() => value;
        public void Set(int v) => value = v;
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        Pattern(string p) { regex = new System.Text.RegularExpressions.Regex(p); }
        public static Pattern Compile(string regex) => new Pattern(regex);
        public Matcher Matcher(string input) => new Matcher(regex, input);
        public Matcher Matcher(Java.Lang.ICharSequence input) => new Matcher(regex, input?.ToString());
    }
    public sealed class Matcher : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex; readonly string input;
        internal Matcher(System.Text.RegularExpressions.Regex r, string i) { regex = r; input = i ?? ""; }
        /// <summary>
        /// Only the first match found is checked for covering the whole input. For pattern "a|ab"
        /// and input "ab", the first match is "a" (length 1 of 2), so this gives false, where
        /// Java's matches() gives true.
        /// </summary>
        public bool Matches() { var m = regex.Match(input); return m.Success && m.Index == 0 && m.Length == input.Length; }
        /// <summary>
        /// Find neither advances nor records a match, so repeated calls keep returning the same
        /// answer. Java's find() moves to the next match on each call and returns false once none
        /// are left.
        /// </summary>
        public bool Find() => regex.IsMatch(input);
    }
}

namespace Java.Text
{
    public abstract class Format : Java.Lang.Object { }
    public class DateFormat : Format
    {
        public const int Full = 0, Long = 1, Medium = 2, Short = 3;
        protected string pattern;
        protected DateFormat(string p) { pattern = p; }
        public static DateFormat GetDateTimeInstance(int dateStyle, int timeStyle) => new DateFormat(Pattern(dateStyle, true) + " " + Pattern(timeStyle, false));
        public static DateFormat GetDateInstance(int style) => new DateFormat(Pattern(style, true));
        public static DateFormat GetTimeInstance(int style) => new DateFormat(Pattern(style, false));
        static string Pattern(int style, bool date)
        {
            var f = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            return date ? (style <= Long ? f.LongDatePattern : style == Medium ? "MMM d, yyyy" : f.ShortDatePattern) : (style <= Medium ? f.LongTimePattern : f.ShortTimePattern);
        }
        public string Format(Java.Util.Date date) => DateTimeOffset.FromUnixTimeMilliseconds(date.Time).ToLocalTime().ToString(pattern);
    }
    public class SimpleDateFormat : DateFormat
    {
        /// <summary>
        /// Only a, EEEE, EEE and Z are translated, and a becomes tt anywhere in the pattern, quoted
        /// text included. Z becomes zzz, giving "-08:00" where Java gives "-0800". The locale
        /// overload below ignores its locale.
        /// </summary>
        public SimpleDateFormat(string pattern) : base(pattern.Replace("a", "tt").Replace("EEEE", "dddd").Replace("EEE", "ddd").Replace("Z", "zzz")) { }
        public SimpleDateFormat(string pattern, Java.Util.Locale locale) : this(pattern) { }
    }
}

namespace Java.Security
{
    public partial interface IKey { string Algorithm { get; } byte[] GetEncoded(); string Format { get; } }
    public partial class GeneralSecurityException : Java.Lang.Exception { public GeneralSecurityException() { } public GeneralSecurityException(string m) : base(m) { } }
    public partial class KeyStoreException : GeneralSecurityException { public KeyStoreException(string m) : base(m) { } }

    /// <summary>The AndroidKeyStore: keys kept per alias under the host's data folder (keystore/ALIAS.key).</summary>
    public sealed partial class KeyStore : Java.Lang.Object
    {
        KeyStore() { }
        internal static string Dir => Path.Combine(AndroidHost.DataDir, "keystore");
        public static KeyStore GetInstance(string type)
        {
            if (type != "AndroidKeyStore") throw new KeyStoreException(type + " not found");
            return new KeyStore();
        }
        public void Load(ILoadStoreParameter param) { }
        public void Load(System.IO.Stream stream, char[] password) { }
        public bool ContainsAlias(string alias) => File.Exists(Path.Combine(Dir, alias + ".key"));
        public IKey GetKey(string alias, char[] password)
            => ContainsAlias(alias) ? new Javax.Crypto.Spec.SecretKeySpec(File.ReadAllBytes(Path.Combine(Dir, alias + ".key")), "AES") : null;
        public void DeleteEntry(string alias) => File.Delete(Path.Combine(Dir, alias + ".key"));
        internal static void Store(string alias, byte[] key) { Directory.CreateDirectory(Dir); File.WriteAllBytes(Path.Combine(Dir, alias + ".key"), key); }
        public interface ILoadStoreParameter { }
    }
}

namespace Java.Security.Spec
{
    public partial interface IAlgorithmParameterSpec { }
    public partial interface IKeySpec { }
}

namespace Javax.Crypto
{
    public partial interface ISecretKey : Java.Security.IKey { }
    public enum CipherMode { EncryptMode = 1, DecryptMode = 2, WrapMode = 3, UnwrapMode = 4 }

    /// <summary>AES ciphers (CBC/ECB with PKCS5/PKCS7 padding, or none) over System.Security.Cryptography.</summary>
    public sealed class Cipher : Java.Lang.Object
    {
        readonly CipherMode? mode0 = null;
        readonly System.Security.Cryptography.CipherMode blockMode;
        readonly PaddingMode padding;
        CipherMode mode; byte[] key, iv;
        Cipher(System.Security.Cryptography.CipherMode b, PaddingMode p) { blockMode = b; padding = p; }
        public static Cipher GetInstance(string transformation)
        {
            var parts = transformation.Split('/');
            if (!parts[0].Equals("AES", StringComparison.OrdinalIgnoreCase)) throw new Java.Security.GeneralSecurityException("NoSuchAlgorithmException: " + transformation);
            // A transformation with no mode, such as plain "AES", runs as CBC with PKCS7 padding,
            // where Java's default for "AES" is ECB with PKCS5 padding. Any mode other than ECB,
            // GCM included, also runs as CBC.
            var b = parts.Length > 1 && parts[1].Equals("ECB", StringComparison.OrdinalIgnoreCase) ? System.Security.Cryptography.CipherMode.ECB : System.Security.Cryptography.CipherMode.CBC;
            var p = parts.Length > 2 && parts[2].Equals("NoPadding", StringComparison.OrdinalIgnoreCase) ? PaddingMode.None : PaddingMode.PKCS7;
            return new Cipher(b, p);
        }
        public void Init(CipherMode opmode, Java.Security.IKey key) => Init(opmode, key, null);
        public void Init(CipherMode opmode, Java.Security.IKey key, Java.Security.Spec.IAlgorithmParameterSpec spec)
        {
            mode = opmode; this.key = key.GetEncoded();
            iv = (spec as Spec.IvParameterSpec)?.GetIV();
            if (iv == null && blockMode == System.Security.Cryptography.CipherMode.CBC)
            {
                if (opmode == CipherMode.DecryptMode) throw new Java.Security.GeneralSecurityException("InvalidKeyException: IV required when decrypting");
                iv = RandomNumberGenerator.GetBytes(16);
            }
        }
        public byte[] GetIV() => (byte[])iv?.Clone();
        public byte[] DoFinal(byte[] input) => DoFinal(input, 0, input.Length);
        public byte[] DoFinal(byte[] input, int offset, int len)
        {
            using var aes = Aes.Create();
            aes.Key = key;
            try
            {
                if (blockMode == System.Security.Cryptography.CipherMode.ECB)
                    return mode == CipherMode.EncryptMode ? aes.EncryptEcb(input.AsSpan(offset, len), padding) : aes.DecryptEcb(input.AsSpan(offset, len), padding);
                // Any mode other than EncryptMode decrypts, so WrapMode decrypts here, where
                // Java's wrap encrypts.
                return mode == CipherMode.EncryptMode ? aes.EncryptCbc(input.AsSpan(offset, len), iv, padding) : aes.DecryptCbc(input.AsSpan(offset, len), iv, padding);
            }
            catch (CryptographicException e) { throw new Java.Security.GeneralSecurityException("BadPaddingException: " + e.Message); }
        }
    }

    /// <summary>Generates AES keys; with an AndroidKeyStore spec the key is stored under its alias.</summary>
    public sealed class KeyGenerator : Java.Lang.Object
    {
        readonly string provider; int bits = 256; string alias;
        KeyGenerator(string provider) { this.provider = provider; }
        public static KeyGenerator GetInstance(string algorithm) => GetInstance(algorithm, null);
        public static KeyGenerator GetInstance(string algorithm, string provider)
        {
            if (!algorithm.Equals("AES", StringComparison.OrdinalIgnoreCase)) throw new Java.Security.GeneralSecurityException("NoSuchAlgorithmException: " + algorithm);
            return new KeyGenerator(provider);
        }
        public void Init(int keySize) => bits = keySize;
        public void Init(Java.Security.Spec.IAlgorithmParameterSpec spec)
        {
            if (spec is Android.Security.Keystore.KeyGenParameterSpec k) { alias = k.KeystoreAlias; if (k.KeySize > 0) bits = k.KeySize; }
        }
        public ISecretKey GenerateKey()
        {
            var bytes = RandomNumberGenerator.GetBytes(bits / 8);
            if (provider == "AndroidKeyStore" && alias != null) Java.Security.KeyStore.Store(alias, bytes);
            return new Spec.SecretKeySpec(bytes, "AES");
        }
    }
}

namespace Javax.Crypto.Spec
{
    public class IvParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
    {
        readonly byte[] iv;
        public IvParameterSpec(byte[] iv) : this(iv, 0, iv.Length) { }
        public IvParameterSpec(byte[] iv, int offset, int len) { this.iv = new byte[len]; Array.Copy(iv, offset, this.iv, 0, len); }
        public byte[] GetIV() => (byte[])iv.Clone();
    }
    public class SecretKeySpec : Java.Lang.Object, ISecretKey, Java.Security.Spec.IKeySpec
    {
        readonly byte[] key;
        public SecretKeySpec(byte[] key, string algorithm) { this.key = (byte[])key.Clone(); Algorithm = algorithm; }
        public string Algorithm { get; }
        public string Format => "RAW";
        public byte[] GetEncoded() => (byte[])key.Clone();
    }
}

namespace Javax.Security.Auth
{
    public partial interface IDestroyable { void Destroy(); bool IsDestroyed => false; }
}

namespace Android.Security.Keystore
{
    [Flags] public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4, Verify = 8 }
    public static class KeyProperties
    {
        public const string KeyAlgorithmAes = "AES";
        public const string BlockModeCbc = "CBC";
        public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
        public const string EncryptionPaddingNone = "NoPadding";
    }
    public sealed class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
    {
        public string KeystoreAlias { get; private set; }
        public KeyStorePurpose Purposes { get; private set; }
        public int KeySize { get; private set; } = -1;
        public sealed class Builder : Java.Lang.Object
        {
            readonly KeyGenParameterSpec spec = new KeyGenParameterSpec();
            public Builder(string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; spec.Purposes = purposes; }
            public Builder SetKeySize(int keySize) { spec.KeySize = keySize; return this; }
            /// <summary>
            /// Block modes, paddings, the randomized-encryption flag and the user-authentication
            /// flag are all ignored, so a stored key works with any mode. An Android keystore key
            /// is restricted to what was set here.
            /// </summary>
            public Builder SetBlockModes(params string[] blockModes) => this;
            public Builder SetEncryptionPaddings(params string[] paddings) => this;
            public Builder SetRandomizedEncryptionRequired(bool required) => this;
            public Builder SetUserAuthenticationRequired(bool required) => this;
            public KeyGenParameterSpec Build() => spec;
        }
    }
}
