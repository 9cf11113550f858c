// Stand-in of Java.Interop (the Android host's JNI layer): peer members that look up and call Java methods and fields by
// "name.signature" through the real JVM of JniEnvironment.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	public enum JniObjectReferenceType { Invalid = 0, Local = 1, Global = 2, WeakGlobal = 3 }

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}
	}

	/// <summary>A JNI jvalue.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) { this = default; z = value; }
		public JniArgumentValue (sbyte value) { this = default; b = value; }
		public JniArgumentValue (char value) { this = default; c = value; }
		public JniArgumentValue (short value) { this = default; s = value; }
		public JniArgumentValue (int value) { this = default; i = value; }
		public JniArgumentValue (long value) { this = default; j = value; }
		public JniArgumentValue (float value) { this = default; f = value; }
		public JniArgumentValue (double value) { this = default; d = value; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
		public JniArgumentValue (JniObjectReference value) { this = default; l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) { this = default; l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}

	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}

	/// <summary>A Java class by JNI name; the class is looked up (and the JVM started) on first use of PeerReference.</summary>
	public sealed class JniType
	{
		IntPtr class_ref;

		public JniType (string name) { Name = name; }

		public string Name { get; }

		/// <summary>
		/// Java.Interop's JniType looks the class up in its constructor, so a bad name fails there;
		/// in this stub the name goes unchecked until this getter first runs, so the failure comes
		/// from the first member call.
		/// </summary>
		public JniObjectReference PeerReference {
			get {
				if (class_ref == IntPtr.Zero) {
					var local = JniEnvironment.FindClass (Name);
					class_ref = JniEnvironment.NewGlobalRef (local);
					JniEnvironment.DeleteLocalRef (local);
				}
				return new JniObjectReference (class_ref, JniObjectReferenceType.Global);
			}
		}
	}

	public unsafe class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		IntPtr Class => JniPeerType.PeerReference.Handle;

		readonly Dictionary<string, IntPtr> ids = new Dictionary<string, IntPtr> ();

		/// <summary>Looks up (once) the method or field ID named by "name.signature" in this peer's Java class.</summary>
		IntPtr Id (char kind, string encodedMember)
		{
			lock (ids) {
				if (ids.TryGetValue (kind + encodedMember, out var id))
					return id;
				int dot = encodedMember.IndexOf ('.');
				string name = encodedMember.Substring (0, dot), sig = encodedMember.Substring (dot + 1);
				id = kind switch {
					'm' => JniEnvironment.GetMethodID (Class, name, sig),
					's' => JniEnvironment.GetStaticMethodID (Class, name, sig),
					'f' => JniEnvironment.GetFieldID (Class, name, sig),
					_ => JniEnvironment.GetStaticFieldID (Class, name, sig),
				};
				ids [kind + encodedMember] = id;
				return id;
			}
		}

		/// <summary>Keeps the peer (and so its global reference) alive until the call that used its handle has returned.</summary>
		static T Keep<T> (T result, IJavaPeerable self)
		{
			GC.KeepAlive (self);
			return result;
		}

		static IntPtr Self (IJavaPeerable self)
		{
			var h = self.PeerReference.Handle;
			if (h == IntPtr.Zero)
				throw new ObjectDisposedException (self.GetType ().FullName, "The Java peer has no handle.");
			return h;
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers members) { m = members; }

			/// <summary>Makes the Java object with the constructor of this peer's class that has the given signature.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				// The declaringType argument is ignored here, so the object is always made from
				// this peer's own Java class. Java.Interop builds it from the Java type registered
				// for declaringType, so a managed subclass gets its own Java class there but not
				// in this stub.
				var id = m.Id ('m', "<init>." + constructorSignature);
				return new JniObjectReference (JniEnvironment.NewObject (m.Class, id, parameters), JniObjectReferenceType.Local);
			}

			/// <summary>The constructor already ran in StartCreateInstance.</summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			IntPtr Id (string id) => m.Id ('m', id);

			/// <summary>
			/// Every call here is virtual. Java.Interop switches to a nonvirtual call on this
			/// peer's class when the runtime type of self is not ManagedPeerType, so a managed
			/// override that calls its base reaches the Java base method. In this stub that call
			/// would dispatch back to the override.
			/// </summary>
			public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (new JniObjectReference (JniEnvironment.CallObjectMethod (Self (self), Id (id), p), JniObjectReferenceType.Local), self);
			public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallBooleanMethod (Self (self), Id (id), p) != 0, self);
			public sbyte InvokeVirtualSByteMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallByteMethod (Self (self), Id (id), p), self);
			public char InvokeVirtualCharMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep ((char) JniEnvironment.CallCharMethod (Self (self), Id (id), p), self);
			public short InvokeVirtualInt16Method (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallShortMethod (Self (self), Id (id), p), self);
			public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallIntMethod (Self (self), Id (id), p), self);
			public long InvokeVirtualInt64Method (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallLongMethod (Self (self), Id (id), p), self);
			public float InvokeVirtualSingleMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallFloatMethod (Self (self), Id (id), p), self);
			public double InvokeVirtualDoubleMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallDoubleMethod (Self (self), Id (id), p), self);
			public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* p) { JniEnvironment.CallVoidMethod (Self (self), Id (id), p); GC.KeepAlive (self); }

			public JniObjectReference InvokeAbstractObjectMethod (string id, IJavaPeerable self, JniArgumentValue* p) => InvokeVirtualObjectMethod (id, self, p);
			public bool InvokeAbstractBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* p) => InvokeVirtualBooleanMethod (id, self, p);
			public int InvokeAbstractInt32Method (string id, IJavaPeerable self, JniArgumentValue* p) => InvokeVirtualInt32Method (id, self, p);
			public long InvokeAbstractInt64Method (string id, IJavaPeerable self, JniArgumentValue* p) => InvokeVirtualInt64Method (id, self, p);
			public void InvokeAbstractVoidMethod (string id, IJavaPeerable self, JniArgumentValue* p) => InvokeVirtualVoidMethod (id, self, p);

			public JniObjectReference InvokeNonvirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (new JniObjectReference (JniEnvironment.CallNonvirtualObjectMethod (Self (self), m.Class, Id (id), p), JniObjectReferenceType.Local), self);
			public bool InvokeNonvirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallNonvirtualBooleanMethod (Self (self), m.Class, Id (id), p) != 0, self);
			public int InvokeNonvirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallNonvirtualIntMethod (Self (self), m.Class, Id (id), p), self);
			public long InvokeNonvirtualInt64Method (string id, IJavaPeerable self, JniArgumentValue* p) => Keep (JniEnvironment.CallNonvirtualLongMethod (Self (self), m.Class, Id (id), p), self);
			public void InvokeNonvirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* p) { JniEnvironment.CallNonvirtualVoidMethod (Self (self), m.Class, Id (id), p); GC.KeepAlive (self); }
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers members) { m = members; }

			IntPtr Id (string id) => m.Id ('s', id);

			public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* p) => new JniObjectReference (JniEnvironment.CallStaticObjectMethod (m.Class, Id (id), p), JniObjectReferenceType.Local);
			public bool InvokeBooleanMethod (string id, JniArgumentValue* p) => JniEnvironment.CallStaticBooleanMethod (m.Class, Id (id), p) != 0;
			public sbyte InvokeSByteMethod (string id, JniArgumentValue* p) => JniEnvironment.CallStaticByteMethod (m.Class, Id (id), p);
			public short InvokeInt16Method (string id, JniArgumentValue* p) => JniEnvironment.CallStaticShortMethod (m.Class, Id (id), p);
			public int InvokeInt32Method (string id, JniArgumentValue* p) => JniEnvironment.CallStaticIntMethod (m.Class, Id (id), p);
			public long InvokeInt64Method (string id, JniArgumentValue* p) => JniEnvironment.CallStaticLongMethod (m.Class, Id (id), p);
			public double InvokeDoubleMethod (string id, JniArgumentValue* p) => JniEnvironment.CallStaticDoubleMethod (m.Class, Id (id), p);
			public void InvokeVoidMethod (string id, JniArgumentValue* p) => JniEnvironment.CallStaticVoidMethod (m.Class, Id (id), p);
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers m;
			internal JniInstanceFields (JniPeerMembers members) { m = members; }

			IntPtr Id (string id) => m.Id ('f', id);

			public JniObjectReference GetObjectValue (string id, IJavaPeerable self) => Keep (new JniObjectReference (JniEnvironment.GetObjectField (Self (self), Id (id)), JniObjectReferenceType.Local), self);
			public bool GetBooleanValue (string id, IJavaPeerable self) => Keep (JniEnvironment.GetBooleanField (Self (self), Id (id)) != 0, self);
			public int GetInt32Value (string id, IJavaPeerable self) => Keep (JniEnvironment.GetIntField (Self (self), Id (id)), self);
			public long GetInt64Value (string id, IJavaPeerable self) => Keep (JniEnvironment.GetLongField (Self (self), Id (id)), self);
			public void SetValue (string id, IJavaPeerable self, JniObjectReference value) { JniEnvironment.SetObjectField (Self (self), Id (id), value.Handle); GC.KeepAlive (self); }
			public void SetValue (string id, IJavaPeerable self, bool value) { JniEnvironment.SetBooleanField (Self (self), Id (id), value ? (byte) 1 : (byte) 0); GC.KeepAlive (self); }
			public void SetValue (string id, IJavaPeerable self, int value) { JniEnvironment.SetIntField (Self (self), Id (id), value); GC.KeepAlive (self); }
			public void SetValue (string id, IJavaPeerable self, long value) { JniEnvironment.SetLongField (Self (self), Id (id), value); GC.KeepAlive (self); }
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers members) { m = members; }

			IntPtr Id (string id) => m.Id ('t', id);

			public JniObjectReference GetObjectValue (string id) => new JniObjectReference (JniEnvironment.GetStaticObjectField (m.Class, Id (id)), JniObjectReferenceType.Local);
			public int GetInt32Value (string id) => JniEnvironment.GetStaticIntField (m.Class, Id (id));
			public long GetInt64Value (string id) => JniEnvironment.GetStaticLongField (m.Class, Id (id));
			public void SetValue (string id, JniObjectReference value) => JniEnvironment.SetStaticObjectField (m.Class, Id (id), value.Handle);
			public void SetValue (string id, int value) => JniEnvironment.SetStaticIntField (m.Class, Id (id), value);
			public void SetValue (string id, long value) => JniEnvironment.SetStaticLongField (m.Class, Id (id), value);
		}
	}
}
