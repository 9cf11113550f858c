/*
 * Makes the Java mp4parser class com/googlecode/mp4parser/boxes/piff/TfrfBox and its inner class
 * TfrfBox$Entry usable from .NET by forwarding their box members over JNI in both directions. A
 * managed call looks up its Java method in the shared static _members table by a "name.signature"
 * id and invokes it virtually, so an override in a Java subclass is the one that runs. Calls from
 * Java come back through the static Get*Handler methods named in each Register attribute. Those
 * hand Java a cached delegate to an n_* callback, which finds the managed peer and calls its
 * property or method, so managed subclasses can override too. Entries yields Entry wrappers, and
 * each one reads its absolute time and duration from its own Java object.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/TfrfBox", DoNotGenerateAcw=true)]
	public class TfrfBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI class handle read from _members; new hides the base class's class_ref, so code in
		/// this type gets the TfrfBox class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so base-class JNI helpers resolve methods on the
		/// TfrfBox Java class instead of on AbstractFullBox.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle reported to the base Java.Lang.Object machinery for this type, taken from
		/// _members just like class_ref.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; because both come from the same _members table,
		/// they always describe the same Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "jnimember types are preserved")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// caller's reference or leaves it with the caller.
		/// </summary>
		protected TfrfBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/constructor[@name='TfrfBox' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'System.Type.GetType(string)' is fine if we can assume non-trimmed fixed strings.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TfrfBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this wrapper, stop here so no second Java
			// TfrfBox is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(TfrfBox) lets a managed subclass get an
				// instance of its own Java type; FinishCreateInstance then works on the handle
				// that SetHandle stores in between, so the three steps must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this wrapper the owner of the local reference that
				// StartCreateInstance returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getContentSize callback; it stays null until
		/// GetGetContentSizeHandler first runs.
		/// </summary>
		static global::System.Delegate? cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize and called by the runtime when it binds
		/// Java getContentSize to managed code; the null check builds the delegate once and then
		/// reuses it.
		/// </summary>
		static global::System.Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on an object whose managed peer overrides
		/// ContentSize; the long result matches the J in "()J".
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the this-reference belongs to the calling JNI frame, so
			// the lookup finds or wraps the peer without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getContentSize on this object; __id is the method name, a dot, and the JNI
		/// signature, here no arguments and a long result.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getContentSize' and count(parameter)=0]"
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
		/// Cached delegate for the getEntries callback, created on first use by
		/// GetGetEntriesHandler.
		/// </summary>
		static global::System.Delegate? cb_getEntries;
#pragma warning disable 0169
		static global::System.Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed Entries list into a local JNI reference that Java receives as a
			// java.util.List; a managed override may return any IList of Entry.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getEntries and presents the returned java.util.List as an IList of Entry
		/// wrappers.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getEntries' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				const string __id = "getEntries.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference from the call to the JavaList
					// wrapper; the trailing ! only suppresses the nullable warning and checks
					// nothing at run time.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getFragmentCount callback, built lazily like the others.
		/// </summary>
		static global::System.Delegate? cb_getFragmentCount;
#pragma warning disable 0169
		static global::System.Delegate GetGetFragmentCountHandler ()
		{
			if (cb_getFragmentCount == null)
				cb_getFragmentCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFragmentCount);
			return cb_getFragmentCount;
		}

		/// <summary>
		/// Java-to-managed path for getFragmentCount: it finds the peer for native__this and
		/// returns that peer's managed FragmentCount.
		/// </summary>
		static long n_GetFragmentCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FragmentCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long returned by Java getFragmentCount, invoked virtually with no arguments.
		/// </summary>
		public virtual unsafe long FragmentCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getFragmentCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFragmentCount", "()J", "GetGetFragmentCountHandler")]
			get {
				const string __id = "getFragmentCount.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the _parseDetails callback, following the same lazy pattern as the
		/// getters.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer is wrapped with DoNotTransfer because Java still owns the reference it
			// passed; the managed _parseDetails then receives both wrappers.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				// Reserves a single argument slot on the stack; a null content becomes
				// IntPtr.Zero, which Java receives as null.
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				// Keeps the managed buffer wrapper alive until the Java call returns, so its
				// handle cannot be released while Java is still using it.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's getContent(ByteBuffer) call, with the buffer Java passed, to the
			// managed GetContent.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				// As in _parseDetails, a null buffer is sent as a Java null, and the KeepAlive in
				// finally holds the handle for the length of the call.
				__a [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// One JNI member table shared by all TfrfBox wrappers, built from the JNI class name and
		/// typeof(TfrfBox); every property, constructor and class_ref above reads it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'Type.GetType' is safe, since 'Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox'.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/TfrfBox", typeof (TfrfBox));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox.Entry']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/TfrfBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java inner class TfrfBox$Entry, taken from Entry's own _members, which
			/// hides the outer class's table inside this type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Entry's own member table, so base JNI helpers resolve methods on TfrfBox$Entry.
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
			/// Wraps an existing Java Entry handle under the given ownership rule.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox.Entry']/constructor[@name='TfrfBox.Entry' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.piff.TfrfBox']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'System.Type.GetType(string)' is fine if we can assume non-trimmed fixed strings.")]
			[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/boxes/piff/TfrfBox;)V", "")]
			public unsafe Entry (global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the constructor signature from the declaring type. For an Entry that type
				// is TfrfBox, which gives "(Lcom/googlecode/mp4parser/boxes/piff/TfrfBox;)V", the
				// signature in the Register attribute, because a Java inner-class constructor
				// takes its outer instance as its first argument.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType!) + ";)V";
				// Stop if a Java object is already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __a = stackalloc JniArgumentValue [1];
					// The outer box is the only constructor argument; a null __self is sent as a
					// Java null.
					__a [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __a);
					// Takes ownership of the new local reference before FinishCreateInstance runs
					// the constructor with the same __id and arguments.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __a);
				} finally {
					// Keeps __self reachable until the Java constructor returns, so its handle
					// stays valid while Java reads it.
					GC.KeepAlive (__self);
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

			/// <summary>
			/// Java-to-managed path for getFragmentAbsoluteDuration on an Entry peer.
			/// </summary>
			static long n_GetFragmentAbsoluteDuration (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.FragmentAbsoluteDuration;
			}
#pragma warning restore 0169

			/// <summary>
			/// Long read from this entry's Java getFragmentAbsoluteDuration through a virtual call
			/// with no arguments.
			/// </summary>
			public virtual unsafe long FragmentAbsoluteDuration {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox.Entry']/method[@name='getFragmentAbsoluteDuration' and count(parameter)=0]"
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
			/// Same cached delegate and callback pair as above, here for getFragmentAbsoluteTime.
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
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.FragmentAbsoluteTime;
			}
#pragma warning restore 0169

			/// <summary>
			/// Long read from this entry's Java getFragmentAbsoluteTime; with
			/// FragmentAbsoluteDuration it gives the two values that each item of the outer Entries
			/// list carries.
			/// </summary>
			public virtual unsafe long FragmentAbsoluteTime {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox.Entry']/method[@name='getFragmentAbsoluteTime' and count(parameter)=0]"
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
			/// Member table for TfrfBox$Entry; the $ form is the JNI name of a nested class and
			/// keeps it separate from the outer _members.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling 'Type.GetType' is safe, since 'Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox+Entry'.")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/TfrfBox$Entry", typeof (Entry));
		}
	}
}
