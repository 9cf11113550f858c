/*
 * Exposes a Java box class and its nested Entry class to managed code on Android through JNI. Each
 * managed property or method forwards to the Java method named in its Register attribute, going
 * through the shared _members table. Each Register also names a static connector that lazily
 * builds and caches a delegate to an n_ callback, so that Java calls on a managed subclass reach
 * its overrides. The box holds a Java list of Entry objects, and each Entry carries four int
 * fields read and written the same way. A managed instance works only once it is bound to a Java
 * object, either by a public constructor creating one or by the protected handle constructor
 * wrapping an existing one.
 */
using System;
using System.Collections.Generic;
using Com.Coremedia.Iso.Boxes;
using Java.Nio;
using Com.Googlecode.Mp4parser;
using Com.Coremedia.Iso;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	/// <summary>
	/// Managed peer of the Java box class; DoNotGenerateAcw means no Java wrapper class is
	/// generated for this type, since the Java class already exists.
	/// </summary>
	[Register("com/coremedia/iso/boxes/SampleDependencyTypeBox", DoNotGenerateAcw = true)]
	public class SampleDependencyTypeBox : Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Per-class JNI lookup table: it resolves the Java class and caches method IDs keyed by
		/// the "name.signature" strings used below, and every JNI call in this class goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/SampleDependencyTypeBox", typeof(SampleDependencyTypeBox));

		/// <summary>
		/// Cached connector delegates, one per overridable Java method; each stays null until its
		/// Get...Handler connector first runs, and is reused after that.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getEntries;
		static Delegate cb_setEntries_Ljava_util_List_;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the lookup table.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type tell the base Java.Lang.Object which Java class this binding
		/// corresponds to, for choosing how calls from managed subclasses are dispatched.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor; transfer says
		/// whether this peer takes over the given JNI reference.
		/// </summary>
		protected SampleDependencyTypeBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Runs the Java no-argument constructor unless a handle is already attached, in which case
		/// the Java object already exists and a second one must not be created.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe SampleDependencyTypeBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type first. The handle is attached before
			// FinishCreateInstance runs the Java constructor, so a callback made during that
			// constructor can find this managed peer. TransferLocalRef hands the local reference
			// over to the peer.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		/// <summary>
		/// Connector named by the Register on ContentSize; the runtime calls it when registering a
		/// managed override, and the delegate is built once and kept in cb_getContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-to-managed callback: it resolves the managed peer of the Java this without owning
		/// the borrowed reference, then reads the virtual property so that a managed override
		/// supplies the value.
		/// </summary>
		static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.ContentSize;
		}

		protected override unsafe long ContentSize
		{
			[Register("getContentSize", "()J", "GetGetContentSizeHandler")]
			get
			{
				// Java.Interop dispatches virtually only when the runtime type is this class
				// itself; for a subclass it calls the Java implementation nonvirtually, so an
				// override that calls base does not loop back into itself.
				return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
			}
		}

		static Delegate GetGetEntriesHandler()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEntries));
			return cb_getEntries;
		}

		/// <summary>
		/// Returns a new local reference to a Java list built from the managed Entries; Java
		/// receives it as the method's return value.
		/// </summary>
		static IntPtr n_GetEntries(IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Entry>.ToLocalJniHandle(box.Entries);
		}

		static Delegate GetSetEntries_Ljava_util_List_Handler()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEntries_Ljava_util_List_));
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the Java list argument without owning it and passes it to the managed setter, so
		/// an override sees lists set from Java.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var box = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var entries = JavaList<Entry>.FromJniHandle(native_entries, JniHandleOwnership.DoNotTransfer);
			box.Entries = entries;
		}

         public virtual unsafe IList<Entry> Entries
		 {
		 	[Register("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
		 	get
		 	{
		 		// The returned local reference is handed to the JavaList wrapper through
		 		// TransferLocalRef, so nothing is left to release here.
		 		JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEntries.()Ljava/util/List;", this, null);
		 		return JavaList<Entry>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
		 	}

		 	[Register("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
		 	set
		 	{
		 		// The Java setter needs a JNI reference, so the managed list is converted to a
		 		// local reference first.
		 		IntPtr native_value = JavaList<Entry>.ToLocalJniHandle(value);
		 		try
		 		{
		 			JniArgumentValue* args = stackalloc JniArgumentValue[1];
		 			args[0] = new JniArgumentValue(native_value);
		 			_members.InstanceMethods.InvokeVirtualVoidMethod("setEntries.(Ljava/util/List;)V", this, args);
		 		}
		 		finally
		 		{
		 			// The local reference is deleted even when the Java call throws, so repeated
		 			// sets do not fill the JNI local reference table; KeepAlive keeps value
		 			// reachable until the call has returned.
		 			JNIEnv.DeleteLocalRef(native_value);
		 			GC.KeepAlive(value);
		 		}
		 	}

		 }

		/// <summary>
		/// Connector for _parseDetails; the delegate is built on first use and cached.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback for Java's _parseDetails: it wraps both borrowed references without owning them
		/// and calls the managed method, so an override parses the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var box = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = Java.Lang.Object.GetObject<ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
			box._parseDetails(content);
		}

		/// <summary>
		/// Forwards the buffer to the Java parser; a null buffer reaches Java as a null reference.
		/// </summary>
		[Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails(ByteBuffer content)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
			}
			finally
			{
				// Keeps content reachable until the JNI call returns, because only its raw handle
				// was passed.
				GC.KeepAlive(content);
			}
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback for Java's getContent, routed to the managed method in the same way as
		/// _parseDetails.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var box = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = Java.Lang.Object.GetObject<ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			box.GetContent(byteBuffer);
		}

		/// <summary>
		/// Passes the buffer to the Java getContent, with the same null mapping and KeepAlive
		/// handling as _parseDetails.
		/// </summary>
		[Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent(ByteBuffer byteBuffer)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(byteBuffer);
			}
		}

		/// <summary>
		/// Managed peer of the nested Java Entry class; each of its four int properties forwards to
		/// a Java getter and setter pair, and each pair has its own cached connector delegates.
		/// </summary>
		[Register("com/coremedia/iso/boxes/SampleDependencyTypeBox$Entry", DoNotGenerateAcw = true)]
		public class Entry : Java.Lang.Object
		{
			/// <summary>
			/// Separate lookup table for the nested class; it hides the outer _members, so calls
			/// made from Entry resolve against the Entry class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/SampleDependencyTypeBox$Entry", typeof(Entry));

			static Delegate cb_getIsLeading;
			static Delegate cb_setIsLeading_I;
			static Delegate cb_getSampleDependsOn;
			static Delegate cb_setSampleDependsOn_I;
			static Delegate cb_getSampleHasRedundancy;
			static Delegate cb_setSampleHasRedundancy_I;
			static Delegate cb_getSampleIsDependentOn;
			static Delegate cb_setSampleIsDependentOn_I;

			internal static IntPtr class_ref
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
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			protected Entry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates the Java Entry through its (I)V constructor. The int goes to both allocation
			/// and construction, and the handle is attached between the two steps, as in the box
			/// constructor.
			/// </summary>
			[Register(".ctor", "(I)V", "")]
			public unsafe Entry(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string signature = "(I)V";
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}

			static Delegate GetGetIsLeadingHandler()
			{
				if (cb_getIsLeading == null)
					cb_getIsLeading = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIsLeading));
				return cb_getIsLeading;
			}

			static int n_GetIsLeading(IntPtr jnienv, IntPtr native__this)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return entry.IsLeading;
			}

			static Delegate GetSetIsLeading_IHandler()
			{
				if (cb_setIsLeading_I == null)
					cb_setIsLeading_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetIsLeading_I));
				return cb_setIsLeading_I;
			}

			/// <summary>
			/// Java setter callback: it forwards the int unchanged to the managed property, so an
			/// override sees every write made from Java.
			/// </summary>
			static void n_SetIsLeading_I(IntPtr jnienv, IntPtr native__this, int res)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				entry.IsLeading = res;
			}

			/// <summary>
			/// Each accessor makes one JNI call. The value is whatever int the Java object stores,
			/// and the managed side does no range check.
			/// </summary>
			public virtual unsafe int IsLeading
			{
				[Register("getIsLeading", "()I", "GetGetIsLeadingHandler")]
				get
				{
					return _members.InstanceMethods.InvokeVirtualInt32Method("getIsLeading.()I", this, null);
				}
				[Register("setIsLeading", "(I)V", "GetSetIsLeading_IHandler")]
				set
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setIsLeading.(I)V", this, args);
				}
			}

			static Delegate GetGetSampleDependsOnHandler()
			{
				if (cb_getSampleDependsOn == null)
					cb_getSampleDependsOn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSampleDependsOn));
				return cb_getSampleDependsOn;
			}

			static int n_GetSampleDependsOn(IntPtr jnienv, IntPtr native__this)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return entry.SampleDependsOn;
			}

			static Delegate GetSetSampleDependsOn_IHandler()
			{
				if (cb_setSampleDependsOn_I == null)
					cb_setSampleDependsOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetSampleDependsOn_I));
				return cb_setSampleDependsOn_I;
			}

			/// <summary>
			/// Same callback pattern as IsLeading: the int written from Java reaches the managed
			/// setter unchanged.
			/// </summary>
			static void n_SetSampleDependsOn_I(IntPtr jnienv, IntPtr native__this, int sdo)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				entry.SampleDependsOn = sdo;
			}

			public virtual unsafe int SampleDependsOn
			{
				[Register("getSampleDependsOn", "()I", "GetGetSampleDependsOnHandler")]
				get
				{
					return _members.InstanceMethods.InvokeVirtualInt32Method("getSampleDependsOn.()I", this, null);
				}
				[Register("setSampleDependsOn", "(I)V", "GetSetSampleDependsOn_IHandler")]
				set
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setSampleDependsOn.(I)V", this, args);
				}
			}

			static Delegate GetGetSampleHasRedundancyHandler()
			{
				if (cb_getSampleHasRedundancy == null)
					cb_getSampleHasRedundancy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSampleHasRedundancy));
				return cb_getSampleHasRedundancy;
			}

			static int n_GetSampleHasRedundancy(IntPtr jnienv, IntPtr native__this)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return entry.SampleHasRedundancy;
			}

			static Delegate GetSetSampleHasRedundancy_IHandler()
			{
				if (cb_setSampleHasRedundancy_I == null)
					cb_setSampleHasRedundancy_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetSampleHasRedundancy_I));
				return cb_setSampleHasRedundancy_I;
			}

			static void n_SetSampleHasRedundancy_I(IntPtr jnienv, IntPtr native__this, int shr)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				entry.SampleHasRedundancy = shr;
			}

			/// <summary>
			/// Like the other fields, this one forwards directly to Java on each access.
			/// </summary>
			public virtual unsafe int SampleHasRedundancy
			{
				[Register("getSampleHasRedundancy", "()I", "GetGetSampleHasRedundancyHandler")]
				get
				{
					return _members.InstanceMethods.InvokeVirtualInt32Method("getSampleHasRedundancy.()I", this, null);
				}
				[Register("setSampleHasRedundancy", "(I)V", "GetSetSampleHasRedundancy_IHandler")]
				set
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setSampleHasRedundancy.(I)V", this, args);
				}
			}

			static Delegate GetGetSampleIsDependentOnHandler()
			{
				if (cb_getSampleIsDependentOn == null)
					cb_getSampleIsDependentOn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSampleIsDependentOn));
				return cb_getSampleIsDependentOn;
			}

			static int n_GetSampleIsDependentOn(IntPtr jnienv, IntPtr native__this)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return entry.SampleIsDependentOn;
			}

			static Delegate GetSetSampleIsDependentOn_IHandler()
			{
				if (cb_setSampleIsDependentOn_I == null)
					cb_setSampleIsDependentOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetSampleIsDependentOn_I));
				return cb_setSampleIsDependentOn_I;
			}

			static void n_SetSampleIsDependentOn_I(IntPtr jnienv, IntPtr native__this, int sido)
			{
				var entry = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				entry.SampleIsDependentOn = sido;
			}

			/// <summary>
			/// Last of the four fields; no copy is kept in managed code, so each read crosses into
			/// Java.
			/// </summary>
			public virtual unsafe int SampleIsDependentOn
			{
				[Register("getSampleIsDependentOn", "()I", "GetGetSampleIsDependentOnHandler")]
				get
				{
					return _members.InstanceMethods.InvokeVirtualInt32Method("getSampleIsDependentOn.()I", this, null);
				}
				[Register("setSampleIsDependentOn", "(I)V", "GetSetSampleIsDependentOn_IHandler")]
				set
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setSampleIsDependentOn.(I)V", this, args);
				}
			}
		}
	}
}
