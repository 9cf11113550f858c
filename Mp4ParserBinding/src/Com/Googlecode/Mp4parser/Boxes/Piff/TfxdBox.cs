/*
 * Makes the Java mp4parser class com/googlecode/mp4parser/boxes/piff/TfxdBox usable from .NET with
 * the same two-way JNI pattern as TfrfBox, but without a nested list type. A managed call looks up
 * its Java method in the static _members table by a "name.signature" id and invokes it virtually.
 * Calls from Java come back through the Get*Handler methods named in each Register attribute,
 * whose cached delegates point at n_* callbacks that find the managed peer and call its member.
 * The box carries one absolute time and one duration as longs, read from Java on every access with
 * nothing cached on the managed side.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/TfxdBox", DoNotGenerateAcw=true)]
	public class TfxdBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI class handle for TfxdBox, read from _members and hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class JNI helpers this type's member table, so lookups resolve on the TfxdBox
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java TfxdBox handle; transfer decides whether this wrapper takes over
		/// the caller's reference.
		/// </summary>
		protected TfxdBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/constructor[@name='TfxdBox' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'System.Type.GetType(string)' is fine if we can assume non-trimmed fixed strings.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TfxdBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that is already bound to a Java object returns early, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get its own Java type; SetHandle must store
				// the new reference before FinishCreateInstance runs the "()V" constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getContentSize, created once by the handler below.
		/// </summary>
		static global::System.Delegate? cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this when binding Java getContentSize to managed code; later calls
		/// reuse the cached delegate.
		/// </summary>
		static global::System.Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the calling JNI frame.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual call to Java getContentSize with id "getContentSize.()J", so a Java subclass
		/// override takes effect.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getContentSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getFragmentAbsoluteDuration callback.
		/// </summary>
		static global::System.Delegate? cb_getFragmentAbsoluteDuration;
#pragma warning disable 0169
		static global::System.Delegate GetGetFragmentAbsoluteDurationHandler ()
		{
			if (cb_getFragmentAbsoluteDuration == null)
				cb_getFragmentAbsoluteDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFragmentAbsoluteDuration);
			return cb_getFragmentAbsoluteDuration;
		}

		static long n_GetFragmentAbsoluteDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed peer's FragmentAbsoluteDuration to Java, so a managed override
			// answers Java callers.
			return __this.FragmentAbsoluteDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long read from Java getFragmentAbsoluteDuration on each access.
		/// </summary>
		public virtual unsafe long FragmentAbsoluteDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getFragmentAbsoluteDuration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFragmentAbsoluteDuration", "()J", "GetGetFragmentAbsoluteDurationHandler")]
			get {
				const string __id = "getFragmentAbsoluteDuration.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate and callback for getFragmentAbsoluteTime, in the same pattern.
		/// </summary>
		static global::System.Delegate? cb_getFragmentAbsoluteTime;
#pragma warning disable 0169
		static global::System.Delegate GetGetFragmentAbsoluteTimeHandler ()
		{
			if (cb_getFragmentAbsoluteTime == null)
				cb_getFragmentAbsoluteTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFragmentAbsoluteTime);
			return cb_getFragmentAbsoluteTime;
		}

		static long n_GetFragmentAbsoluteTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FragmentAbsoluteTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long read from Java getFragmentAbsoluteTime on each access; it has no managed backing
		/// field.
		/// </summary>
		public virtual unsafe long FragmentAbsoluteTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getFragmentAbsoluteTime' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFragmentAbsoluteTime", "()J", "GetGetFragmentAbsoluteTimeHandler")]
			get {
				const string __id = "getFragmentAbsoluteTime.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the _parseDetails callback.
		/// </summary>
		static global::System.Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static global::System.Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer is wrapped without taking ownership, since Java keeps the reference it
			// passed.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				// A single stack argument slot; a null content is passed to Java as null through
				// IntPtr.Zero.
				__a [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				// Keeps the buffer wrapper alive until the Java call has returned, so its handle
				// stays valid.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for the getContent callback.
		/// </summary>
		static global::System.Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static global::System.Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's getContent call, with the buffer it passed, to the managed
			// GetContent.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				// A null byteBuffer is sent as a Java null; any other buffer is sent by its JNI
				// handle.
				__a [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				// Holds the buffer wrapper until after the Java call, just as in _parseDetails.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Member table shared by all TfxdBox wrappers; every constructor, property and class
		/// handle above resolves through it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'Type.GetType' is safe, since 'Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox'.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/TfxdBox", typeof (TfxdBox));
	}
}
