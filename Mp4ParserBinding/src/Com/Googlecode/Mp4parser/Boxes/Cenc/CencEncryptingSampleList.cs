/*
 * Presents the Java CencEncryptingSampleList as a managed Java.Util.AbstractList and adds a
 * protected InitCipher taking an IV byte array and a secret key. Get and Size call the Java
 * object. InitCipher copies the IV into a new Java byte array and, after the call, copies it back,
 * so changes Java makes to the array show up in the managed array. Each n_ function lets Java call
 * a managed override of the matching member, through a delegate cached in a static field on first
 * request.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Cenc {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencEncryptingSampleList']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/cenc/CencEncryptingSampleList", DoNotGenerateAcw=true)]
	public class CencEncryptingSampleList : global::Java.Util.AbstractList {


		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor: it wraps a Java list that already exists.
		/// </summary>
		protected CencEncryptingSampleList (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for the get(int) callback.
		/// </summary>
		static Delegate cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Java-side entry for get(int); the element from the managed override is returned as a
		/// local JNI reference.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencEncryptingSampleList']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("get", "(I)Lcom/googlecode/mp4parser/authoring/Sample;", "GetGet_IHandler")]
		public unsafe override global::Java.Lang.Object? Get (int index)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				// As in the decrypting list, the Java method is declared to return a Sample; the
				// element arrives here as a plain Java.Lang.Object.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Lcom/googlecode/mp4parser/authoring/Sample;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the initCipher callback, named after its byte-array and SecretKey
		/// parameters.
		/// </summary>
		static Delegate cb_initCipher_arrayBLjavax_crypto_SecretKey_;
#pragma warning disable 0169
		static Delegate GetInitCipher_arrayBLjavax_crypto_SecretKey_Handler ()
		{
			if (cb_initCipher_arrayBLjavax_crypto_SecretKey_ == null)
				cb_initCipher_arrayBLjavax_crypto_SecretKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitCipher_arrayBLjavax_crypto_SecretKey_);
			return cb_initCipher_arrayBLjavax_crypto_SecretKey_;
		}

		/// <summary>
		/// Java-side entry for initCipher when a managed subclass overrides InitCipher.
		/// </summary>
		static void n_InitCipher_arrayBLjavax_crypto_SecretKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iv, IntPtr native_cek)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer copies the Java byte array into a new managed array, leaving the Java
			// reference with the caller.
			byte[] iv = (byte[]) JNIEnv.GetArray (native_iv, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The key is wrapped through the ISecretKey interface so the override receives it as a
			// typed key.
			global::Javax.Crypto.ISecretKey? cek = global::Java.Lang.Object.GetObject<global::Javax.Crypto.ISecretKey> (native_cek, JniHandleOwnership.DoNotTransfer)!;
			__this.InitCipher (iv, cek);
			// Writes the managed bytes back into the caller's Java array, so changes the override
			// made to iv reach Java; for example, if the override sets iv[0] to 1, the Java
			// array's first byte becomes 1.
			if (iv != null)
				JNIEnv.CopyArray (iv, native_iv);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencEncryptingSampleList']/method[@name='initCipher' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='javax.crypto.SecretKey']]"
		[global::Android.Runtime.Register ("initCipher", "([BLjavax/crypto/SecretKey;)V", "GetInitCipher_arrayBLjavax_crypto_SecretKey_Handler")]
		protected unsafe virtual void InitCipher (byte[]? iv, global::Javax.Crypto.ISecretKey? cek)
		{
			// Makes a new Java byte array holding a copy of the managed IV bytes.
			IntPtr native_iv = JNIEnv.NewArray (iv);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_iv);
				// A null key is passed as a zero handle; otherwise the key is cast to
				// Java.Lang.Object to read its handle, and an implementation that isn't one throws
				// InvalidCastException.
				__args [1] = new JniArgumentValue ((cek == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cek).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initCipher.([BLjavax/crypto/SecretKey;)V", this, __args);
			} finally {
				// When iv is null there is no array to copy back or release; otherwise any changes
				// Java made to its copy are written into the caller's array before the local
				// reference is deleted.
				if (iv != null) {
					JNIEnv.CopyArray (native_iv, iv);
					JNIEnv.DeleteLocalRef (native_iv);
				}
				// Keeps the IV array and the key wrapper alive until the Java call has returned.
				GC.KeepAlive (iv);
				GC.KeepAlive (cek);
			}
		}

		/// <summary>
		/// Delegate cache for the size() callback.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Java-side entry for size(), returning the managed override's count.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencEncryptingSampleList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencEncryptingSampleList']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public unsafe override int Size ()
		{
			try {
				// Asks the Java list for its element count.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lookup table binding this type to its Java class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/cenc/CencEncryptingSampleList", typeof (CencEncryptingSampleList));
	}
}
