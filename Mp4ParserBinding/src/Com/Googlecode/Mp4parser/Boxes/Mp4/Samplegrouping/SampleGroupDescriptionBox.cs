/*
 * Wraps a Java object whose state is a content size, a default length, a list of GroupEntry items
 * and a grouping-type string, plus two protected methods that exchange data with a ByteBuffer.
 * Every C# member converts its value to a JNI form, calls the matching Java method through the
 * shared _members table by a name-and-signature id, and converts the result back, releasing any
 * local reference it made. Calls from Java come in through the static handler methods named in the
 * Register attributes; these lazily build cached delegates to n_ methods, which look up the
 * managed peer and call the virtual C# member. That is how C# overrides of ContentSize,
 * _parseDetails or GetContent take effect for Java callers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleGroupDescriptionBox", DoNotGenerateAcw=true)]
	public partial class SampleGroupDescriptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Protected and get-only, so from C# the size can be read only by this class, its
		/// subclasses and the base box class; the value comes from Java's getContentSize.
		/// </summary>
		protected override unsafe long ContentSize
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// "()J" is a long result, passed back as a 64-bit C# long with no conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>The value of DefaultLength in the Java class.</summary>

		public virtual unsafe int DefaultLength
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='getDefaultLength' and count(parameter)=0]"
			[Register ("getDefaultLength", "()I", "GetGetDefaultLengthHandler")]
			get {
				const string __id = "getDefaultLength.()I";
				try {
					// "()I" is an int result; the value Java returns is passed straight back.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='setDefaultLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultLength", "(I)V", "GetSetDefaultLength_IHandler")]
			set {
				const string __id = "setDefaultLength.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the int into the one argument slot that the "(I)V" signature calls
					// for.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>The value of GroupEntries in the Java class.</summary>

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>? GroupEntries
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='getGroupEntries' and count(parameter)=0]"
			[Register ("getGroupEntries", "()Ljava/util/List;", "GetGetGroupEntriesHandler")]
			get {
				const string __id = "getGroupEntries.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the returned java.util.List as a managed IList of
					// GroupEntry and takes over the local reference; a zero handle gives null.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='setGroupEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.googlecode.mp4parser.boxes.mp4.samplegrouping.GroupEntry&gt;']]"
			[Register ("setGroupEntries", "(Ljava/util/List;)V", "GetSetGroupEntries_Ljava_util_List_Handler")]
			set {
				// Produces a local reference to a Java list for the entries before the call. This
				// runs outside the try, so if it throws there is no reference for the finally
				// block to release.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.ToLocalJniHandle (value);
				const string __id = "setGroupEntries.(Ljava/util/List;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally releases it whether the Java setter
					// returns or throws; if Java stores the list, it keeps its own reference to
					// it.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive until the Java call has finished, so nothing it
					// owns is finalized while Java is still reading it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>The value of GroupingType in the Java class.</summary>

		public virtual unsafe string GroupingType
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='getGroupingType' and count(parameter)=0]"
			[Register ("getGroupingType", "()Ljava/lang/String;", "GetGetGroupingTypeHandler")]
			get {
				const string __id = "getGroupingType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString free the returned Java string reference once
					// its characters are copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='setGroupingType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGroupingType", "(Ljava/lang/String;)V", "GetSetGroupingType_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string from the managed value as a local reference that this
				// setter owns and must release.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setGroupingType.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the string made by NewString above, after the call and even if the
					// Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive for the whole Java call so its handle stays
				// valid.
				GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives the caller's buffer object itself, not a copy, so any data it
				// writes is visible through the managed wrapper afterwards.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Cached handler delegate: built on the first request and reused after that.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls to getContentSize end up here, so a C# subclass that overrides ContentSize
		/// decides the size Java receives.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static Delegate? cb_getDefaultLength;
#pragma warning disable 0169
		static Delegate GetGetDefaultLengthHandler ()
		{
			if (cb_getDefaultLength == null)
				cb_getDefaultLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultLength);
			return cb_getDefaultLength;
		}

		/// <summary>
		/// Routes Java's getDefaultLength to the virtual C# property, so an override supplies the
		/// value Java gets.
		/// </summary>
		static int n_GetDefaultLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultLength;
		}
#pragma warning restore 0169

		static Delegate? cb_setDefaultLength_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultLength_IHandler ()
		{
			if (cb_setDefaultLength_I == null)
				cb_setDefaultLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultLength_I);
			return cb_setDefaultLength_I;
		}

		/// <summary>
		/// Routes Java's setDefaultLength through the virtual setter; the int arrives unchanged.
		/// </summary>
		static void n_SetDefaultLength_I (IntPtr jnienv, IntPtr native__this, int defaultLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultLength = defaultLength;
		}
#pragma warning restore 0169

		static Delegate? cb_getGroupEntries;
#pragma warning disable 0169
		static Delegate GetGetGroupEntriesHandler ()
		{
			if (cb_getGroupEntries == null)
				cb_getGroupEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupEntries);
			return cb_getGroupEntries;
		}

		static IntPtr n_GetGroupEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the list from the virtual property into a Java list local reference for
			// Java to use as the return value.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.ToLocalJniHandle (__this.GroupEntries);
		}
#pragma warning restore 0169

		static Delegate? cb_setGroupEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGroupEntries_Ljava_util_List_Handler ()
		{
			if (cb_setGroupEntries_Ljava_util_List_ == null)
				cb_setGroupEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupEntries_Ljava_util_List_);
			return cb_setGroupEntries_Ljava_util_List_;
		}

		static void n_SetGroupEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groupEntries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list without taking ownership of the caller's reference before
			// passing it to the virtual setter.
			var groupEntries = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.FromJniHandle (native_groupEntries, JniHandleOwnership.DoNotTransfer)!;
			__this.GroupEntries = groupEntries;
		}
#pragma warning restore 0169

		static Delegate? cb_getGroupingType;
#pragma warning disable 0169
		static Delegate GetGetGroupingTypeHandler ()
		{
			if (cb_getGroupingType == null)
				cb_getGroupingType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupingType);
			return cb_getGroupingType;
		}

		static IntPtr n_GetGroupingType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local string reference built from the virtual property's value.
			return JNIEnv.NewString (__this.GroupingType);
		}
#pragma warning restore 0169

		static Delegate? cb_setGroupingType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGroupingType_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupingType_Ljava_lang_String_ == null)
				cb_setGroupingType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupingType_Ljava_lang_String_);
			return cb_setGroupingType_Ljava_lang_String_;
		}

		static void n_SetGroupingType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groupingType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string and leaves Java's reference alone.
			var groupingType = JNIEnv.GetString (native_groupingType, JniHandleOwnership.DoNotTransfer)!;
			__this.GroupingType = groupingType;
		}
#pragma warning restore 0169

		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entry point for Java's _parseDetails: it wraps the buffer without owning it and calls
		/// the virtual method, so a C# override takes part in parsing that Java starts.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entry point for Java's getContent: the caller's buffer is wrapped without owning it and
		/// passed to the virtual method, so a C# override writes into Java's buffer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='SampleGroupDescriptionBox']/constructor[@name='SampleGroupDescriptionBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SampleGroupDescriptionBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the object already has a Java peer, such as when the runtime
			// builds a managed wrapper for an object that Java allocated.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type, so a C# subclass gets an instance of its own Java class
				// and not of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle has to be set before FinishCreateInstance, which runs the Java
				// constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// JNI class reference for the bound Java class; it hides the base box class's member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the per-type peer table, so base-class lookups resolve against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "MCW classes are preserved via the preserve_list.xml file")]
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that goes with ThresholdType; together they let the base class tell
		/// this binding apart from a C# subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2072", Justification = "It is not possible to recreate the generic parameter statically, but we make the base type preserve all of the members")]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, the other half of the threshold pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		protected override Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2073", Justification = "It is not possible to recreate the generic parameter statically, but we make the base type preserve all of the members")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all instances: it ties the Java class name to this managed type and caches the
		/// method ids found under each __id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleGroupDescriptionBox", typeof (SampleGroupDescriptionBox));

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the new wrapper owns that
		/// reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Trimming doesn't currently support trimming native constructors, see https://github.com/xamarin/xamarin-android/issues/6570")]
		protected SampleGroupDescriptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
