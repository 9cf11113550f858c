/*
 * Exposes a Java abstract box class to managed code through JNI, and lets Java call back into
 * managed subclasses that override its members. Each Java method has two halves. The first is a
 * managed property or method that invokes the Java method through the shared _members table. The
 * second is a static n_ callback whose delegate is cached and handed to the runtime by the
 * connector named in its Register attribute, so Java calls land on the managed override.
 * Constructors build the Java peer only when none is bound yet. AbstractBoxInvoker wraps Java
 * instances whose concrete class has no managed wrapper, forwarding the abstract members to Java.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Nio;
using Java.Nio.Channels;

namespace Com.Googlecode.Mp4parser
{
    /// <summary>
    /// DoNotGenerateAcw = true tells the build not to emit a Java wrapper class for this type,
    /// because the Java class named here already exists in the bound library.
    /// </summary>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw = true)]
    public abstract class AbstractBox : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox
    {
        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared member table; `new` hides the
        /// base class's member of the same name.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this type's member table, so inherited calls look up
        /// method ids on this Java class rather than on java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Class handle the runtime compares against when deciding how to dispatch a call made on a
        /// managed subclass instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type registered in _members; when the runtime type of `this` differs from it,
        /// the object is a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; `transfer` says whether this wrapper adopts the reference
        /// and later releases it, or leaves it to the caller.
        /// </summary>
        protected AbstractBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Java class name given to StartCreateInstance comes from the runtime type, so a
        /// managed subclass gets its own Java peer class instead of the abstract one.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        protected unsafe AbstractBox(string type) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already bound to this object, for example when
            // Java created it first, so creating a second Java object here would leave one
            // unattached.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // NewString returns a JNI local reference; the finally block deletes it whether
            // construction succeeds or throws, so repeated construction does not exhaust the local
            // reference table.
            IntPtr native_type = JNIEnv.NewString(type);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_type);
                // SetHandle binds the returned local reference to this object before
                // FinishCreateInstance runs. Any callback the Java side makes during construction
                // can then resolve this managed peer. FinishCreateInstance completes whatever step
                // StartCreateInstance deferred.
                JniObjectReference __result = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                SetHandle(__result.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_type);
            }
        }

        /// <summary>
        /// Same creation sequence as the single-argument constructor, with the extra byte array
        /// passed as a Java byte[] built from `userType`.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;[B)V", "")]
        protected unsafe AbstractBox(string type, byte[] userType) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            global::System.IntPtr native_type = global::Android.Runtime.JNIEnv.NewString(type);
            // NewArray copies the managed bytes into a fresh Java array; the Java side works on
            // that copy, not on `userType` itself.
            global::System.IntPtr native_userType = global::Android.Runtime.JNIEnv.NewArray(userType);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_type);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_userType);
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;[B)V", this.GetType(), __args);
                SetHandle(__result.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;[B)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_type);
                // Only a non-null `userType` has its Java array copied back and released.
                // CopyArray writes the Java array's contents into `userType`, so any change Java
                // made during construction is visible to the caller.
                if (userType != null)
                {
                    JNIEnv.CopyArray(native_userType, userType);
                    JNIEnv.DeleteLocalRef(native_userType);
                }

                // Keeps the managed array reachable until after the copy-back, so it cannot be
                // collected while native code still refers to its contents.
                global::System.GC.KeepAlive(userType);
            }
        }

        /// <summary>
        /// Cached callback delegate for getContentSize; it stays null until the connector below is
        /// first asked for it, then is reused for every later registration.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// The connector named in ContentSize's Register attribute; the runtime calls it by name
        /// when binding Java's getContentSize to a managed subclass, which is why the compiler's
        /// unused-member warning is switched off around it.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point when Java calls getContentSize on a managed subclass. It resolves the
        /// managed peer without taking ownership of the Java reference, then returns the override's
        /// value unchanged.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Has no body here: a managed subclass must supply the size, while wrapped Java instances
        /// reach the Java method through AbstractBoxInvoker.
        /// </summary>
        protected abstract long ContentSize
        {
            [global::Android.Runtime.Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get;
        }

        static Delegate cb_isParsed;
#pragma warning disable 0169
        static Delegate GetIsParsedHandler()
        {
            if (cb_isParsed == null)
                cb_isParsed = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsParsed);
            return cb_isParsed;
        }

        /// <summary>
        /// Returns the managed override's answer to Java; a subclass that does not override
        /// IsParsed gets the Java implementation through the getter below.
        /// </summary>
        static bool n_IsParsed(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsParsed;
        }
#pragma warning restore 0169

        /// <summary>
        /// For a managed subclass, the runtime calls the Java implementation non-virtually. A base
        /// call from an override therefore reaches Java's code instead of looping back into the
        /// same override.
        /// </summary>
        public virtual unsafe bool IsParsed
        {
            [global::Android.Runtime.Register("isParsed", "()Z", "GetIsParsedHandler")]
            get
            {
                // The "name.signature" string is the key the member table uses to find and cache
                // the Java method id; it must match the Java declaration exactly.
                const string __id = "isParsed.()Z";
                try
                {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getOffset;
#pragma warning disable 0169
        static Delegate GetGetOffsetHandler()
        {
            if (cb_getOffset == null)
                cb_getOffset = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetOffset);
            return cb_getOffset;
        }

        /// <summary>
        /// Java's long maps directly to a managed long, so the value crosses JNI with no conversion
        /// or lookup.
        /// </summary>
        static long n_GetOffset(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Offset;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same invoke pattern as IsParsed, reading a 64-bit value through
        /// InvokeVirtualInt64Method.
        /// </summary>
        public virtual unsafe long Offset
        {
            [global::Android.Runtime.Register("getOffset", "()J", "GetGetOffsetHandler")]
            get
            {
                const string __id = "getOffset.()J";
                try
                {
                    long __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getParent;
#pragma warning disable 0169
        static Delegate GetGetParentHandler()
        {
            if (cb_getParent == null)
                cb_getParent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetParent);
            return cb_getParent;
        }

        /// <summary>
        /// ToLocalJniHandle turns the managed parent into a new local reference that Java receives
        /// as the return value.
        /// </summary>
        static IntPtr n_GetParent(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Parent);
        }
#pragma warning restore 0169

        static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;
#pragma warning disable 0169
        static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler()
        {
            if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
                cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetParent_Lcom_coremedia_iso_boxes_Container_);
            return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
        }

        /// <summary>
        /// Both the box and the parent arrive as Java references owned by the caller, hence
        /// DoNotTransfer; the managed setter override then receives the resolved IContainer.
        /// </summary>
        static void n_SetParent_Lcom_coremedia_iso_boxes_Container_(IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Coremedia.Iso.Boxes.IContainer parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer>(native_parent, JniHandleOwnership.DoNotTransfer);
            __this.Parent = parent;
        }
#pragma warning restore 0169

        /// <summary>
        /// A getter and a setter map onto the separate Java methods getParent and setParent, each
        /// with its own connector and callback.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent
        {
            [global::Android.Runtime.Register("getParent", "()Lcom/coremedia/iso/boxes/Container;", "GetGetParentHandler")]
            get
            {
                const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets the returned wrapper take over the local reference
                    // Java produced, so the getter leaks no reference per call.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler")]
            set
            {
                const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null container is passed as a zero handle, which Java sees as null. A
                    // non-null value is cast to Java.Lang.Object, so an IContainer implementation
                    // that does not derive from it throws InvalidCastException.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps `value` reachable until the Java call returns; otherwise its handle
                    // could be released while Java is still using it.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate cb_getPath;
#pragma warning disable 0169
        static Delegate GetGetPathHandler()
        {
            if (cb_getPath == null)
                cb_getPath = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPath);
            return cb_getPath;
        }

        /// <summary>
        /// NewString creates a Java string from the managed override's result; that local reference
        /// is what Java receives.
        /// </summary>
        static IntPtr n_GetPath(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Path);
        }
#pragma warning restore 0169

        public virtual unsafe string Path
        {
            [global::Android.Runtime.Register("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
            get
            {
                const string __id = "getPath.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString copies the Java string into a managed string and, with
                    // TransferLocalRef, releases the returned reference.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getSize;
#pragma warning disable 0169
        static Delegate GetGetSizeHandler()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetSize);
            return cb_getSize;
        }

        static long n_GetSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size;
        }
#pragma warning restore 0169

        public virtual unsafe long Size
        {
            [global::Android.Runtime.Register("getSize", "()J", "GetGetSizeHandler")]
            get
            {
                const string __id = "getSize.()J";
                try
                {
                    long __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// This callback serves Java's getType and reads the Type property; it is unrelated to
        /// object.GetType(), which the constructors use to find the runtime class.
        /// </summary>
        static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Type);
        }
#pragma warning restore 0169

        /// <summary>
        /// This string property sits beside the inherited object.GetType() method; the two are
        /// distinct members, and the constructors rely on the latter.
        /// </summary>
        public virtual unsafe string Type
        {
            [global::Android.Runtime.Register("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
            get
            {
                const string __id = "getType.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Passes Java's buffer to the managed override as a ByteBuffer wrapper; ownership stays
        /// with Java, so the override should not dispose it.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Must be overridden by managed subclasses; Java calls into the override through the
        /// callback above.
        /// </summary>
        [global::Android.Runtime.Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected abstract void _parseDetails(global::Java.Nio.ByteBuffer p0);

        static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
        static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
        {
            if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
                cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetBox_Ljava_nio_channels_WritableByteChannel_);
            return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// The channel is resolved as an IWritableByteChannel wrapper around Java's reference, then
        /// handed to GetBox on the managed peer.
        /// </summary>
        static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_os)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.Channels.IWritableByteChannel os = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel>(native_os, JniHandleOwnership.DoNotTransfer);
            __this.GetBox(os);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the channel to Java's getBox; a null channel reaches Java as null, and what
        /// happens then is up to the Java method.
        /// </summary>
        [global::Android.Runtime.Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public virtual unsafe void GetBox(global::Java.Nio.Channels.IWritableByteChannel os)
        {
            const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((os == null) ? IntPtr.Zero : ((global::Java.Lang.Object)os).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the channel wrapper alive for the whole Java call so its handle stays
                // valid.
                GC.KeepAlive(os);
            }
        }

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Same shape as the _parseDetails callback, routing Java's getContent call to the managed
        /// GetContent override.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Must be overridden by managed subclasses, like ContentSize and _parseDetails; the
        /// invoker forwards it to Java for wrapped instances.
        /// </summary>
        [global::Android.Runtime.Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected abstract void GetContent(global::Java.Nio.ByteBuffer p0);

        static Delegate cb_getUserType;
#pragma warning disable 0169
        static Delegate GetGetUserTypeHandler()
        {
            if (cb_getUserType == null)
                cb_getUserType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetUserType);
            return cb_getUserType;
        }

        static IntPtr n_GetUserType(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed override's bytes into a new Java byte[] for the caller
            // on the Java side.
            return JNIEnv.NewArray(__this.GetUserType());
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getUserType", "()[B", "GetGetUserTypeHandler")]
        public virtual unsafe byte[] GetUserType()
        {
            const string __id = "getUserType.()[B";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetArray copies the Java byte[] into a new managed array and releases the local
                // reference, so changes to the returned array do not reach the Java object.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
        static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler()
        {
            if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
                cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLJL_V)n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
            return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
        }

        /// <summary>
        /// The three object arguments are resolved to managed wrappers without taking ownership;
        /// `contentSize` arrives as a primitive long and needs no lookup.
        /// </summary>
        static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
        {
            global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Googlecode.Mp4parser.IDataSource dataSource = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(native_dataSource, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_header, JniHandleOwnership.DoNotTransfer);
            global::Com.Coremedia.Iso.IBoxParser boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser>(native_boxParser, JniHandleOwnership.DoNotTransfer);
            __this.Parse(dataSource, header, contentSize, boxParser);
        }
#pragma warning restore 0169

        /// <summary>
        /// Arguments must be placed in the order of the JNI signature: DataSource, ByteBuffer, long
        /// (J), then BoxParser.
        /// </summary>
        [global::Android.Runtime.Register("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
        public virtual unsafe void Parse(global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
        {
            const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dataSource).Handle);
                __args[1] = new JniArgumentValue((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object)header).Handle);
                __args[2] = new JniArgumentValue(contentSize);
                __args[3] = new JniArgumentValue((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object)boxParser).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the three object arguments need KeepAlive; the long is passed by value.
                GC.KeepAlive(dataSource);
                GC.KeepAlive(header);
                GC.KeepAlive(boxParser);
            }
        }

        /// <summary>
        /// An empty connector string and a non-virtual method mean Java cannot call into a managed
        /// override here. InvokeNonvirtualVoidMethod runs the Java AbstractBox implementation even
        /// when `this` is a managed subclass.
        /// </summary>
        [global::Android.Runtime.Register("parseDetails", "()V", "")]
        public unsafe void ParseDetails()
        {
            const string __id = "parseDetails.()V";
            try
            {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// One member table per managed type, shared by every instance and every call above; it
        /// pairs the Java class name with AbstractBox and caches method ids.
        /// </summary>
        private static
         readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/AbstractBox", typeof(AbstractBox));
    }

    [global::Android.Runtime.Register("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw = true)]
    internal class AbstractBoxInvoker : AbstractBox
    {
        /// <summary>
        /// Its only constructor wraps an existing handle, so it never creates a Java object itself.
        /// </summary>
        public AbstractBoxInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Returns the invoker's own member table, so ThresholdType below is AbstractBoxInvoker and
        /// calls on it use virtual dispatch into the Java object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// InvokeAbstractInt64Method dispatches on the Java object's real class, reaching whichever
        /// concrete Java subclass implements getContentSize.
        /// </summary>
        protected override unsafe long ContentSize
        {
            [global::Android.Runtime.Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                const string __id = "getContentSize.()J";
                try
                {
                    long __rm = _members.InstanceMethods.InvokeAbstractInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Forwards to the wrapped Java object's _parseDetails; a null buffer is passed to Java as
        /// null.
        /// </summary>
        [global::Android.Runtime.Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(global::Java.Nio.ByteBuffer p0)
        {
            const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the buffer wrapper reachable until the Java method returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Same forwarding pattern as _parseDetails, for Java's getContent.
        /// </summary>
        [global::Android.Runtime.Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(global::Java.Nio.ByteBuffer p0)
        {
            const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Separate table keyed to AbstractBoxInvoker for the same Java class, so its peer type
        /// matches this class rather than the abstract base.
        /// </summary>
        private static
         readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/AbstractBox", typeof(AbstractBoxInvoker));
    }
}
