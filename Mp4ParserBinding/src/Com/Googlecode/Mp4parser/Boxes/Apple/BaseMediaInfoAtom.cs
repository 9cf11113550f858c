/*
 * Exposes a Java box class from the mp4parser library to C# as a managed peer. Each property
 * accessor, and the two protected methods, forwards to the Java method of the same name through
 * the shared _members table and JNI. The reverse path runs through the static n_ methods: when a
 * C# subclass overrides a member, Java calls the matching n_ method, which finds the managed peer
 * for the Java object and invokes the C# member so the override runs. Each Get...Handler builds
 * the delegate for one n_ method on first request and caches it, and the Register attribute on the
 * member names that handler. The C# class keeps no instance fields, so every value read or written
 * lives in the Java object.
 */
using System;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using Java.IO;
using Java.Nio;
using Java.Lang;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']"
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/boxes/apple/BaseMediaInfoAtom", DoNotGenerateAcw=true)]
    public class BaseMediaInfoAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Member table for the Java class named by the string, which must match the Java class
        /// path exactly; every call below looks up its Java method here by a "name.signature" key,
        /// so a typo in any key fails at run time, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/BaseMediaInfoAtom", typeof (BaseMediaInfoAtom));

        /// <summary>
        /// Raw JNI handle of the Java class itself, read from the same member table, for code that
        /// needs the class rather than an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the base Java.Lang.Object find this class's member table instead of the one for
        /// AbstractFullBox.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle that the base object compares against when deciding how to dispatch
        /// calls for this level of the hierarchy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type that the runtime compares with the instance's actual type; for a C#
        /// subclass the two differ, and calls through _members are then made non-virtually so they
        /// reach the Java implementation instead of looping back into the C# override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given JNI reference or leaves it with the caller.
        /// </summary>
        protected BaseMediaInfoAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/constructor[@name='BaseMediaInfoAtom' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BaseMediaInfoAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the runtime builds this wrapper for a Java object
            // created on the Java side, so a second Java object must not be created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Starts the Java no-argument constructor; passing the runtime type lets a C#
                // subclass get its own Java-side class instead of the plain base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                // TransferLocalRef makes the wrapper take over the local reference returned above,
                // so it is turned into a reference that outlives this call and the local one is
                // released.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor body only after the handle is set, so callbacks made
                // during construction can already find this managed peer.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for n_GetBalance; it stays null until Java first asks for the handler.
        /// </summary>
        static Delegate cb_getBalance;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on the Balance getter; the runtime calls it when it
        /// registers a C# subclass with Java, and it creates the delegate on the first call only
        /// and returns the cached one after that.
        /// </summary>
        static Delegate GetGetBalanceHandler ()
        {
            if (cb_getBalance == null)
                cb_getBalance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetBalance);
            return cb_getBalance;
        }

        /// <summary>
        /// Entry point Java calls for getBalance on a C# subclass; it looks up the existing managed
        /// peer without taking ownership of the reference and reads Balance, so a C# override
        /// supplies the value.
        /// </summary>
        static short n_GetBalance (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Balance;
        }
#pragma warning restore 0169

		static Delegate cb_setBalance_S;
#pragma warning disable 0169
		static Delegate GetSetBalance_SHandler ()
		{
			if (cb_setBalance_S == null)
				cb_setBalance_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetBalance_S);
			return cb_setBalance_S;
		}
		/// <summary>
		/// Virtual so C# subclasses can override it; the getter maps to Java getBalance and the
		/// setter to setBalance, both taking a 16-bit short, which the "S" in the signatures
		/// denotes.
		/// </summary>
		public virtual unsafe short Balance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getBalance' and count(parameter)=0]"
			[Register ("getBalance", "()S", "GetGetBalanceHandler")]
			get {
				try {
				
					// Calls the Java getter and returns the Java short unchanged as a C# short.
					short __ret =  _members.InstanceMethods.InvokeVirtualInt16Method ("getBalance.()S", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setBalance' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setBalance", "(S)V", "GetSetBalance_SHandler")]
			set {
				try {
					// One argument slot on the stack, valid only for the duration of the call
					// below, so no heap allocation is made per set.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					// The void return of setBalance means a rejected value can only surface as a
					// Java exception raised in C#.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBalance.(S)V", this, __args);
				} finally {
				}
			}

		}
        /// <summary>
        /// Entry point Java calls for setBalance on a C# subclass; it forwards the value to the C#
        /// setter, which runs any override.
        /// </summary>
        static void n_SetBalance_S (IntPtr jnienv, IntPtr native__this, short balance)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Balance = balance;
        }
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_GetContentSize, created on first request.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Lets Java read ContentSize from a C# subclass; the returned long maps to the Java long,
		/// which the "J" in the signature denotes.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only and protected; the size is computed by the Java getContentSize, and a C#
		/// subclass can override it to report its own size to Java.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
				
					long __ret =  _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		#region GetSets

		/// <summary>
		/// Cached delegate for n_GetGraphicsMode.
		/// </summary>
		static Delegate cb_getGraphicsMode;
#pragma warning disable 0169
		static Delegate GetGetGraphicsModeHandler ()
		{
			if (cb_getGraphicsMode == null)
				cb_getGraphicsMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetGraphicsMode);
			return cb_getGraphicsMode;
		}

		/// <summary>
		/// Java-to-C# path for getGraphicsMode; same lookup as n_GetBalance, reading GraphicsMode
		/// instead.
		/// </summary>
		static short n_GetGraphicsMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GraphicsMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_SetGraphicsMode_S.
		/// </summary>
		static Delegate cb_setGraphicsMode_S;
#pragma warning disable 0169
		static Delegate GetSetGraphicsMode_SHandler ()
		{
			if (cb_setGraphicsMode_S == null)
				cb_setGraphicsMode_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetGraphicsMode_S);
			return cb_setGraphicsMode_S;
		}

		/// <summary>
		/// Short-valued property backed by Java getGraphicsMode and setGraphicsMode; any short in
		/// the range -32768 to 32767 crosses JNI unchanged.
		/// </summary>
		public virtual unsafe short GraphicsMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getGraphicsMode' and count(parameter)=0]"
			[Register ("getGraphicsMode", "()S", "GetGetGraphicsModeHandler")]
			get {
				try {
				
					short __ret =  _members.InstanceMethods.InvokeVirtualInt16Method ("getGraphicsMode.()S", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setGraphicsMode' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setGraphicsMode", "(S)V", "GetSetGraphicsMode_SHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					// Passes the stack argument to the Java setter; the value is stored only on
					// the Java side.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setGraphicsMode.(S)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-C# path for setGraphicsMode, forwarding the short to the C# setter.
		/// </summary>
		static void n_SetGraphicsMode_S (IntPtr jnienv, IntPtr native__this, short graphicsMode)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GraphicsMode = graphicsMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_GetOpColorB.
		/// </summary>
		static Delegate cb_getOpColorB;
#pragma warning disable 0169
		static Delegate GetGetOpColorBHandler ()
		{
			if (cb_getOpColorB == null)
				cb_getOpColorB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpColorB);
			return cb_getOpColorB;
		}

		/// <summary>
		/// Java-to-C# path for getOpColorB, returning the int from the C# getter.
		/// </summary>
		static int n_GetOpColorB (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpColorB;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_SetOpColorB_I; the _I suffix matches the single int parameter.
		/// </summary>
		static Delegate cb_setOpColorB_I;
#pragma warning disable 0169
		static Delegate GetSetOpColorB_IHandler ()
		{
			if (cb_setOpColorB_I == null)
				cb_setOpColorB_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOpColorB_I);
			return cb_setOpColorB_I;
		}

		/// <summary>
		/// Int-valued property, marked "I" in the signatures, backed by Java getOpColorB and
		/// setOpColorB; the C# side passes any int through without range checks.
		/// </summary>
		public virtual unsafe int OpColorB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorB' and count(parameter)=0]"
			[Register ("getOpColorB", "()I", "GetGetOpColorBHandler")]
			get {
				try {
				
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getOpColorB.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setOpColorB' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOpColorB", "(I)V", "GetSetOpColorB_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOpColorB.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-C# path for setOpColorB, forwarding the int to the C# setter.
		/// </summary>
		static void n_SetOpColorB_I (IntPtr jnienv, IntPtr native__this, int opColorB)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpColorB = opColorB;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_GetOpColorG.
		/// </summary>
		static Delegate cb_getOpColorG;
#pragma warning disable 0169
		static Delegate GetGetOpColorGHandler ()
		{
			if (cb_getOpColorG == null)
				cb_getOpColorG = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpColorG);
			return cb_getOpColorG;
		}

		/// <summary>
		/// Java-to-C# path for getOpColorG.
		/// </summary>
		static int n_GetOpColorG (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpColorG;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_SetOpColorG_I.
		/// </summary>
		static Delegate cb_setOpColorG_I;
#pragma warning disable 0169
		static Delegate GetSetOpColorG_IHandler ()
		{
			if (cb_setOpColorG_I == null)
				cb_setOpColorG_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOpColorG_I);
			return cb_setOpColorG_I;
		}

		/// <summary>
		/// Int-valued property backed by Java getOpColorG and setOpColorG, with the same int
		/// mapping and the same dispatch as OpColorB.
		/// </summary>
		public virtual unsafe int OpColorG {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorG' and count(parameter)=0]"
			[Register ("getOpColorG", "()I", "GetGetOpColorGHandler")]
			get {
				try {
				
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getOpColorG.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setOpColorG' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOpColorG", "(I)V", "GetSetOpColorG_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOpColorG.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-C# path for setOpColorG.
		/// </summary>
		static void n_SetOpColorG_I (IntPtr jnienv, IntPtr native__this, int opColorG)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpColorG = opColorG;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_GetOpColorR.
		/// </summary>
		static Delegate cb_getOpColorR;
#pragma warning disable 0169
		static Delegate GetGetOpColorRHandler ()
		{
			if (cb_getOpColorR == null)
				cb_getOpColorR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpColorR);
			return cb_getOpColorR;
		}

		/// <summary>
		/// Java-to-C# path for getOpColorR.
		/// </summary>
		static int n_GetOpColorR (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpColorR;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_SetOpColorR_I.
		/// </summary>
		static Delegate cb_setOpColorR_I;
#pragma warning disable 0169
		static Delegate GetSetOpColorR_IHandler ()
		{
			if (cb_setOpColorR_I == null)
				cb_setOpColorR_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOpColorR_I);
			return cb_setOpColorR_I;
		}

		/// <summary>
		/// Int-valued property backed by Java getOpColorR and setOpColorR.
		/// </summary>
		public virtual unsafe int OpColorR {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorR' and count(parameter)=0]"
			[Register ("getOpColorR", "()I", "GetGetOpColorRHandler")]
			get {
				try {
				
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getOpColorR.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setOpColorR' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOpColorR", "(I)V", "GetSetOpColorR_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOpColorR.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-C# path for setOpColorR.
		/// </summary>
		static void n_SetOpColorR_I (IntPtr jnienv, IntPtr native__this, int opColorR)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpColorR = opColorR;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_GetReserved.
		/// </summary>
		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetReserved);
			return cb_getReserved;
		}

		/// <summary>
		/// Java-to-C# path for getReserved.
		/// </summary>
		static short n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for n_SetReserved_S.
		/// </summary>
		static Delegate cb_setReserved_S;
#pragma warning disable 0169
		static Delegate GetSetReserved_SHandler ()
		{
			if (cb_setReserved_S == null)
				cb_setReserved_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetReserved_S);
			return cb_setReserved_S;
		}

		/// <summary>
		/// Short-valued property backed by Java getReserved and setReserved, using the same "S"
		/// mapping as Balance.
		/// </summary>
		public virtual unsafe short Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()S", "GetGetReservedHandler")]
			get {
				try {
				
					short __ret =  _members.InstanceMethods.InvokeVirtualInt16Method ("getReserved.()S", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='setReserved' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setReserved", "(S)V", "GetSetReserved_SHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);

					_members.InstanceMethods.InvokeVirtualVoidMethod ("setReserved.(S)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-C# path for setReserved.
		/// </summary>
		static void n_SetReserved_S (IntPtr jnienv, IntPtr native__this, short reserved)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved = reserved;
		}
#pragma warning restore 0169

		#endregion

		/// <summary>
		/// Cached delegate for the callback that lets Java reach a C# override of _parseDetails.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java hands over the buffer as a raw handle; it is wrapped without taking ownership, so
		/// Java keeps the reference and its read position.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Any reading the override does moves the position of the same Java ByteBuffer that
			// Java passed in.
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Forwards the buffer to the Java _parseDetails, which fills this box's fields from
			// the buffer contents.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, so Java receives null rather than the
				// call failing on the C# side.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the C# buffer wrapper reachable until the Java call returns, so its Java
				// reference is not released while Java is still reading.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for the callback that lets Java reach a C# override of GetContent.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-C# path for getContent; the buffer is wrapped without taking ownership, as in
		/// the _parseDetails callback.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// The Java getContent writes into the given buffer; the C# side only passes its
				// handle, zero when null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Same lifetime guard as in _parseDetails, keeping the buffer wrapper alive across
				// the Java call.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
