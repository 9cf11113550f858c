/*
 * Exposes a Java sample-entry box class to managed code through JNI. Each managed member forwards
 * to the Java method named by its Register signature, found through the shared static _members
 * table. Calls go outward through the public overrides GetBox and Parse, while the static n_
 * callbacks bring Java's calls back in so that a managed subclass's override runs. The
 * Get...Handler methods build those callbacks on first use and cache them. The parameterless
 * constructor creates the backing Java object unless a handle already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;
using Java.Nio.Channels;

namespace Com.Googlecode.Mp4parser.Boxes.Adobe {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/adobe/ActionMessageFormat0SampleEntryBox", DoNotGenerateAcw=true)]
	public class ActionMessageFormat0SampleEntryBox : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {
		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the peer type held in _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared lookup table, so the base Java.Lang.Object machinery resolves method
		/// IDs against this Java class rather than a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding level. The runtime compares an
		/// instance's type with them when choosing between a virtual JNI call and a direct call to
		/// this class's Java implementation.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs. The transfer
		/// argument says whether this wrapper takes over the given reference.
		/// </summary>
		protected ActionMessageFormat0SampleEntryBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Callback delegates, filled lazily by the matching Get...Handler method. They are static,
		/// so one delegate serves every instance.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/constructor"
		[Register (".ctor", "()V", "")]
		public unsafe ActionMessageFormat0SampleEntryBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created the object and the runtime is building its managed peer. In that case a
			// second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass gets its own Java class. SetHandle then owns the returned local
				// reference, and FinishCreateInstance runs the "()V" constructor on it. The empty
				// finally has nothing to release because no argument references were created.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named in the Register attribute on GetBox, and used when a Java call of getBox has to be
		/// routed to managed code. It creates the delegate once and then reuses it.
		/// </summary>
		private static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Entry point for Java calling getBox on an object that has a managed peer. It finds the
		/// existing managed wrappers for both references without taking ownership, then calls the
		/// virtual GetBox so a subclass override runs.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IWritableByteChannel writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer)!;
			__this.GetBox (writableByteChannel);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			// The key joins the Java method name and its JNI signature, and _members uses it to
			// find and cache the method ID.
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((writableByteChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper reachable until the Java call returns, so its handle
				// cannot be released by collection mid-call.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}

		private static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			// Builds the parse callback only on the first request; later requests return the
			// cached delegate.
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Java-to-managed path for parse. The long contentSize arrives as a JNI jlong and needs no
		/// conversion, while the three object arguments are resolved to existing wrappers.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.IDataSource dataSource = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.IBoxParser boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (dataSource, header, contentSize, boxParser);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			try {
				// Four slots in signature order: data source, header buffer, content size, parser.
				// Each null object becomes IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				__args [2] = new JniArgumentValue (contentSize);
				__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three object arguments are kept alive through the call; contentSize is a
				// plain value and needs no such guard.
				global::System.GC.KeepAlive (dataSource);
				global::System.GC.KeepAlive (header);
				global::System.GC.KeepAlive (boxParser);
			}
		}

		/// <summary>
		/// Static lookup table pairing the Java class name with this managed type. Every member
		/// above reads it, and it is built when the type initializes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/adobe/ActionMessageFormat0SampleEntryBox", typeof (ActionMessageFormat0SampleEntryBox));
	}
}
