/*
 * Exposes the Java FontTableBox and its nested FontRecord to managed code as peer classes that
 * each hold a JNI handle to a Java object. Managed calls to ContentSize, Entries, _parseDetails,
 * GetContent, Size and Parse are forwarded through a static _members table, which finds the Java
 * method by name plus signature and invokes it virtually on the wrapped object. Java can also call
 * back into managed overrides. Each Register attribute names a handler getter that builds a
 * delegate around a static n_ method and caches it; that method resolves the managed instance from
 * its handle and calls the property or method. Lists cross the boundary through JavaList
 * conversions, and ByteBuffer arguments pass as raw handles that are kept alive until the Java
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Threegpp26245 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/threegpp26245/FontTableBox", DoNotGenerateAcw=true)]
	public class FontTableBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Returns the JNI class handle for the Java FontTableBox, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base peer machinery this class's member table, so inherited calls resolve
		/// against the FontTableBox Java class rather than the base box class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref to the base peer machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is FontTableBox.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base how to treat ownership of
		/// javaReference.
		/// </summary>
		protected FontTableBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/constructor[@name='FontTableBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FontTableBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance that already has a handle keeps it, so no second Java object is created
			// and the existing one is not replaced.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than a fixed type lets a derived managed type create
				// the Java class that matches it, using the no-argument signature "()V".
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes over the returned local reference, so nothing here deletes it
				// afterwards.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature; it runs after SetHandle so it
				// acts on the handle just stored.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getContentSize; it stays null until the handler getter is
		/// first asked for it.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the ContentSize getter names this method. It creates the
		/// delegate on first use and returns the cached one on every later call.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this for getContentSize. It looks up the managed peer without taking
		/// ownership of native__this, then reads ContentSize, so a managed override supplies the
		/// long that goes back to Java.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Calls Java getContentSize with virtual dispatch and no arguments, and
					// returns the Java long as a C# long.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getEntries, created on first request.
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
		/// Java calls this for getEntries. It reads the managed Entries and turns the list into a
		/// Java list local reference that it returns to the caller.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setEntries, created on first request.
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
		/// Java calls this for setEntries. It wraps the incoming Java list without taking
		/// ownership, because the caller still owns native_entries, then assigns it to Entries.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>? entries = JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = entries;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/method[@name='getEntries' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>? Entries {
			// Getter path: invokes Java getEntries and wraps the result as a managed list of
			// FontRecord.
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				const string __id = "getEntries.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so it is
					// not released here.
					return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Setter path: converts the managed list to a Java list and passes it to Java
			// setEntries.
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				const string __id = "setEntries.(Ljava/util/List;)V";
				// The conversion happens before the try block so that the finally block always has
				// a reference to release.
				IntPtr native_value = JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord>.ToLocalJniHandle (value);
				try {
					// Holds the single Java argument on the stack for the duration of the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local reference made from value whether the Java call returns
					// normally or throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has finished with the list built
					// from it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for _parseDetails, created on first request.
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
		/// Java calls this for _parseDetails. It wraps both the box and the buffer without taking
		/// ownership and forwards the call, so a managed override receives the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// Lookup key in _members: the method name and its JNI signature joined by a dot.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content is passed as a zero handle, which Java receives as null;
				// otherwise the buffer's own handle is passed.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps content reachable so its handle stays valid while Java uses it.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached callback delegate for the box's getContent, created on first request.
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
		/// Java calls this for getContent. It forwards the wrapped buffer to GetContent, so a
		/// managed override can fill it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes null as a zero handle and otherwise passes the buffer's handle, as
				// _parseDetails does.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps byteBuffer reachable for the duration of the Java call.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Binds FontTableBox to its Java class name. Every member above looks up its Java method
		/// here by keys such as "getContentSize.()J".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/threegpp26245/FontTableBox", typeof (FontTableBox));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/threegpp26245/FontTableBox$FontRecord", DoNotGenerateAcw=true)]
		public class FontRecord : global::Java.Lang.Object {
			/// <summary>
			/// Returns FontRecord's own Java class handle, taken from the nested _members and not
			/// the outer box's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Wraps an existing Java FontRecord; transfer controls how ownership of javaReference
			/// is handled.
			/// </summary>
			protected FontRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']/constructor[@name='FontTableBox.FontRecord' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe FontRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Keeps an existing handle rather than creating another Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Creates the Java object through the no-argument constructor for the runtime
					// type.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']/constructor[@name='FontTableBox.FontRecord' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register (".ctor", "(ILjava/lang/String;)V", "")]
			public unsafe FontRecord (int fontId, string? fontname) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Builds a Java string local reference from fontname before the try block, so the
				// finally block can always release it.
				IntPtr native_fontname = JNIEnv.NewString (fontname);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The argument order, an int and then a string, has to match the signature
					// "(ILjava/lang/String;)V" used below.
					__args [0] = new JniArgumentValue (fontId);
					__args [1] = new JniArgumentValue (native_fontname);
					var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same signature and arguments that
					// StartCreateInstance was given.
					_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
				} finally {
					// Releases the string reference whether construction succeeds or throws, since
					// the Java object no longer needs this local copy.
					JNIEnv.DeleteLocalRef (native_fontname);
				}
			}

			/// <summary>
			/// Cached callback delegate for getSize, created on first request.
			/// </summary>
			static Delegate cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Java calls this for getSize. It resolves the record peer without taking ownership
			/// and returns Size, so a managed override supplies the int.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Size;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']/method[@name='getSize' and count(parameter)=0]"
			public virtual unsafe int Size {
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					const string __id = "getSize.()I";
					try {
						// Invokes Java getSize virtually and returns the Java int unchanged.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback delegate for the record's getContent. It is separate from the box's
			/// field with the same name because each class keeps its own statics.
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
			/// Java calls this for the record's getContent and forwards the wrapped buffer to
			/// GetContent.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer)!;
				__this.GetContent (bb);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
			{
				const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null bb becomes a zero handle for Java; otherwise the buffer's handle is
					// passed.
					__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps bb reachable until Java getContent has returned.
					GC.KeepAlive (bb);
				}
			}

			/// <summary>
			/// Cached callback delegate for parse, created on first request.
			/// </summary>
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null)
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Java calls this for parse. It wraps the record and the buffer without taking
			/// ownership and then calls Parse.
			/// </summary>
			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26245.FontTableBox.FontRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer)!;
				__this.Parse (bb);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26245']/class[@name='FontTableBox.FontRecord']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void Parse (global::Java.Nio.ByteBuffer? bb)
			{
				const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the buffer to Java parse, with null sent as a zero handle.
					__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps bb reachable for as long as Java is reading from it.
					GC.KeepAlive (bb);
				}
			}

			/// <summary>
			/// Binds FontRecord to the Java class FontTableBox$FontRecord. The Size, GetContent and
			/// Parse calls and both constructors look up their Java methods here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/threegpp26245/FontTableBox$FontRecord", typeof (FontRecord));
		}
	}
}
