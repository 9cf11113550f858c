/*
 * Bridges three static Java methods to .NET. In one direction a string goes in as a new JNI string
 * and a Java byte array comes back copied into a managed array; in the other a managed byte array
 * goes in as a new Java array and a string comes back. Each wrapper frees the local references it
 * creates in a finally block. The array-taking overloads also copy the Java array back into the
 * caller's array once the call ends, so writes on either side are not lost.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.IO;

namespace Com.Coremedia.Iso
{
	[Register("com/coremedia/iso/Hex", DoNotGenerateAcw = true)]
	public class Hex : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/Hex", typeof(Hex));

		internal static nint class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override nint ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected Hex(nint javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{ }

		[Register(".ctor", "()V", "")]
		public unsafe Hex()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}
		
		[Register("decodeHex", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[] DecodeHex(string hexString)
		{
			// Creates a local Java string reference that must be deleted after the call, whether
			// the call succeeds or throws.
			nint nativeHexString = JNIEnv.NewString(hexString);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				ps[0] = new JniArgumentValue(nativeHexString);
				// GetArray copies the returned Java byte[] into a fresh managed array, and
				// TransferLocalRef makes it release the returned local reference.
				return (byte[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("decodeHex.(Ljava/lang/String;)[B", ps).Handle,
					JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeHexString);
			}
		}

		[Register("encodeHex", "([B)Ljava/lang/String;", "")]
		public unsafe static string EncodeHex(byte[] data)
		{
			// The managed bytes are copied into a new Java array; a null array yields a zero
			// handle, which Java receives as null.
			nint nativeData = JNIEnv.NewArray(data);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				ps[0] = new JniArgumentValue(nativeData);
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("encodeHex.([B)Ljava/lang/String;", ps).Handle,
					JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				if (data != null)
				{
					// Copies any writes the Java side made back into the caller's array so both
					// match. This is skipped for null because no Java array was created then.
					JNIEnv.CopyArray(nativeData, data);
					JNIEnv.DeleteLocalRef(nativeData);
				}
				// Keeps the managed array reachable until the copy-back has finished.
				GC.KeepAlive(data);
			}
		}

		[Register("encodeHex", "([BI)Ljava/lang/String;", "")]
		public unsafe static string EncodeHex(byte[] data, int group)
		{
			// Same marshalling as the one-argument overload; only the extra int argument, passed
			// unchanged, differs.
			nint nativeData = JNIEnv.NewArray(data);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[2];
				ps[0] = new JniArgumentValue(nativeData);
				ps[1] = new JniArgumentValue(group);
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("encodeHex.([BI)Ljava/lang/String;", ps).Handle,
					JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				if (data != null)
				{
					JNIEnv.CopyArray(nativeData, data);
					JNIEnv.DeleteLocalRef(nativeData);
				}
				GC.KeepAlive(data);
			}
		}
	}
}
