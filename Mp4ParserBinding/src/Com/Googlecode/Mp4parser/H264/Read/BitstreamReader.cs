/*
 * Lets .NET code use a Java bitstream reader object. Each managed property and method packs its
 * arguments as JNI values and invokes the Java member of the same name through the shared _members
 * table, then returns the Java result unchanged. The public constructor wraps a .NET Stream as a
 * java.io.InputStream and creates the Java peer on it, and every later call acts on that peer, so
 * an instance must be constructed, or wrapped from an existing handle, before any member is used.
 * The static n_ methods carry calls the other way: when Java invokes one of these members on an
 * object whose managed type overrides it, the delegate cached by the matching Get...Handler routes
 * the call into the virtual C# member. The two field properties read and write Java fields
 * directly, with no Java method involved.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Read {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/read/BitstreamReader", DoNotGenerateAcw=true)]
	public class BitstreamReader : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/field[@name='bitsRead']"
		[Register ("bitsRead")]
		protected static int BitsRead {
			// Looks up the Java static int field by its "name.signature" id on each access, with
			// no local caching. The value belongs to the Java class, so all reader instances share
			// it.
			get {
				const string __id = "bitsRead.I";
				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
			// Writes straight into the Java static field. The new value is what every instance
			// sees on its next read of BitsRead.
			set {
				const string __id = "bitsRead.I";
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/field[@name='debugBits']"
		[Register ("debugBits")]
		protected global::Com.Googlecode.Mp4parser.H264.CharCache DebugBits {
			// GetObjectValue yields a local reference. TransferLocalRef passes that reference to
			// the peer lookup, which releases it once the managed wrapper is found or created, so
			// reading the field repeatedly does not pile up local references.
			get {
				const string __id = "debugBits.Lcom/googlecode/mp4parser/h264/CharCache;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.CharCache> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Sets the Java instance field directly. Nothing on the managed side keeps the
			// assigned wrapper alive; the Java field holds its own reference to the object.
			set {
				const string __id = "debugBits.Lcom/googlecode/mp4parser/h264/CharCache;";
				// ToLocalJniHandle makes a local reference for the assigned object. The finally
				// block deletes it after SetValue, because the Java field now holds its own
				// reference. Without the delete, each assignment would leave one more local
				// reference in the current JNI frame.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Per-type cache of the Java class and its member ids, keyed by "name.signature" strings.
		/// Every accessor in this class resolves through it, so each string must match the Java
		/// declaration exactly, or the lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/read/BitstreamReader", typeof (BitstreamReader));

		/// <summary>
		/// Raw JNI handle of the Java class. The new modifier hides the base member, so code asking
		/// this type gets BitstreamReader's class and not the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes the runtime resolve field and method ids against
			// BitstreamReader rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Roslynator", "RCS1221:Use pattern matching instead of comparison.", Justification = "Required for JNI optimization.")]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType mark BitstreamReader as the declaring peer type.
			// The runtime compares them with the object's actual type when it chooses between a
			// virtual and a non-virtual Java call.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Roslynator", "RCS1221:Use pattern matching instead of comparison.", Justification = "Required for JNI optimization.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference already exists, for example a reader handed back from Java.
		/// The transfer argument decides whether this wrapper takes over that reference or only
		/// copies it.
		/// </summary>
		protected BitstreamReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/constructor[@name='BitstreamReader' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe BitstreamReader (global::System.IO.Stream @is) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, as when Java created the object and this managed
			// peer is being activated for it, creating a second Java object would leave one of
			// them orphaned. Construction therefore stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The adapter exposes @is to Java as a java.io.InputStream and returns a local
			// reference to it. Java-side reads on the reader pull their bytes from this .NET
			// stream.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				// The one-element argument array lives on the stack and is valid only during this
				// constructor. That is why both StartCreateInstance and FinishCreateInstance
				// receive it here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_is);
				// Passing this.GetType() lets a managed subclass get an instance of its own Java
				// type. SetHandle must run before FinishCreateInstance, so that any Java callback
				// made during the constructor finds this managed peer.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Only this local reference is dropped; the Java reader keeps its own reference to
				// the adapter. GC.KeepAlive keeps @is reachable until the Java constructor has
				// returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				GC.KeepAlive (@is);
			}
		}

		static Delegate cb_getBitPosition;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler, named in the Register attribute on BitPosition, when it
		/// registers a managed subclass that overrides the property. The delegate is built on first
		/// use and then reused.
		/// </summary>
		static Delegate GetGetBitPositionHandler ()
		{
			if (cb_getBitPosition == null)
				cb_getBitPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetBitPosition);
			return cb_getBitPosition;
		}

		/// <summary>
		/// Entry point from Java into managed code. DoNotTransfer is used because the JNI caller
		/// owns native__this. Reading the virtual property means a managed override supplies the
		/// value.
		/// </summary>
		static long n_GetBitPosition (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.BitPosition;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe long BitPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='getBitPosition' and count(parameter)=0]"
			[Register ("getBitPosition", "()J", "GetGetBitPositionHandler")]
			get {
				try {
					// Signature ()J, so the Java long arrives as a .NET long with no narrowing.
					// The empty try/finally has no effect on the result.
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getBitPosition.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_getCurBit;
#pragma warning disable 0169
		static Delegate GetGetCurBitHandler ()
		{
			// Lazily creates the callback for a managed override of CurBit. It follows the same
			// once-then-reuse pattern as every handler in this class.
			if (cb_getCurBit == null)
				cb_getCurBit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCurBit);
			return cb_getCurBit;
		}

		static int n_GetCurBit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.CurBit;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe int CurBit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='getCurBit' and count(parameter)=0]"
			[Register ("getCurBit", "()I", "GetGetCurBitHandler")]
			get {
				try {
					// Returns the Java int exactly as produced; no range is checked on this side.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCurBit.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_isByteAligned;
#pragma warning disable 0169
		static Delegate GetIsByteAlignedHandler ()
		{
			if (cb_isByteAligned == null)
				cb_isByteAligned = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsByteAligned);
			return cb_isByteAligned;
		}

		static bool n_IsByteAligned (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the existing managed peer without taking ownership of the reference. It
			// then hands back the bool from the virtual property, which is converted to a JNI
			// jboolean on return.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsByteAligned;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsByteAligned {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='isByteAligned' and count(parameter)=0]"
			[Register ("isByteAligned", "()Z", "GetIsByteAlignedHandler")]
			get {
				try {
					// The Java boolean from ()Z comes back as a .NET bool.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isByteAligned.()Z", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed override of Close runs here when Java calls close on this object.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				// Only the Java close method runs. Nothing on the managed side disposes the Stream
				// given to the constructor; what happens to it depends on how the Java reader
				// treats its InputStream adapter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_moreRBSPData;
#pragma warning disable 0169
		static Delegate GetMoreRBSPDataHandler ()
		{
			if (cb_moreRBSPData == null)
				cb_moreRBSPData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_MoreRBSPData);
			return cb_moreRBSPData;
		}

		static bool n_MoreRBSPData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.MoreRBSPData ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='moreRBSPData' and count(parameter)=0]"
		[Register ("moreRBSPData", "()Z", "GetMoreRBSPDataHandler")]
		public virtual unsafe bool MoreRBSPData ()
		{
			try {
				// The Java answer is returned unchanged, and no reader state is cached on the
				// managed side. Each call therefore asks Java afresh.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("moreRBSPData.()Z", this, null);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_peakNextBits_I;
#pragma warning disable 0169
		static Delegate GetPeakNextBits_IHandler ()
		{
			if (cb_peakNextBits_I == null)
				cb_peakNextBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_PeakNextBits_I);
			return cb_peakNextBits_I;
		}

		static int n_PeakNextBits_I (IntPtr jnienv, IntPtr native__this, int n)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The n received from Java goes straight to the managed override.
			int __ret = __this.PeakNextBits (n);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='peakNextBits' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("peakNextBits", "(I)I", "GetPeakNextBits_IHandler")]
		public virtual unsafe int PeakNextBits (int n)
		{
			try {
				// n is passed as a Java int with no check here, so any value, including zero or a
				// negative one, reaches the Java method as is.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (n);
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("peakNextBits.(I)I", this, __args);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_read1Bit;
#pragma warning disable 0169
		static Delegate GetRead1BitHandler ()
		{
			if (cb_read1Bit == null)
				cb_read1Bit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Read1Bit);
			return cb_read1Bit;
		}

		static int n_Read1Bit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Read1Bit ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='read1Bit' and count(parameter)=0]"
		[Register ("read1Bit", "()I", "GetRead1BitHandler")]
		public virtual unsafe int Read1Bit ()
		{
			try {
				// The Java return type is int (signature ()I), so the result comes back as int and
				// is not narrowed.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("read1Bit.()I", this, null);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_readBool;
#pragma warning disable 0169
		static Delegate GetReadBoolHandler ()
		{
			if (cb_readBool == null)
				cb_readBool = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ReadBool);
			return cb_readBool;
		}

		static bool n_ReadBool (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ReadBool ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='readBool' and count(parameter)=0]"
		[Register ("readBool", "()Z", "GetReadBoolHandler")]
		public virtual unsafe bool ReadBool ()
		{
			try {
				// Forwards to Java readBool and converts its jboolean result to a .NET bool.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("readBool.()Z", this, null);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_readByte;
#pragma warning disable 0169
		static Delegate GetReadByteHandler ()
		{
			if (cb_readByte == null)
				cb_readByte = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ReadByte);
			return cb_readByte;
		}

		static int n_ReadByte (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadByte ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='readByte' and count(parameter)=0]"
		[Register ("readByte", "()I", "GetReadByteHandler")]
		public virtual unsafe int ReadByte ()
		{
			try {
				// Returns int rather than byte, matching ()I. Whatever int Java produces arrives
				// without being narrowed to a .NET byte.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("readByte.()I", this, null);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_readNBit_I;
#pragma warning disable 0169
		static Delegate GetReadNBit_IHandler ()
		{
			if (cb_readNBit_I == null)
				cb_readNBit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_ReadNBit_I);
			return cb_readNBit_I;
		}

		static long n_ReadNBit_I (IntPtr jnienv, IntPtr native__this, int n)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.ReadNBit (n);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='readNBit' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("readNBit", "(I)J", "GetReadNBit_IHandler")]
		public virtual unsafe long ReadNBit (int n)
		{
			try {
				// A single int argument is packed for the (I)J signature. The Java long result is
				// returned as is, so counts larger than 32 can be represented in the return type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (n);
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("readNBit.(I)J", this, __args);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_readRemainingByte;
#pragma warning disable 0169
		static Delegate GetReadRemainingByteHandler ()
		{
			if (cb_readRemainingByte == null)
				cb_readRemainingByte = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_ReadRemainingByte);
			return cb_readRemainingByte;
		}

		static long n_ReadRemainingByte (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.ReadRemainingByte ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']/method[@name='readRemainingByte' and count(parameter)=0]"
		[Register ("readRemainingByte", "()J", "GetReadRemainingByteHandler")]
		public virtual unsafe long ReadRemainingByte ()
		{
			try {
				// Signature ()J: the Java long is returned without conversion.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("readRemainingByte.()J", this, null);
				return __ret;
			} finally {
			}
		}
	}
}
