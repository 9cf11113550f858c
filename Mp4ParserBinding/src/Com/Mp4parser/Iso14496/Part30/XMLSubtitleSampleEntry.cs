/*
 * Wraps a Java sample-entry class that carries three text fields, auxiliary MIME types, namespace
 * and schema location, and lets it serialize itself to a byte channel or parse itself from a data
 * source. Each managed property or method forwards to the matching Java method through JNI, using
 * the shared static _members table and a "name.signature" key. In the other direction, the static
 * n_ callbacks let Java call overrides written in a managed subclass. Their delegates are built
 * lazily by the Get…Handler methods that the Register attributes name. The public constructor
 * creates the Java object unless a handle is already attached.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Iso14496.Part30 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']"
	[global::Android.Runtime.Register ("com/mp4parser/iso14496/part30/XMLSubtitleSampleEntry", DoNotGenerateAcw=true)]
	public class XMLSubtitleSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {
		/// <summary>
		/// Holds the JNI class lookup and the invocation helpers for this exact Java class; every
		/// property and method below resolves its Java method through it by the "name.signature"
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/iso14496/part30/XMLSubtitleSampleEntry", typeof (XMLSubtitleSampleEntry));

		/// <summary>
		/// Raw JNI handle of this Java class, shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected XMLSubtitleSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/constructor[@name='XMLSubtitleSampleEntry' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe XMLSubtitleSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when construction came from a path that attached one, so
			// creating a second Java object here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() means a managed subclass gets its own Java peer type;
				// "()V" is the JNI signature of a no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef hands the new local reference to the wrapper, which then holds
				// it as its own handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Construction is completed only after SetHandle, so the Java object is already
				// tied to this managed instance when FinishCreateInstance runs.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate, built on first request and reused for every later
		/// registration.
		/// </summary>
		static Delegate cb_getAuxiliaryMimeTypes;
		/// <summary>
		/// The Register attribute on the AuxiliaryMimeTypes getter names this method; the runtime
		/// calls it to obtain the native entry point when Java must reach a managed override.
		/// </summary>
		static Delegate GetGetAuxiliaryMimeTypesHandler ()
		{
			// The check is not locked, so two racing threads may each build a delegate; both wrap
			// the same static method, and either result works.
			if (cb_getAuxiliaryMimeTypes == null)
				cb_getAuxiliaryMimeTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuxiliaryMimeTypes);
			return cb_getAuxiliaryMimeTypes;
		}

		/// <summary>
		/// Java-to-managed entry for getAuxiliaryMimeTypes: finds the managed object for the Java
		/// this without taking ownership, reads the property, possibly a subclass override, and
		/// returns a new Java string.
		/// </summary>
		static IntPtr n_GetAuxiliaryMimeTypes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AuxiliaryMimeTypes);
		}

		static Delegate cb_setAuxiliaryMimeTypes_Ljava_lang_String_;
		static Delegate GetSetAuxiliaryMimeTypes_Ljava_lang_String_Handler ()
		{
			if (cb_setAuxiliaryMimeTypes_Ljava_lang_String_ == null)
				cb_setAuxiliaryMimeTypes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuxiliaryMimeTypes_Ljava_lang_String_);
			return cb_setAuxiliaryMimeTypes_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setAuxiliaryMimeTypes; it converts the Java string argument
		/// and assigns it through the managed property.
		/// </summary>
		static void n_SetAuxiliaryMimeTypes_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_auxiliaryMimeTypes)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument reference belongs to the Java caller and must
			// not be released here.
			string auxiliaryMimeTypes = JNIEnv.GetString (native_auxiliaryMimeTypes, JniHandleOwnership.DoNotTransfer);
			__this.AuxiliaryMimeTypes = auxiliaryMimeTypes;
		}

		/// <summary>
		/// The getter and setter each invoke the Java accessor virtually, so an override on the
		/// Java side is honoured.
		/// </summary>
		public virtual unsafe string AuxiliaryMimeTypes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='getAuxiliaryMimeTypes' and count(parameter)=0]"
			[Register ("getAuxiliaryMimeTypes", "()Ljava/lang/String;", "GetGetAuxiliaryMimeTypesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAuxiliaryMimeTypes.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets the conversion release the returned local reference
					// once the managed string is built.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='setAuxiliaryMimeTypes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAuxiliaryMimeTypes", "(Ljava/lang/String;)V", "GetSetAuxiliaryMimeTypes_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string local reference for the argument; the finally block
				// deletes it even if the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot for the single String parameter; it lives only for the
					// duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAuxiliaryMimeTypes.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Without this delete, each set would leave a local reference behind until
					// control returned to Java.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getNamespace;
		/// <summary>
		/// Same lazy pattern as the auxiliary MIME types handlers, here for the namespace getter
		/// named in its Register attribute.
		/// </summary>
		static Delegate GetGetNamespaceHandler ()
		{
			if (cb_getNamespace == null)
				cb_getNamespace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNamespace);
			return cb_getNamespace;
		}

		static IntPtr n_GetNamespace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Namespace);
		}

		static Delegate cb_setNamespace_Ljava_lang_String_;
		static Delegate GetSetNamespace_Ljava_lang_String_Handler ()
		{
			if (cb_setNamespace_Ljava_lang_String_ == null)
				cb_setNamespace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNamespace_Ljava_lang_String_);
			return cb_setNamespace_Ljava_lang_String_;
		}

		static void n_SetNamespace_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__namespace)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @namespace = JNIEnv.GetString (native__namespace, JniHandleOwnership.DoNotTransfer);
			__this.Namespace = @namespace;
		}

		/// <summary>
		/// Mirrors AuxiliaryMimeTypes: one virtual Java call per access, with a local string
		/// reference created and deleted around each set.
		/// </summary>
		public virtual unsafe string Namespace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='getNamespace' and count(parameter)=0]"
			[Register ("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNamespace.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='setNamespace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNamespace", "(Ljava/lang/String;)V", "GetSetNamespace_Ljava_lang_String_Handler")]
			set {
				// The local reference is freed in the finally block below, whether or not
				// setNamespace throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNamespace.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getSchemaLocation;
		/// <summary>
		/// Lazy handler for getSchemaLocation; its name matches the Register attribute on the
		/// SchemaLocation getter.
		/// </summary>
		static Delegate GetGetSchemaLocationHandler ()
		{
			if (cb_getSchemaLocation == null)
				cb_getSchemaLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSchemaLocation);
			return cb_getSchemaLocation;
		}

		static IntPtr n_GetSchemaLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SchemaLocation);
		}

		static Delegate cb_setSchemaLocation_Ljava_lang_String_;
		static Delegate GetSetSchemaLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setSchemaLocation_Ljava_lang_String_ == null)
				cb_setSchemaLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSchemaLocation_Ljava_lang_String_);
			return cb_setSchemaLocation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setSchemaLocation, following the same convert-then-assign
		/// steps as the other setters.
		/// </summary>
		static void n_SetSchemaLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_schemaLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string schemaLocation = JNIEnv.GetString (native_schemaLocation, JniHandleOwnership.DoNotTransfer);
			__this.SchemaLocation = schemaLocation;
		}

		/// <summary>
		/// Same pattern again: the getter converts the returned Java string, and the setter wraps
		/// the value in a local reference that is freed after the call.
		/// </summary>
		public virtual unsafe string SchemaLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='getSchemaLocation' and count(parameter)=0]"
			[Register ("getSchemaLocation", "()Ljava/lang/String;", "GetGetSchemaLocationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSchemaLocation.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='setSchemaLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSchemaLocation", "(Ljava/lang/String;)V", "GetSetSchemaLocation_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSchemaLocation.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Java-to-managed entry for getBox; it wraps the channel as the managed interface type and
		/// calls GetBox, so a managed subclass override receives the write request.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Also DoNotTransfer: the channel reference stays owned by the Java caller.
			global::Java.Nio.Channels.IWritableByteChannel writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (writableByteChannel);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is passed as IntPtr.Zero, which Java receives as null; otherwise
				// the cast to Java.Lang.Object yields the peer handle.
				__args [0] = new JniArgumentValue ((writableByteChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getBox.(Ljava/nio/channels/WritableByteChannel;)V", this, __args);
			} finally {
				// KeepAlive holds the managed channel wrapper until the Java call has returned, so
				// its handle cannot be finalized while Java is still using it.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}

		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Java-to-managed entry for parse: the three object arguments are wrapped without taking
		/// ownership, and contentSize arrives as a plain 64-bit value, the J in the signature.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
		{
			var __this = global::Java.Lang.Object.GetObject<XMLSubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource dataSource = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer);
			__this.Parse (dataSource, header, contentSize, boxParser);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.iso14496.part30']/class[@name='XMLSubtitleSampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			try {
				// Four slots, filled in the order of the JNI signature: DataSource, ByteBuffer,
				// long, BoxParser.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each object argument becomes IntPtr.Zero when null, so the Java side sees null
				// rather than a failed cast.
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				// The long is copied by value into its slot and needs no reference handling.
				__args [2] = new JniArgumentValue (contentSize);
				__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", this, __args);
			} finally {
				// All three managed wrappers are kept reachable until the Java call returns, as in
				// GetBox; contentSize needs none because it is a value.
				global::System.GC.KeepAlive (dataSource);
				global::System.GC.KeepAlive (header);
				global::System.GC.KeepAlive (boxParser);
			}
		}

	}
}
