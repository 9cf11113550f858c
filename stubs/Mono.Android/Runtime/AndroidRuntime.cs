// Stand-in of Android.Runtime (the Android host's Java bridge): JNIEnv helpers, [Register], handle ownership, and the
// managed views of Java lists, maps, arrays and streams, all working on the real JVM of Java.Interop.JniEnvironment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName) { JavaName = javaName; }
		public string JavaName { get; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>The binding's n_* connectors are reached only through Java callable wrappers of managed subclasses, which this host does not generate; the delegate is used as it is.</summary>
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg ?? throw new ArgumentNullException (nameof (dlg));
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		/// <summary>
		/// Only bool, int, long, double and reference values can be stored; Mono.Android's JValue
		/// also has constructors for sbyte, char, short and float.
		/// </summary>
		public JValue (bool value) { this = default; z = value; }
		public JValue (int value) { this = default; i = value; }
		public JValue (long value) { this = default; j = value; }
		public JValue (double value) { this = default; d = value; }
		public JValue (IntPtr value) { this = default; l = value; }
		public JValue (IJavaObject value) { this = default; l = value == null ? IntPtr.Zero : value.Handle; }
	}

	/// <summary>
	/// Call methods exist here only for object, void, boolean, int and long results, and the static
	/// one only for objects with arguments. Mono.Android's JNIEnv also has the float, double,
	/// short, byte and char calls and the nonvirtual ones.
	/// </summary>
	public static unsafe class JNIEnv
	{
		internal static IntPtr TakeGlobalRef (IntPtr value, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferGlobalRef)
				return value;
			var g = JniEnvironment.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniEnvironment.DeleteLocalRef (value);
			return g;
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniEnvironment.DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				JniEnvironment.DeleteGlobalRef (handle);
		}

		public static IntPtr FindClass (string name)
		{
			var local = JniEnvironment.FindClass (name.Replace ('.', '/'));
			var g = JniEnvironment.NewGlobalRef (local);
			JniEnvironment.DeleteLocalRef (local);
			return g;
		}

		public static void DeleteLocalRef (IntPtr handle) => JniEnvironment.DeleteLocalRef (handle);
		public static void DeleteGlobalRef (IntPtr handle) => JniEnvironment.DeleteGlobalRef (handle);
		public static IntPtr NewGlobalRef (IntPtr handle) => JniEnvironment.NewGlobalRef (handle);
		public static IntPtr NewLocalRef (IntPtr handle) => JniEnvironment.NewLocalRef (handle);
		public static IntPtr GetObjectClass (IntPtr handle) => JniEnvironment.GetObjectClass (handle);
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => handle != IntPtr.Zero && JniEnvironment.IsInstanceOf (handle, klass);
		public static IntPtr GetMethodID (IntPtr klass, string name, string signature) => JniEnvironment.GetMethodID (klass, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr klass, string name, string signature) => JniEnvironment.GetStaticMethodID (klass, name, signature);

		public static string GetClassNameFromInstance (IntPtr handle)
		{
			var cls = JniEnvironment.GetObjectClass (handle);
			try { return TypeMap.ClassName (cls); } finally { JniEnvironment.DeleteLocalRef (cls); }
		}

		public static string GetJniName (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				if (t.GetCustomAttributes (typeof (RegisterAttribute), false).FirstOrDefault () is RegisterAttribute r)
					return r.Name;
			return "java/lang/Object";
		}

		public static IntPtr CallObjectMethod (IntPtr h, IntPtr m) => JniEnvironment.CallObjectMethod (h, m, null);
		public static IntPtr CallObjectMethod (IntPtr h, IntPtr m, JValue* a) => JniEnvironment.CallObjectMethod (h, m, (JniArgumentValue*) a);
		public static void CallVoidMethod (IntPtr h, IntPtr m) => JniEnvironment.CallVoidMethod (h, m, null);
		public static void CallVoidMethod (IntPtr h, IntPtr m, JValue* a) => JniEnvironment.CallVoidMethod (h, m, (JniArgumentValue*) a);
		public static bool CallBooleanMethod (IntPtr h, IntPtr m) => JniEnvironment.CallBooleanMethod (h, m, null) != 0;
		public static bool CallBooleanMethod (IntPtr h, IntPtr m, JValue* a) => JniEnvironment.CallBooleanMethod (h, m, (JniArgumentValue*) a) != 0;
		public static int CallIntMethod (IntPtr h, IntPtr m) => JniEnvironment.CallIntMethod (h, m, null);
		public static int CallIntMethod (IntPtr h, IntPtr m, JValue* a) => JniEnvironment.CallIntMethod (h, m, (JniArgumentValue*) a);
		public static long CallLongMethod (IntPtr h, IntPtr m) => JniEnvironment.CallLongMethod (h, m, null);
		public static long CallLongMethod (IntPtr h, IntPtr m, JValue* a) => JniEnvironment.CallLongMethod (h, m, (JniArgumentValue*) a);
		public static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, JValue* a) => JniEnvironment.CallStaticObjectMethod (c, m, (JniArgumentValue*) a);

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JniEnvironment.NewString (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			try { return JniEnvironment.GetString (value); } finally { Release (value, transfer); }
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JniEnvironment.NewLocalRef (value.Handle);

		// Arrays. Primitive arrays copy through Get/Set<Type>ArrayRegion; others are object arrays of converted elements.

		public static IntPtr NewArray (bool [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewBooleanArray, JniEnvironment.SetBooleanArrayRegion);
		public static IntPtr NewArray (byte [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewByteArray, JniEnvironment.SetByteArrayRegion);
		public static IntPtr NewArray (char [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewCharArray, JniEnvironment.SetCharArrayRegion);
		public static IntPtr NewArray (short [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewShortArray, JniEnvironment.SetShortArrayRegion);
		public static IntPtr NewArray (int [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewIntArray, JniEnvironment.SetIntArrayRegion);
		public static IntPtr NewArray (long [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewLongArray, JniEnvironment.SetLongArrayRegion);
		public static IntPtr NewArray (float [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewFloatArray, JniEnvironment.SetFloatArrayRegion);
		public static IntPtr NewArray (double [] a) => a == null ? IntPtr.Zero : NewPrimitive (a, JniEnvironment.NewDoubleArray, JniEnvironment.SetDoubleArrayRegion);
		public static IntPtr NewArray (string [] a) => NewArray<string> (a);

		public static IntPtr NewArray<T> (T [] a)
		{
			if (a == null)
				return IntPtr.Zero;
			switch (a) {
			case bool [] z: return NewArray (z);
			case byte [] b: return NewArray (b);
			case char [] c: return NewArray (c);
			case short [] s: return NewArray (s);
			case int [] i: return NewArray (i);
			case long [] j: return NewArray (j);
			case float [] f: return NewArray (f);
			case double [] d: return NewArray (d);
			}
			var cls = JniEnvironment.FindClass (JavaConvert.ElementClass (typeof (T)));
			var arr = JniEnvironment.NewObjectArray (a.Length, cls);
			JniEnvironment.DeleteLocalRef (cls);
			CopyArray (a, arr);
			return arr;
		}

		delegate IntPtr NewFn (int n);
		delegate void RegionFn (IntPtr a, int s, int n, void* buf);

		static IntPtr NewPrimitive<T> (T [] a, NewFn make, RegionFn set) where T : unmanaged
		{
			var arr = make (a.Length);
			fixed (T* p = a)
				set (arr, 0, a.Length, p);
			return arr;
		}

		static void Region<T> (T [] a, IntPtr arr, RegionFn fn) where T : unmanaged
		{
			if (a == null || arr == IntPtr.Zero)
				return;
			fixed (T* p = a)
				fn (arr, 0, Math.Min (a.Length, JniEnvironment.GetArrayLength (arr)), p);
		}

		public static void CopyArray (IntPtr src, bool [] dest) => Region (dest, src, JniEnvironment.GetBooleanArrayRegion);
		public static void CopyArray (IntPtr src, byte [] dest) => Region (dest, src, JniEnvironment.GetByteArrayRegion);
		public static void CopyArray (IntPtr src, char [] dest) => Region (dest, src, JniEnvironment.GetCharArrayRegion);
		public static void CopyArray (IntPtr src, short [] dest) => Region (dest, src, JniEnvironment.GetShortArrayRegion);
		public static void CopyArray (IntPtr src, int [] dest) => Region (dest, src, JniEnvironment.GetIntArrayRegion);
		public static void CopyArray (IntPtr src, long [] dest) => Region (dest, src, JniEnvironment.GetLongArrayRegion);
		public static void CopyArray (IntPtr src, float [] dest) => Region (dest, src, JniEnvironment.GetFloatArrayRegion);
		public static void CopyArray (IntPtr src, double [] dest) => Region (dest, src, JniEnvironment.GetDoubleArrayRegion);
		public static void CopyArray (IntPtr src, string [] dest) => CopyArray<string> (src, dest);
		public static void CopyArray (bool [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetBooleanArrayRegion);
		public static void CopyArray (byte [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetByteArrayRegion);
		public static void CopyArray (char [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetCharArrayRegion);
		public static void CopyArray (short [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetShortArrayRegion);
		public static void CopyArray (int [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetIntArrayRegion);
		public static void CopyArray (long [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetLongArrayRegion);
		public static void CopyArray (float [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetFloatArrayRegion);
		public static void CopyArray (double [] src, IntPtr dest) => Region (src, dest, JniEnvironment.SetDoubleArrayRegion);
		public static void CopyArray (string [] src, IntPtr dest) => CopyArray<string> (src, dest);

		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (src == IntPtr.Zero || dest == null)
				return;
			if (typeof (T).IsPrimitive) {
				var prim = GetArray (src, JniHandleOwnership.DoNotTransfer, typeof (T));
				Array.Copy (prim, dest, Math.Min (prim.Length, dest.Length));
				return;
			}
			int n = Math.Min (dest.Length, JniEnvironment.GetArrayLength (src));
			for (int i = 0; i < n; i++)
				dest [i] = (T) JavaConvert.FromJniHandle (JniEnvironment.GetObjectArrayElement (src, i), JniHandleOwnership.TransferLocalRef, typeof (T));
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (src == null || dest == IntPtr.Zero)
				return;
			if (typeof (T).IsPrimitive) {
				switch (src) {
				case byte [] b: CopyArray (b, dest); break;
				case int [] i: CopyArray (i, dest); break;
				case long [] j: CopyArray (j, dest); break;
				case bool [] z: CopyArray (z, dest); break;
				case double [] d: CopyArray (d, dest); break;
				case float [] f: CopyArray (f, dest); break;
				case short [] s: CopyArray (s, dest); break;
				case char [] c: CopyArray (c, dest); break;
				}
				return;
			}
			int n = Math.Min (src.Length, JniEnvironment.GetArrayLength (dest));
			for (int i = 0; i < n; i++) {
				var h = JavaConvert.ToLocalJniHandle (src [i]);
				JniEnvironment.SetObjectArrayElement (dest, i, h);
				JniEnvironment.DeleteLocalRef (h);
			}
		}

		/// <summary>A managed copy of a Java array whose elements are of element_type (a primitive, string, a Java peer type or an array type).</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type = null)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			try {
				element_type ??= typeof (Java.Lang.Object);
				int n = JniEnvironment.GetArrayLength (array_ptr);
				var result = Array.CreateInstance (element_type, n);
				switch (result) {
				case bool [] z: CopyArray (array_ptr, z); break;
				case byte [] b: CopyArray (array_ptr, b); break;
				case char [] c: CopyArray (array_ptr, c); break;
				case short [] s: CopyArray (array_ptr, s); break;
				case int [] i: CopyArray (array_ptr, i); break;
				case long [] j: CopyArray (array_ptr, j); break;
				case float [] f: CopyArray (array_ptr, f); break;
				case double [] d: CopyArray (array_ptr, d); break;
				default:
					for (int i = 0; i < n; i++)
						result.SetValue (JavaConvert.FromJniHandle (JniEnvironment.GetObjectArrayElement (array_ptr, i), JniHandleOwnership.TransferLocalRef, element_type), i);
					break;
				}
				return result;
			} finally {
				Release (array_ptr, transfer);
			}
		}

		public static T [] GetArray<T> (IntPtr array_ptr) => (T []) GetArray (array_ptr, JniHandleOwnership.DoNotTransfer, typeof (T));
	}

	/// <summary>Conversions between managed values and Java references used by the collection views.</summary>
	internal static unsafe class JavaConvert
	{
		static readonly Dictionary<Type, (string cls, string sig, string unbox)> boxes = new Dictionary<Type, (string, string, string)> {
			{ typeof (int), ("java/lang/Integer", "(I)Ljava/lang/Integer;", "intValue.()I") },
			{ typeof (long), ("java/lang/Long", "(J)Ljava/lang/Long;", "longValue.()J") },
			{ typeof (short), ("java/lang/Short", "(S)Ljava/lang/Short;", "shortValue.()S") },
			{ typeof (sbyte), ("java/lang/Byte", "(B)Ljava/lang/Byte;", "byteValue.()B") },
			{ typeof (bool), ("java/lang/Boolean", "(Z)Ljava/lang/Boolean;", "booleanValue.()Z") },
			{ typeof (double), ("java/lang/Double", "(D)Ljava/lang/Double;", "doubleValue.()D") },
			{ typeof (float), ("java/lang/Float", "(F)Ljava/lang/Float;", "floatValue.()F") },
		};
		static readonly Dictionary<string, JniPeerMembers> members = new Dictionary<string, JniPeerMembers> ();

		internal static JniPeerMembers Members (string cls)
		{
			lock (members) {
				if (!members.TryGetValue (cls, out var m))
					members [cls] = m = new JniPeerMembers (cls, typeof (Java.Lang.Object));
				return m;
			}
		}

		public static string ElementClass (Type t)
		{
			if (t == typeof (string))
				return "java/lang/String";
			if (t.IsArray) {
				var e = t.GetElementType ();
				return e.IsPrimitive ? "[" + Sig (e) : "[L" + ElementClass (e) + ";";
			}
			return boxes.TryGetValue (t, out var b) ? b.cls : JNIEnv.GetJniName (t);
		}

		static string Sig (Type t) => t == typeof (bool) ? "Z" : t == typeof (byte) || t == typeof (sbyte) ? "B" : t == typeof (char) ? "C" : t == typeof (short) ? "S"
			: t == typeof (int) ? "I" : t == typeof (long) ? "J" : t == typeof (float) ? "F" : "D";

		public static object FromJniHandle (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (type == typeof (string))
				return JNIEnv.GetString (handle, transfer);
			if (type.IsArray)
				return JNIEnv.GetArray (handle, transfer, type.GetElementType ());
			if (boxes.TryGetValue (type, out var b)) {
				try {
					var m = Members (b.cls);
					int dot = b.unbox.IndexOf ('.');
					var id = JniEnvironment.GetMethodID (m.JniPeerType.PeerReference.Handle, b.unbox.Substring (0, dot), b.unbox.Substring (dot + 1));
					return type == typeof (int) ? JniEnvironment.CallIntMethod (handle, id, null)
						: type == typeof (long) ? JniEnvironment.CallLongMethod (handle, id, null)
						: type == typeof (short) ? JniEnvironment.CallShortMethod (handle, id, null)
						: type == typeof (sbyte) ? JniEnvironment.CallByteMethod (handle, id, null)
						: type == typeof (bool) ? JniEnvironment.CallBooleanMethod (handle, id, null) != 0
						: type == typeof (double) ? JniEnvironment.CallDoubleMethod (handle, id, null)
						: (object) JniEnvironment.CallFloatMethod (handle, id, null);
				} finally {
					JNIEnv.Release (handle, transfer);
				}
			}
			if (type == typeof (object))
				type = typeof (Java.Lang.Object);
			return TypeMap.CreatePeer (handle, transfer, type);
		}

		public static IntPtr ToLocalJniHandle (object value)
		{
			switch (value) {
			case null: return IntPtr.Zero;
			case IJavaObject o: return JniEnvironment.NewLocalRef (o.Handle);
			case string s: return JniEnvironment.NewString (s);
			case Array a: return (IntPtr) typeof (JNIEnv).GetMethods ().First (m => m.Name == "NewArray" && m.IsGenericMethodDefinition)
					.MakeGenericMethod (a.GetType ().GetElementType ()).Invoke (null, new object [] { a });
			}
			if (boxes.TryGetValue (value.GetType (), out var b)) {
				var m = Members (b.cls);
				var arg = value switch {
					int i => new JniArgumentValue (i), long j => new JniArgumentValue (j), short s => new JniArgumentValue (s),
					sbyte y => new JniArgumentValue (y), bool z => new JniArgumentValue (z), double d => new JniArgumentValue (d),
					_ => new JniArgumentValue ((float) value) };
				return m.StaticMethods.InvokeObjectMethod ("valueOf." + b.sig, &arg).Handle;
			}
			throw new NotSupportedException ("No Java value for " + value.GetType ());
		}
	}
}
