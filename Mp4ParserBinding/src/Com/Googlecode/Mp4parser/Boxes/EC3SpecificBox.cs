/*
 * Exposes the Java mp4parser class EC3SpecificBox and its nested Entry class to .NET through JNI.
 * Each managed property and method calls its Java counterpart through the static _members table,
 * using a key made of the Java member name and its JNI signature. The Register attributes name
 * Get...Handler methods. Each one builds a delegate on its first use, and that delegate routes a
 * call from Java into an n_ method. The n_ method finds the managed peer and calls the virtual
 * member, so an override in a managed subclass runs. Entries crosses the boundary as a
 * java.util.List marshalled by JavaList, while the fields of Entry are read and written directly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/EC3SpecificBox", DoNotGenerateAcw=true)]
	public class EC3SpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Forwards to Java getContentSize with virtual dispatch, so an override in a Java subclass
		/// supplies the value. The Java long comes back as Int64.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// The key joins the method name and its JNI signature "()J". It must match the
					// Java declaration exactly, or the method lookup fails at run time.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// DataRate has no managed storage; every read and write is a JNI call on the Java object's
		/// getDataRate and setDataRate.
		/// </summary>
		public virtual unsafe int DataRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='getDataRate' and count(parameter)=0]"
			[Register ("getDataRate", "()I", "GetGetDataRateHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataRate.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='setDataRate' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDataRate", "(I)V", "GetSetDataRate_IHandler")]
			set {
				try {
					// One argument slot on the stack is enough for the single int. The pointer is
					// only valid during this call, so it must not be kept.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataRate.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Entries has no managed storage either; the list is fetched from and sent to the Java
		/// object on every access.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					// TransferLocalRef hands the local reference returned by Java to the list
					// wrapper, which is why this getter does not delete the reference itself.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.googlecode.mp4parser.boxes.EC3SpecificBox.Entry&gt;']]"
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// ToLocalJniHandle produces a Java list local reference that this setter owns. It
				// is made before the try so that the finally block can always release it.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
				} finally {
					// The local reference is released even when the Java call throws. This stops
					// repeated sets from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned, so its
					// Java peer cannot be collected while Java is still using the handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// NumIndSub follows the same pattern as DataRate: an int getter and setter with no managed
		/// storage, both forwarded to Java.
		/// </summary>
		public virtual unsafe int NumIndSub {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='getNumIndSub' and count(parameter)=0]"
			[Register ("getNumIndSub", "()I", "GetGetNumIndSubHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getNumIndSub.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='setNumIndSub' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumIndSub", "(I)V", "GetSetNumIndSub_IHandler")]
			set {
				// The int value is packed into a single JniArgumentValue and passed to
				// setNumIndSub with virtual dispatch.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNumIndSub.(I)V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/EC3SpecificBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='acmod']"
			[Register ("acmod")]
			public int Acmod {
				// Entry exposes Java fields rather than Java methods. This getter reads the int
				// field acmod by name and the type code "I", so no Java logic runs between the
				// read and the value.
				get {
					return _members.InstanceFields.GetInt32Value ("acmod.I", this);
				}
				set {
					// Writes straight into the Java field. The field is not validated or
					// range-checked on this side, so any int is stored as given.
					_members.InstanceFields.SetValue ("acmod.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='bsid']"
			[Register ("bsid")]
			public int Bsid {
				// Like Acmod, this reads the Java int field bsid with one JNI field access on each
				// get.
				get {
					return _members.InstanceFields.GetInt32Value ("bsid.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("bsid.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='bsmod']"
			[Register ("bsmod")]
			public int Bsmod {
				// Each read of this property costs one JNI field access; copy the value to a local
				// if it is used repeatedly.
				get {
					return _members.InstanceFields.GetInt32Value ("bsmod.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("bsmod.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='chan_loc']"
			[Register ("chan_loc")]
			public int ChanLoc {
				// The Java field name chan_loc contains an underscore, and the lookup key must use
				// the Java name rather than the managed name ChanLoc.
				get {
					return _members.InstanceFields.GetInt32Value ("chan_loc.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("chan_loc.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='fscod']"
			[Register ("fscod")]
			public int Fscod {
				// Like Acmod, this reads the Java int field fscod directly.
				get {
					return _members.InstanceFields.GetInt32Value ("fscod.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("fscod.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='lfeon']"
			[Register ("lfeon")]
			public int Lfeon {
				// Like Acmod, this reads the Java int field lfeon directly.
				get {
					return _members.InstanceFields.GetInt32Value ("lfeon.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("lfeon.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='num_dep_sub']"
			[Register ("num_dep_sub")]
			public int NumDepSub {
				// The key uses the Java name num_dep_sub; renaming the managed property does not
				// affect it.
				get {
					return _members.InstanceFields.GetInt32Value ("num_dep_sub.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("num_dep_sub.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='reserved']"
			[Register ("reserved")]
			public int Reserved {
				// Reserved is bound like every other field, so callers can read and overwrite it
				// freely.
				get {
					return _members.InstanceFields.GetInt32Value ("reserved.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("reserved.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/field[@name='reserved2']"
			[Register ("reserved2")]
			public int Reserved2 {
				// Like Reserved, this reads the Java int field reserved2 directly.
				get {
					return _members.InstanceFields.GetInt32Value ("reserved2.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("reserved2.I", this, value);
				}
			}

			/// <summary>
			/// Returns the JNI handle of the Java class Entry, as resolved through _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The table for Entry uses the JNI binary name with '$' for the nested class. It
			/// caches the class together with the method and field IDs looked up by the keys above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/EC3SpecificBox$Entry", typeof (Entry));

			/// <summary>
			/// The base runtime uses this to perform every member access of Entry against Entry's
			/// own Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this lets the runtime tell an exact Entry from a
			/// managed subclass when it chooses how to dispatch calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered in _members; the base class compares it with the runtime
			/// type of the instance.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when Java hands an existing object to managed code. The transfer value says
			/// whether the new wrapper takes ownership of the reference.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/class[@name='Entry']/constructor[@name='EC3SpecificBox.Entry' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists and created this peer,
				// so returning here avoids creating a second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Passing the runtime type lets a managed subclass be created through its own
					// Java class instead of plain Entry.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// The handle must be set before FinishCreateInstance runs, so that calls made
					// from Java during construction can find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the Java no-argument constructor identified by
					// "()V".
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the JNI handle of the Java class EC3SpecificBox.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The new modifier hides the base class's _members, so calls made in this class resolve
		/// against EC3SpecificBox and not against AbstractBox.
		/// </summary>
		static new readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/EC3SpecificBox", typeof (EC3SpecificBox));

		/// <summary>
		/// The base runtime uses this table for every member access on EC3SpecificBox instances.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell an exact EC3SpecificBox from a
		/// managed subclass when it chooses how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java EC3SpecificBox. The transfer value decides who owns the
		/// reference.
		/// </summary>
		protected EC3SpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cached delegate per overridable Java member. Each starts as null and is filled by
		/// its Get...Handler method on first request.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getDataRate;
		static Delegate cb_setDataRate_I;
		static Delegate cb_getEntries;
		static Delegate cb_setEntries_Ljava_util_List_;
		static Delegate cb_getNumIndSub;
		static Delegate cb_setNumIndSub_I;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_addEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on ContentSize. The delegate is built once and the same
		/// instance is returned afterwards.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point for calls from Java. It looks up the managed peer without taking ownership
		/// of the caller's reference, then reads the virtual ContentSize, so a managed override
		/// supplies the size.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		static Delegate GetGetDataRateHandler ()
		{
			if (cb_getDataRate == null)
				cb_getDataRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataRate);
			return cb_getDataRate;
		}

		/// <summary>
		/// The result returned to Java comes from the virtual DataRate getter, so an overriding
		/// getter in a managed subclass answers.
		/// </summary>
		static int n_GetDataRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataRate;
		}

		static Delegate GetSetDataRate_IHandler ()
		{
			if (cb_setDataRate_I == null)
				cb_setDataRate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDataRate_I);
			return cb_setDataRate_I;
		}

		/// <summary>
		/// Applies the int that Java passed through the virtual DataRate setter.
		/// </summary>
		static void n_SetDataRate_I (IntPtr jnienv, IntPtr native__this, int dataRate)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataRate = dataRate;
		}

		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Converts the managed list into a new local reference returned to Java. Java takes charge
		/// of that reference when the native call returns.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry>.ToLocalJniHandle (__this.Entries);
		}

		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the list reference belongs to the Java caller, and the
			// wrapper must not release it.
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry> entries = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
			__this.Entries = entries;
		}

		static Delegate GetGetNumIndSubHandler ()
		{
			if (cb_getNumIndSub == null)
				cb_getNumIndSub = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumIndSub);
			return cb_getNumIndSub;
		}

		/// <summary>
		/// The result returned to Java comes from the virtual NumIndSub getter, so an override in a
		/// managed subclass answers.
		/// </summary>
		static int n_GetNumIndSub (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumIndSub;
		}

		static Delegate GetSetNumIndSub_IHandler ()
		{
			if (cb_setNumIndSub_I == null)
				cb_setNumIndSub_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNumIndSub_I);
			return cb_setNumIndSub_I;
		}

		/// <summary>
		/// Applies the int that Java passed through the virtual NumIndSub setter.
		/// </summary>
		static void n_SetNumIndSub_I (IntPtr jnienv, IntPtr native__this, int numIndSub)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NumIndSub = numIndSub;
		}

		/// <summary>
		/// Named by the Register attribute on _parseDetails. It builds the delegate once and reuses
		/// it.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			// Looks up the managed peer for the Java object without taking ownership of the
			// caller's reference.
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer is wrapped without taking ownership, because Java still owns the
			// reference for the length of the call.
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual _parseDetails, so a managed override receives the buffer.
			__this._parseDetails (content);
		}

		static Delegate GetAddEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_Handler ()
		{
			if (cb_addEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_ == null)
				cb_addEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_);
			return cb_addEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_;
		}

		/// <summary>
		/// Wraps the Java Entry without owning it and passes it to the virtual AddEntry.
		/// </summary>
		static void n_AddEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entry)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry entry = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry> (native_entry, JniHandleOwnership.DoNotTransfer);
			__this.AddEntry (entry);
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the Java buffer without owning it and hands it to the virtual GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/constructor[@name='EC3SpecificBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EC3SpecificBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer is being built for an existing Java
			// object, so no new Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type so that a managed subclass is created through its own
				// Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Setting the handle before the Java constructor finishes lets calls made during
				// construction find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the Java no-argument constructor identified by
				// "()V".
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until Java has finished with its handle.
				GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='addEntry' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.EC3SpecificBox.Entry']]"
		[Register ("addEntry", "(Lcom/googlecode/mp4parser/boxes/EC3SpecificBox$Entry;)V", "GetAddEntry_Lcom_googlecode_mp4parser_boxes_EC3SpecificBox_Entry_Handler")]
		public virtual unsafe void AddEntry (global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry entry)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null entry is passed to Java as null rather than rejected here.
				__args [0] = new JniArgumentValue ((entry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addEntry.(Lcom/googlecode/mp4parser/boxes/EC3SpecificBox$Entry;)V", this, __args);
			} finally {
				// Keeps the Entry wrapper reachable until addEntry has returned.
				GC.KeepAlive (entry);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the Java getContent call has returned.
				GC.KeepAlive (byteBuffer);
			}
		}
	}
}
