/*
 * Wraps a Java sample-entry object so .NET code can read and write its settings and call its
 * box-writing and parsing methods through JNI. Every property getter and setter, the constructor
 * and both methods forward to the Java object through the single static _members table, which
 * looks up each Java method by a "name.signature" string. No values are kept on the managed side:
 * each read or write crosses into Java. Calls can also run the other way: when a managed subclass
 * overrides a member, Java reaches the static n_ callbacks through delegates. The Handler methods
 * named in each Register attribute build and cache those delegates. Each callback finds the
 * managed peer for the Java object and runs the managed property or method, so overrides take
 * effect for calls that start in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']"
	[Register ("com/googlecode/mp4parser/boxes/apple/QuicktimeTextSampleEntry", DoNotGenerateAcw=true)]
	public class QuicktimeTextSampleEntry : Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry
	{
		/// <summary>
		/// Hides the base class's member of the same name with "new", so code that reaches
		/// class_ref through this type gets the JNI handle of this Java class rather than that of
		/// AbstractSampleEntry.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle comes from the class lookup that _members did once when it was built,
				// so reading it costs a property access and no new class search.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These attributes only hide this infrastructure member from naming analyzers, the
		/// debugger's variable view and IntelliSense; they change nothing at run time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Conforming to Managed naming guidelines")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base-class and runtime code read this to find the Java class and method IDs for this
			// type; returning the base's members would resolve names such as getBackgroundB
			// against AbstractSampleEntry instead.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Conforming to Managed naming guidelines")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The runtime compares this Java class and ThresholdType with an instance's actual
			// type to decide whether a Java call should be dispatched virtually or non-virtually.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Conforming to Managed naming guidelines")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is QuicktimeTextSampleEntry itself
			// and not any subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, as GetObject does in the
		/// n_ callbacks below; no Java constructor runs, and transfer says whether the wrapper
		/// takes over the reference it is given.
		/// </summary>
		protected QuicktimeTextSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/constructor[@name='QuicktimeTextSampleEntry']"
		[Register (".ctor", "()V", "")]
		public unsafe QuicktimeTextSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally zero here; it is non-zero
			// only when a Java peer is already attached to this instance, and building a second
			// Java object would leave one of them unpaired.
			if (Handle != IntPtr.Zero)
				return;

			// The finally is empty because the constructor holds no local references or argument
			// wrappers that need releasing.
			try {
				// Passing the runtime type instead of this class lets a managed subclass get an
				// instance of its own registered Java class; "()V" picks the constructor with no
				// parameters.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes the wrapper take over the JNI local reference; the handle
				// has to be set before FinishCreateInstance, which needs this object to already be
				// tied to its Java peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java object begun by StartCreateInstance, using
				// the same "()V" signature now that this wrapper holds its handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static cache for the getter callback delegate, shared by every instance; it stays null
		/// until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getBackgroundB;
#pragma warning disable 0169
		static Delegate GetGetBackgroundBHandler ()
		{
			// Builds the delegate on the first call and returns the cached one afterwards;
			// _JniMarshal_PP_I takes the JNI environment and the Java object and returns an int,
			// matching the Java signature "()I".
			if (cb_getBackgroundB == null)
				cb_getBackgroundB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackgroundB);
			return cb_getBackgroundB;
		}

		/// <summary>
		/// Runs when Java calls getBackgroundB on an object whose managed type overrides
		/// BackgroundB, so the override's result is what Java receives.
		/// </summary>
		static int n_GetBackgroundB (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the JNI call frame that owns it, so the
			// managed wrapper must not release it.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundB;
		}

		static Delegate cb_setBackgroundB_I;
		/// <summary>
		/// _JniMarshal_PPI_V adds one int parameter and returns nothing, matching the Java setter
		/// signature "(I)V".
		/// </summary>
		static Delegate GetSetBackgroundB_IHandler ()
		{
			if (cb_setBackgroundB_I == null)
				cb_setBackgroundB_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundB_I);
			return cb_setBackgroundB_I;
		}

		/// <summary>
		/// Hands the int that Java passed straight to the managed setter, so a subclass override of
		/// BackgroundB also sees writes that start on the Java side.
		/// </summary>
		static void n_SetBackgroundB_I (IntPtr jnienv, IntPtr native__this, int backgroundB)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundB = backgroundB;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so subclasses can override it; the value is stored only in the Java object, and
		/// each get or set is a separate JNI call.
		/// </summary>
		public virtual unsafe int BackgroundB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundB' and count(parameter)=0]"
			[Register ("getBackgroundB", "()I", "GetGetBackgroundBHandler")]
			get {
				try {
					// The id string is the Java method name plus its JNI signature, and _members
					// caches the method ID for it; null arguments fit "()I", which takes no
					// parameters. When the instance's type is a subclass the call is made
					// non-virtually, so it reaches the Java implementation instead of looping back
					// into a managed override.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBackgroundB.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setBackgroundB' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundB", "(I)V", "GetSetBackgroundB_IHandler")]
			set {
				// The id must match the Register signature "(I)V" exactly, or the method lookup
				// fails at the first call.
				const string __id = "setBackgroundB.(I)V";
				try {
					// One stack slot for the single parameter; it is freed when the setter
					// returns, and its length must equal the number of parameters in the
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is stored unchanged; any range rules for BackgroundB can only be
					// applied by the Java setter.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same callback pattern as BackgroundB: the delegate is cached statically and created on
		/// first use.
		/// </summary>
		static Delegate cb_getBackgroundG;
#pragma warning disable 0169
		static Delegate GetGetBackgroundGHandler ()
		{
			if (cb_getBackgroundG == null)
				cb_getBackgroundG = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackgroundG);
			return cb_getBackgroundG;
		}

		/// <summary>
		/// Called from Java so that a managed override of BackgroundG answers getBackgroundG.
		/// </summary>
		static int n_GetBackgroundG (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundG;
		}

		static Delegate cb_setBackgroundG_I;
		static Delegate GetSetBackgroundG_IHandler ()
		{
			if (cb_setBackgroundG_I == null)
				cb_setBackgroundG_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundG_I);
			return cb_setBackgroundG_I;
		}

		/// <summary>
		/// Forwards Java's setBackgroundG argument to the managed setter, without conversion.
		/// </summary>
		static void n_SetBackgroundG_I (IntPtr jnienv, IntPtr native__this, int backgroundG)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundG = backgroundG;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int backed only by the Java object; no managed copy is kept between calls.
		/// </summary>
		public virtual unsafe int BackgroundG {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundG' and count(parameter)=0]"
			[Register ("getBackgroundG", "()I", "GetGetBackgroundGHandler")]
			get {
				try {
					// Looked up through the shared _members by "getBackgroundG.()I"; the int comes
					// straight from Java.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBackgroundG.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setBackgroundG' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundG", "(I)V", "GetSetBackgroundG_IHandler")]
			set {
				const string __id = "setBackgroundG.(I)V";
				try {
					// A single argument slot, to match the one int in "(I)V".
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBackgroundR;
#pragma warning disable 0169
		static Delegate GetGetBackgroundRHandler ()
		{
			if (cb_getBackgroundR == null)
				cb_getBackgroundR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackgroundR);
			return cb_getBackgroundR;
		}

		/// <summary>
		/// Java enters here for getBackgroundR on a subclass instance; the managed property decides
		/// the result.
		/// </summary>
		static int n_GetBackgroundR (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundR;
		}

		static Delegate cb_setBackgroundR_I;
		static Delegate GetSetBackgroundR_IHandler ()
		{
			if (cb_setBackgroundR_I == null)
				cb_setBackgroundR_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundR_I);
			return cb_setBackgroundR_I;
		}

		static void n_SetBackgroundR_I (IntPtr jnienv, IntPtr native__this, int backgroundR)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundR = backgroundR;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int read and written through Java's getBackgroundR and setBackgroundR on each access.
		/// </summary>
		public virtual unsafe int BackgroundR {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundR' and count(parameter)=0]"
			[Register ("getBackgroundR", "()I", "GetGetBackgroundRHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBackgroundR.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setBackgroundR' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundR", "(I)V", "GetSetBackgroundR_IHandler")]
			set {
				const string __id = "setBackgroundR.(I)V";
				try {
					// The argument array lives on the stack and so needs no release in the
					// finally.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getDefaultTextBox;
#pragma warning disable 0169
		static Delegate GetGetDefaultTextBoxHandler ()
		{
			if (cb_getDefaultTextBox == null)
				cb_getDefaultTextBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDefaultTextBox);
			return cb_getDefaultTextBox;
		}

		/// <summary>
		/// Returns a long because the Java getter signature is "()J"; _JniMarshal_PP_J carries a
		/// 64-bit return value.
		/// </summary>
		static long n_GetDefaultTextBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultTextBox;
		}

		static Delegate cb_setDefaultTextBox_J;
		static Delegate GetSetDefaultTextBox_JHandler ()
		{
			if (cb_setDefaultTextBox_J == null)
				cb_setDefaultTextBox_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDefaultTextBox_J);
			return cb_setDefaultTextBox_J;
		}

		static void n_SetDefaultTextBox_J (IntPtr jnienv, IntPtr native__this, long defaultTextBox)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTextBox = defaultTextBox;
		}
#pragma warning restore 0169

		/// <summary>
		/// A 64-bit value mapped to Java long, so every C# long value passes to Java unchanged.
		/// </summary>
		public virtual unsafe long DefaultTextBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getDefaultTextBox' and count(parameter)=0]"
			[Register ("getDefaultTextBox", "()J", "GetGetDefaultTextBoxHandler")]
			get {
				try {
					// Int64 invoke matches the J return type; a call built for a different return
					// type would not match how the Java method returns its value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getDefaultTextBox.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setDefaultTextBox' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDefaultTextBox", "(J)V", "GetSetDefaultTextBox_JHandler")]
			set {
				const string __id = "setDefaultTextBox.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long goes into the jvalue slot as one 64-bit value.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getDisplayFlags;
#pragma warning disable 0169
		static Delegate GetGetDisplayFlagsHandler ()
		{
			if (cb_getDisplayFlags == null)
				cb_getDisplayFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayFlags);
			return cb_getDisplayFlags;
		}

		static int n_GetDisplayFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisplayFlags;
		}

		static Delegate cb_setDisplayFlags_I;
		static Delegate GetSetDisplayFlags_IHandler ()
		{
			if (cb_setDisplayFlags_I == null)
				cb_setDisplayFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDisplayFlags_I);
			return cb_setDisplayFlags_I;
		}

		static void n_SetDisplayFlags_I (IntPtr jnienv, IntPtr native__this, int displayFlags)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayFlags = displayFlags;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int passed through getDisplayFlags and setDisplayFlags; any individual flag values
		/// are defined on the Java side and are not checked here.
		/// </summary>
		public virtual unsafe int DisplayFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getDisplayFlags' and count(parameter)=0]"
			[Register ("getDisplayFlags", "()I", "GetGetDisplayFlagsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDisplayFlags.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setDisplayFlags' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDisplayFlags", "(I)V", "GetSetDisplayFlags_IHandler")]
			set {
				const string __id = "setDisplayFlags.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getFontFace;
#pragma warning disable 0169
		static Delegate GetGetFontFaceHandler ()
		{
			if (cb_getFontFace == null)
				cb_getFontFace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetFontFace);
			return cb_getFontFace;
		}

		/// <summary>
		/// Java short maps to C# short, so the callback returns a 16-bit value to match "()S".
		/// </summary>
		static short n_GetFontFace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FontFace;
		}

		static Delegate cb_setFontFace_S;
		static Delegate GetSetFontFace_SHandler ()
		{
			if (cb_setFontFace_S == null)
				cb_setFontFace_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetFontFace_S);
			return cb_setFontFace_S;
		}

		static void n_SetFontFace_S (IntPtr jnienv, IntPtr native__this, short fontFace)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FontFace = fontFace;
		}
#pragma warning restore 0169

		/// <summary>
		/// A 16-bit signed value, -32768 to 32767. In an unchecked context, casting the int 40000
		/// to short gives 40000 - 65536 = -25536, and that is the value Java would receive.
		/// </summary>
		public virtual unsafe short FontFace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontFace' and count(parameter)=0]"
			[Register ("getFontFace", "()S", "GetGetFontFaceHandler")]
			get {
				try {
					// Int16 invoke matches the S return type in "getFontFace.()S".
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method ("getFontFace.()S", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setFontFace' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setFontFace", "(S)V", "GetSetFontFace_SHandler")]
			set {
				const string __id = "setFontFace.(S)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getFontName;
#pragma warning disable 0169
		static Delegate GetGetFontNameHandler ()
		{
			if (cb_getFontName == null)
				cb_getFontName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFontName);
			return cb_getFontName;
		}

		/// <summary>
		/// Returns an IntPtr because a Java String is a reference, not a primitive.
		/// </summary>
		static IntPtr n_GetFontName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string and returns its local
			// reference, which Java takes as the method's return value.
			return JNIEnv.NewString (__this.FontName);
		}

		static Delegate cb_setFontName_Ljava_lang_String_;
		static Delegate GetSetFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setFontName_Ljava_lang_String_ == null)
				cb_setFontName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFontName_Ljava_lang_String_);
			return cb_setFontName_Ljava_lang_String_;
		}

		/// <summary>
		/// The String argument arrives as a raw reference and has to be turned into a .NET string
		/// before the managed setter can use it.
		/// </summary>
		static void n_SetFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fontName)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the characters into a .NET string; DoNotTransfer leaves the
			// reference, which belongs to the caller's JNI frame, open.
			string fontName = JNIEnv.GetString (native_fontName, JniHandleOwnership.DoNotTransfer);
			__this.FontName = fontName;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java String exposed as a .NET string; each get copies the Java string's characters
		/// into a new .NET string.
		/// </summary>
		public virtual unsafe string FontName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontName' and count(parameter)=0]"
			[Register ("getFontName", "()Ljava/lang/String;", "GetGetFontNameHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod returns a JNI reference, not a .NET string, so it
					// still needs converting.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFontName.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the text, so repeated reads do not pile up references in the current
					// JNI frame.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFontName", "(Ljava/lang/String;)V", "GetSetFontName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFontName.(Ljava/lang/String;)V";
				// The Java string is created before the try so the finally deletes only a
				// reference that actually exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local reference even when the Java setter throws; JNI local
					// reference tables are limited in size, so repeated sets inside one long
					// native frame could otherwise fill it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getFontNumber;
#pragma warning disable 0169
		static Delegate GetGetFontNumberHandler ()
		{
			if (cb_getFontNumber == null)
				cb_getFontNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetFontNumber);
			return cb_getFontNumber;
		}

		/// <summary>
		/// Returns short to match "()S" for getFontNumber.
		/// </summary>
		static short n_GetFontNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FontNumber;
		}

		static Delegate cb_setFontNumber_S;
		static Delegate GetSetFontNumber_SHandler ()
		{
			if (cb_setFontNumber_S == null)
				cb_setFontNumber_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetFontNumber_S);
			return cb_setFontNumber_S;
		}

		static void n_SetFontNumber_S (IntPtr jnienv, IntPtr native__this, short fontNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FontNumber = fontNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// A 16-bit signed value passed through getFontNumber and setFontNumber, so the same short
		/// range and casting rules as FontFace apply.
		/// </summary>
		public virtual unsafe short FontNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontNumber' and count(parameter)=0]"
			[Register ("getFontNumber", "()S", "GetGetFontNumberHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method ("getFontNumber.()S", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setFontNumber' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setFontNumber", "(S)V", "GetSetFontNumber_SHandler")]
			set {
				const string __id = "setFontNumber.(S)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The short is widened into the jvalue union, and Java reads it back as a
					// 16-bit value.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getForegroundB;
#pragma warning disable 0169
		static Delegate GetGetForegroundBHandler ()
		{
			if (cb_getForegroundB == null)
				cb_getForegroundB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetForegroundB);
			return cb_getForegroundB;
		}

		/// <summary>
		/// Java reaches this for getForegroundB only when a managed type overrides the property.
		/// </summary>
		static int n_GetForegroundB (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundB;
		}

		static Delegate cb_setForegroundB_I;
		static Delegate GetSetForegroundB_IHandler ()
		{
			if (cb_setForegroundB_I == null)
				cb_setForegroundB_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetForegroundB_I);
			return cb_setForegroundB_I;
		}

		static void n_SetForegroundB_I (IntPtr jnienv, IntPtr native__this, int foregroundB)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundB = foregroundB;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int that is not checked here, stored only in the Java object.
		/// </summary>
		public virtual unsafe int ForegroundB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundB' and count(parameter)=0]"
			[Register ("getForegroundB", "()I", "GetGetForegroundBHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getForegroundB.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setForegroundB' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setForegroundB", "(I)V", "GetSetForegroundB_IHandler")]
			set {
				const string __id = "setForegroundB.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getForegroundG;
#pragma warning disable 0169
		static Delegate GetGetForegroundGHandler ()
		{
			if (cb_getForegroundG == null)
				cb_getForegroundG = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetForegroundG);
			return cb_getForegroundG;
		}

		static int n_GetForegroundG (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads ForegroundG through the managed property, so a subclass override decides the
			// result.
			return __this.ForegroundG;
		}

		static Delegate cb_setForegroundG_I;
		static Delegate GetSetForegroundG_IHandler ()
		{
			if (cb_setForegroundG_I == null)
				cb_setForegroundG_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetForegroundG_I);
			return cb_setForegroundG_I;
		}

		static void n_SetForegroundG_I (IntPtr jnienv, IntPtr native__this, int foregroundG)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundG = foregroundG;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each get or set of ForegroundG is a separate JNI call into the Java object.
		/// </summary>
		public virtual unsafe int ForegroundG {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundG' and count(parameter)=0]"
			[Register ("getForegroundG", "()I", "GetGetForegroundGHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getForegroundG.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setForegroundG' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setForegroundG", "(I)V", "GetSetForegroundG_IHandler")]
			set {
				const string __id = "setForegroundG.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getForegroundR;
#pragma warning disable 0169
		static Delegate GetGetForegroundRHandler ()
		{
			if (cb_getForegroundR == null)
				cb_getForegroundR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetForegroundR);
			return cb_getForegroundR;
		}

		static int n_GetForegroundR (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundR;
		}

		static Delegate cb_setForegroundR_I;
		static Delegate GetSetForegroundR_IHandler ()
		{
			if (cb_setForegroundR_I == null)
				cb_setForegroundR_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetForegroundR_I);
			return cb_setForegroundR_I;
		}

		static void n_SetForegroundR_I (IntPtr jnienv, IntPtr native__this, int foregroundR)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns Java's argument to ForegroundR through the managed setter, running any
			// subclass override.
			__this.ForegroundR = foregroundR;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int passed through getForegroundR and setForegroundR without any conversion here.
		/// </summary>
		public virtual unsafe int ForegroundR {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundR' and count(parameter)=0]"
			[Register ("getForegroundR", "()I", "GetGetForegroundRHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getForegroundR.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setForegroundR' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setForegroundR", "(I)V", "GetSetForegroundR_IHandler")]
			set {
				const string __id = "setForegroundR.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getReserved1;
#pragma warning disable 0169
		static Delegate GetGetReserved1Handler ()
		{
			if (cb_getReserved1 == null)
				cb_getReserved1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetReserved1);
			return cb_getReserved1;
		}

		/// <summary>
		/// Returns the 64-bit value Java expects from "()J".
		/// </summary>
		static long n_GetReserved1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved1;
		}

		static Delegate cb_setReserved1_J;
		static Delegate GetSetReserved1_JHandler ()
		{
			if (cb_setReserved1_J == null)
				cb_setReserved1_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetReserved1_J);
			return cb_setReserved1_J;
		}

		static void n_SetReserved1_J (IntPtr jnienv, IntPtr native__this, long reserved1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved1 = reserved1;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java long; the property keeps no managed copy of it.
		/// </summary>
		public virtual unsafe long Reserved1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved1' and count(parameter)=0]"
			[Register ("getReserved1", "()J", "GetGetReserved1Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getReserved1.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setReserved1' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setReserved1", "(J)V", "GetSetReserved1_JHandler")]
			set {
				const string __id = "setReserved1.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getReserved2;
#pragma warning disable 0169
		static Delegate GetGetReserved2Handler ()
		{
			if (cb_getReserved2 == null)
				cb_getReserved2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetReserved2);
			return cb_getReserved2;
		}

		/// <summary>
		/// Java byte is signed, so the callback returns sbyte; _JniMarshal_PP_B carries that 8-bit
		/// return value.
		/// </summary>
		static sbyte n_GetReserved2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved2;
		}

		static Delegate cb_setReserved2_B;
		static Delegate GetSetReserved2_BHandler ()
		{
			if (cb_setReserved2_B == null)
				cb_setReserved2_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetReserved2_B);
			return cb_setReserved2_B;
		}

		static void n_SetReserved2_B (IntPtr jnienv, IntPtr native__this, sbyte reserved2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved2 = reserved2;
		}
#pragma warning restore 0169

		/// <summary>
		/// A signed 8-bit value, -128 to 127; a byte that Java stores as 0xFF reads here as -1.
		/// </summary>
		public virtual unsafe sbyte Reserved2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved2' and count(parameter)=0]"
			[Register ("getReserved2", "()B", "GetGetReserved2Handler")]
			get {
				try {
					// SByte invoke matches the B return type in "getReserved2.()B".
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getReserved2.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setReserved2' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setReserved2", "(B)V", "GetSetReserved2_BHandler")]
			set {
				const string __id = "setReserved2.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The sbyte passes to Java as the same 8-bit pattern, so -1 arrives as Java
					// byte -1.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getReserved3;
#pragma warning disable 0169
		static Delegate GetGetReserved3Handler ()
		{
			if (cb_getReserved3 == null)
				cb_getReserved3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetReserved3);
			return cb_getReserved3;
		}

		/// <summary>
		/// Returns a 16-bit value to match "()S" for getReserved3.
		/// </summary>
		static short n_GetReserved3 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved3;
		}

		static Delegate cb_setReserved3_S;
		static Delegate GetSetReserved3_SHandler ()
		{
			if (cb_setReserved3_S == null)
				cb_setReserved3_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetReserved3_S);
			return cb_setReserved3_S;
		}

		static void n_SetReserved3_S (IntPtr jnienv, IntPtr native__this, short reserved3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved3 = reserved3;
		}
#pragma warning restore 0169

		/// <summary>
		/// A 16-bit signed value, with the same short range as FontFace and FontNumber.
		/// </summary>
		public virtual unsafe short Reserved3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved3' and count(parameter)=0]"
			[Register ("getReserved3", "()S", "GetGetReserved3Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method ("getReserved3.()S", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setReserved3' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setReserved3", "(S)V", "GetSetReserved3_SHandler")]
			set {
				const string __id = "setReserved3.(S)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getTextJustification;
#pragma warning disable 0169
		static Delegate GetGetTextJustificationHandler ()
		{
			if (cb_getTextJustification == null)
				cb_getTextJustification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextJustification);
			return cb_getTextJustification;
		}

		/// <summary>
		/// Reads TextJustification through the managed property so that an override supplies Java's
		/// result.
		/// </summary>
		static int n_GetTextJustification (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextJustification;
		}

		static Delegate cb_setTextJustification_I;
		static Delegate GetSetTextJustification_IHandler ()
		{
			if (cb_setTextJustification_I == null)
				cb_setTextJustification_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextJustification_I);
			return cb_setTextJustification_I;
		}

		static void n_SetTextJustification_I (IntPtr jnienv, IntPtr native__this, int textJustification)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextJustification = textJustification;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int exposed through getTextJustification and setTextJustification; allowed values are
		/// not checked on this side.
		/// </summary>
		public virtual unsafe int TextJustification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getTextJustification' and count(parameter)=0]"
			[Register ("getTextJustification", "()I", "GetGetTextJustificationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getTextJustification.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='setTextJustification' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextJustification", "(I)V", "GetSetTextJustification_IHandler")]
			set {
				const string __id = "setTextJustification.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Runs when Java calls getBox on an object whose managed type overrides GetBox; the
		/// channel reference is wrapped so the override can use it as IWritableByteChannel.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject for an interface type returns a managed object implementing
			// IWritableByteChannel around the Java channel; DoNotTransfer leaves the caller's
			// reference open.
			var writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (writableByteChannel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			// Overrides the base class's GetBox and forwards the channel to Java getBox, which
			// writes this entry's data to it.
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel becomes IntPtr.Zero, which Java sees as null; a non-null channel
				// must be a Java.Lang.Object, or the cast throws InvalidCastException before Java
				// is called.
				__args [0] = new JniArgumentValue ((writableByteChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper reachable until the Java call returns, so the garbage
				// collector cannot finalize it and release the reference while Java is still using
				// the handle taken from it.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}

		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLJL_V lists the environment, the Java object, two references, a long and
		/// another reference, matching the four parameters of parse.
		/// </summary>
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Parse; contentSize arrives as a
		/// primitive long and needs no wrapping.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dataSource = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.IDataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer);
			var header = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer);
			// The three references are wrapped with DoNotTransfer because the JNI frame of the
			// Java call still owns them.
			var boxParser = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer);
			// Passes the values to the managed Parse in the same order as the Java signature.
			__this.Parse (dataSource, header, contentSize, boxParser);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			// In this signature J marks the long contentSize, while each L...; names the Java
			// class of a reference parameter, here DataSource, ByteBuffer and BoxParser in order.
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			try {
				// Four slots filled in signature order; if the order did not match, Java would
				// read each value as the wrong parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each reference argument becomes IntPtr.Zero when null, so Java receives null;
				// non-null values must be Java.Lang.Object instances for the cast to work.
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				// contentSize is passed exactly as given, with no check for negative or oversized
				// values.
				__args [2] = new JniArgumentValue (contentSize);
				__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three argument wrappers alive until the Java parse call returns, for
				// the same reason as in GetBox.
				global::System.GC.KeepAlive (dataSource);
				global::System.GC.KeepAlive (header);
				global::System.GC.KeepAlive (boxParser);
			}
		}

		/// <summary>
		/// The one table through which every constructor call, property and method here reaches
		/// Java; the JNI class name must match the one in the class's Register attribute. It is
		/// created during static initialization, and every other member reads it only when called.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/QuicktimeTextSampleEntry", typeof (QuicktimeTextSampleEntry));
	}
}
