/*
 * Wraps a Java MP4 box whose content is a list of entries, each a pair of long values, a rate and
 * an initial delay. The nested Entry class wraps each Java entry and forwards its constructor and
 * two long properties to Java. The outer box forwards ContentSize, Entries, _parseDetails and
 * GetContent. Entries converts between a Java list and a managed IList of Entry wrappers through
 * JavaList. Both classes resolve methods through their own static _members tables. Both register
 * lazily cached callback delegates so Java calls can reach virtual C# members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox", DoNotGenerateAcw=true)]
	public class ProgressiveDownloadInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Binding table for the outer box class. Entry declares its own _members, which hides this
		/// one inside Entry, so each class resolves methods against its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox", typeof (ProgressiveDownloadInformationBox));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Binding table for the nested Java class, whose JNI name uses the "$" inner-class
			/// separator. All Entry invocations look up their methods here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox$Entry", typeof (Entry));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java entry. The transfer argument decides who owns the reference.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']/constructor[@name='ProgressiveDownloadInformationBox.Entry' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
			[Register (".ctor", "(JJ)V", "")]
			public unsafe Entry (long rate, long initialDelay)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips the Java constructor when a handle is already attached, so that no second
				// Java entry is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The two longs fill the "(JJ)V" constructor slots in order, rate first and
					// initialDelay second. Entry(1000, 250) therefore sends 1000 as rate and 250
					// as initialDelay, and swapping the lines would swap the Java fields. The
					// start/attach/finish order is the same as in the outer constructor.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (rate);
					__args [1] = new JniArgumentValue (initialDelay);
					JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for getInitialDelay. It is created on first request and reused
			/// afterwards.
			/// </summary>
			static Delegate cb_getInitialDelay;
#pragma warning disable 0169
			static Delegate GetGetInitialDelayHandler ()
			{
				if (cb_getInitialDelay == null)
					cb_getInitialDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetInitialDelay);
				return cb_getInitialDelay;
			}

			/// <summary>
			/// Called from Java. It resolves the Entry wrapper without ownership and returns the
			/// virtual InitialDelay, so an override's value is what Java sees.
			/// </summary>
			static long n_GetInitialDelay (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.InitialDelay;
			}
#pragma warning restore 0169

			static Delegate cb_setInitialDelay_J;
#pragma warning disable 0169
			static Delegate GetSetInitialDelay_JHandler ()
			{
				if (cb_setInitialDelay_J == null)
					cb_setInitialDelay_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetInitialDelay_J);
				return cb_setInitialDelay_J;
			}

			/// <summary>
			/// The long arrives as a plain JNI primitive and is assigned directly. No reference
			/// needs converting or releasing.
			/// </summary>
			static void n_SetInitialDelay_J (IntPtr jnienv, IntPtr native__this, long initialDelay)
			{
				global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.InitialDelay = initialDelay;
			}
#pragma warning restore 0169

			/// <summary>
			/// InitialDelay forwards to Java getInitialDelay and setInitialDelay, using the "()J"
			/// and "(J)V" descriptors.
			/// </summary>
			public virtual unsafe long InitialDelay {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']/method[@name='getInitialDelay' and count(parameter)=0]"
				[Register ("getInitialDelay", "()J", "GetGetInitialDelayHandler")]
				get {
					const string __id = "getInitialDelay.()J";

					try {
						long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']/method[@name='setInitialDelay' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setInitialDelay", "(J)V", "GetSetInitialDelay_JHandler")]
				set {
					// The setter passes value as a primitive long slot. It creates no local
					// reference, so its finally block has nothing to release.
					const string __id = "setInitialDelay.(J)V";

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			static Delegate cb_getRate;
#pragma warning disable 0169
			static Delegate GetGetRateHandler ()
			{
				if (cb_getRate == null)
					cb_getRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetRate);
				return cb_getRate;
			}

			/// <summary>
			/// Same path as n_GetInitialDelay, for getRate.
			/// </summary>
			static long n_GetRate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Rate;
			}
#pragma warning restore 0169

			static Delegate cb_setRate_J;
#pragma warning disable 0169
			static Delegate GetSetRate_JHandler ()
			{
				if (cb_setRate_J == null)
					cb_setRate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetRate_J);
				return cb_setRate_J;
			}

			/// <summary>
			/// Same path as n_SetInitialDelay_J. The rate long is assigned straight to the virtual
			/// Rate setter.
			/// </summary>
			static void n_SetRate_J (IntPtr jnienv, IntPtr native__this, long rate)
			{
				global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Rate = rate;
			}
#pragma warning restore 0169

			/// <summary>
			/// Rate forwards to Java getRate and setRate. Like InitialDelay, it moves 64-bit values
			/// with no conversion or reference cleanup.
			/// </summary>
			public virtual unsafe long Rate {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']/method[@name='getRate' and count(parameter)=0]"
				[Register ("getRate", "()J", "GetGetRateHandler")]
				get {
					const string __id = "getRate.()J";

					try {
						long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox.Entry']/method[@name='setRate' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setRate", "(J)V", "GetSetRate_JHandler")]
				set {
					const string __id = "setRate.(J)V";

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

		}

		/// <summary>
		/// Hides the base box's class_ref so that this type reports its own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java box. The transfer argument states the ownership of javaReference.
		/// </summary>
		protected ProgressiveDownloadInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/constructor[@name='ProgressiveDownloadInformationBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProgressiveDownloadInformationBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle already exists, so the no-argument Java constructor is
			// not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java box through "()V", attaches the new local reference to this
				// wrapper, then finishes construction. FinishCreateInstance relies on the handle
				// set just before it.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getContentSize, built on first request.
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
		/// Called from Java. It returns the virtual ContentSize of the managed wrapper found for
		/// native__this.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getContentSize. The "()J" descriptor returns a long, passed through
		/// unchanged.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";

				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getEntries.
		/// </summary>
		static Delegate cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Called from Java for getEntries. It reads the managed Entries list, and ToLocalJniHandle
		/// produces a local reference to a Java list, which is returned to Java as the result.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setEntries.
		/// </summary>
		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Called from Java for setEntries. FromJniHandle with DoNotTransfer gives a managed IList
		/// of Entry over the incoming Java list without taking over the caller's reference, and
		/// that list is then passed to the virtual setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> value = JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
			__this.Entries = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor "()Ljava/util/List;" carries no element type. Entry as the element type
		/// is therefore fixed only on the managed side, in the JavaList calls in both accessors.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				const string __id = "getEntries.()Ljava/util/List;";

				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the JavaList result.
					// The caller receives a managed IList whose elements are read as Entry
					// wrappers.
					return JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.coremedia.iso.boxes.ProgressiveDownloadInformationBox.Entry&gt;']]"
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				const string __id = "setEntries.(Ljava/util/List;)V";
				// Produces a local reference to a Java list for value. The finally block deletes
				// that reference after the call, and GC.KeepAlive holds the managed list until
				// Java has returned.
				IntPtr native_value = JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for _parseDetails.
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
		/// Called from Java for _parseDetails. It resolves the box and the ByteBuffer without
		/// ownership and calls the virtual override.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content is sent as a Java null through IntPtr.Zero. Otherwise the
				// buffer's own handle is passed, with no new reference.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps content reachable until the Java call has finished using its handle.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for getContent.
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
		/// Called from Java for getContent. It resolves both wrappers without ownership and
		/// dispatches to the virtual GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the buffer as a Java null when byteBuffer is null, or as its existing
				// handle otherwise.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps byteBuffer alive until Java returns, so its handle stays valid during the
				// call.
				GC.KeepAlive (byteBuffer);
			}
		}

	}
}
