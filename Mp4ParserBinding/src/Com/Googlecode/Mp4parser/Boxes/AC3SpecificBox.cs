/*
 * Exposes a Java box class to managed code: eight int properties that can be read and written, a
 * read-only long content size, and two methods that hand a java.nio.ByteBuffer to Java, one to
 * parse the box body and one to write it. Every managed member calls into Java through the static
 * _members table, naming the Java method by a "name.signature" id string. Calls also run the other
 * way: each Register attribute names a connector method, the connector builds and caches a
 * delegate to a static n_ method, and that method finds the managed peer for the Java object and
 * calls the matching virtual member. This round trip is what lets a managed subclass override a
 * property or method and have Java code run the override.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/AC3SpecificBox", DoNotGenerateAcw = true)]
    public class AC3SpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox
    {
        /// <summary>
        /// Returns the JNI class handle held by _members, so code elsewhere in the assembly can
        /// refer to this Java class without a separate lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Returns this class's own member table, so calls made through the base type are resolved
        /// against this Java class and not against AbstractBox's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// This and ThresholdType both read from _members, so the Java class handle and the managed
        /// type reported here always match the ones used for every call in this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a managed wrapper is needed for a Java object that already exists; the handle
        /// and ownership flag go to the base unchanged, and no Java constructor runs.
        /// </summary>
        protected AC3SpecificBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/constructor[@name='AC3SpecificBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe AC3SpecificBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle can already be set when the runtime builds a managed peer for an object that
            // Java created; returning here avoids creating a second Java instance for the same
            // peer.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // GetType() is passed so that a managed subclass is created as its own Java
                // counterpart and not as a plain instance of this class; the call returns a JNI
                // local reference.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // TransferLocalRef gives the local reference to this object, which keeps its own
                // reference from then on, so the caller must not delete the local reference
                // separately.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Creation finishes only after SetHandle has bound the peer, so this managed
                // object already owns the handle when the no-argument "()V" constructor completes.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached connector delegate for getAcmod; it stays null until the runtime first asks for
        /// the handler, and is then reused.
        /// </summary>
        static Delegate cb_getAcmod;

        /// <summary>
        /// Named as the connector in the Register attribute on the Acmod getter; JNINativeWrapper
        /// wraps n_GetAcmod so that an exception thrown in managed code is handled at the JNI
        /// boundary and does not cross into Java unhandled.
        /// </summary>
        static Delegate GetGetAcmodHandler()
        {
            if (cb_getAcmod == null)
                cb_getAcmod = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetAcmod));
            return cb_getAcmod;
        }

        /// <summary>
        /// Called from Java. native__this belongs to the JNI caller, so DoNotTransfer looks up the
        /// peer without taking ownership, and reading the virtual property lets an override supply
        /// the value.
        /// </summary>
        static int n_GetAcmod(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Acmod;
        }

        /// <summary>
        /// Cached connector delegate for setAcmod, filled on the first request in the method below.
        /// </summary>
        static Delegate cb_setAcmod_I;

        static Delegate GetSetAcmod_IHandler()
        {
            if (cb_setAcmod_I == null)
                cb_setAcmod_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetAcmod_I));
            return cb_setAcmod_I;
        }

        /// <summary>
        /// The Java int arrives as acmod and goes unchanged to the virtual setter, so a managed
        /// override receives it first.
        /// </summary>
        static void n_SetAcmod_I(IntPtr jnienv, IntPtr native__this, int acmod)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Acmod = acmod;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getAcmod' and count(parameter)=0]"
        public unsafe virtual int Acmod
        {
            [global::Android.Runtime.Register("getAcmod", "()I", "GetGetAcmodHandler")]
            get
            {
                const string __id = "getAcmod.()I";

                try
                {
                    // Calls the Java getter through JNI. When the runtime type is a managed
                    // subclass, the call goes to this class's Java method non-virtually, so
                    // base.Acmod from inside an override does not loop back into that override.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            // Links the setter to Java setAcmod (I)V; the managed value is the single int
            // argument.
            [global::Android.Runtime.Register("setAcmod", "(I)V", "GetSetAcmod_IHandler")]
            set
            {
                const string __id = "setAcmod.(I)V";


                try
                {
                    // The argument array lives on the stack and is valid only for the call that
                    // follows, which is why the property is unsafe; one slot matches the one
                    // parameter in the signature.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    // The void invoke returns nothing; any check on the value is made by the Java
                    // setter.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getBitRateCode;

        /// <summary>
        /// Same lazy caching as the Acmod connectors: the delegate is built on the first request
        /// and returned on every later one.
        /// </summary>
        static Delegate GetGetBitRateCodeHandler()
        {
            if (cb_getBitRateCode == null)
                cb_getBitRateCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBitRateCode));
            return cb_getBitRateCode;
        }

        /// <summary>
        /// Entry point for Java calls to getBitRateCode; it resolves the peer without owning the
        /// reference and returns the virtual property.
        /// </summary>
        static int n_GetBitRateCode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BitRateCode;
        }

        static Delegate cb_setBitRateCode_I;

        static Delegate GetSetBitRateCode_IHandler()
        {
            if (cb_setBitRateCode_I == null)
                cb_setBitRateCode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetBitRateCode_I));
            return cb_setBitRateCode_I;
        }

        /// <summary>
        /// Sends a Java call to setBitRateCode to the managed setter with the int unchanged.
        /// </summary>
        static void n_SetBitRateCode_I(IntPtr jnienv, IntPtr native__this, int bitRateCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BitRateCode = bitRateCode;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getBitRateCode' and count(parameter)=0]"
        public unsafe virtual int BitRateCode
        {
            [global::Android.Runtime.Register("getBitRateCode", "()I", "GetGetBitRateCodeHandler")]
            get
            {
                const string __id = "getBitRateCode.()I";

                try
                {
                    // The value comes back as a JNI jint, which maps directly to a C# int, so no
                    // conversion is applied.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setBitRateCode", "(I)V", "GetSetBitRateCode_IHandler")]
            set
            {
                const string __id = "setBitRateCode.(I)V";


                try
                {
                    // A single stack slot holds the int argument for setBitRateCode (I)V.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getBsid;

        static Delegate GetGetBsidHandler()
        {
            if (cb_getBsid == null)
                cb_getBsid = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBsid));
            return cb_getBsid;
        }

        /// <summary>
        /// Java entry point for getBsid; an override of Bsid in a managed subclass is what answers
        /// here.
        /// </summary>
        static int n_GetBsid(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bsid;
        }

        static Delegate cb_setBsid_I;

        static Delegate GetSetBsid_IHandler()
        {
            if (cb_setBsid_I == null)
                cb_setBsid_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetBsid_I));
            return cb_setBsid_I;
        }

        /// <summary>
        /// Java entry point for setBsid; the int is forwarded as received.
        /// </summary>
        static void n_SetBsid_I(IntPtr jnienv, IntPtr native__this, int bsid)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Bsid = bsid;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getBsid' and count(parameter)=0]"
        public unsafe virtual int Bsid
        {
            [global::Android.Runtime.Register("getBsid", "()I", "GetGetBsidHandler")]
            get
            {
                const string __id = "getBsid.()I";

                try
                {
                    // The id "getBsid.()I" is looked up through _members.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setBsid", "(I)V", "GetSetBsid_IHandler")]
            set
            {
                const string __id = "setBsid.(I)V";


                try
                {
                    // One stack slot is used because the (I)V signature takes exactly one int.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getBsmod;

        static Delegate GetGetBsmodHandler()
        {
            if (cb_getBsmod == null)
                cb_getBsmod = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBsmod));
            return cb_getBsmod;
        }

        /// <summary>
        /// Java entry point for getBsmod, resolved through the peer lookup like the other getters.
        /// </summary>
        static int n_GetBsmod(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bsmod;
        }

        static Delegate cb_setBsmod_I;

        static Delegate GetSetBsmod_IHandler()
        {
            if (cb_setBsmod_I == null)
                cb_setBsmod_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetBsmod_I));
            return cb_setBsmod_I;
        }

        /// <summary>
        /// Java entry point for setBsmod; the value reaches the virtual setter unchanged.
        /// </summary>
        static void n_SetBsmod_I(IntPtr jnienv, IntPtr native__this, int bsmod)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Bsmod = bsmod;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getBsmod' and count(parameter)=0]"
        public unsafe virtual int Bsmod
        {
            [global::Android.Runtime.Register("getBsmod", "()I", "GetGetBsmodHandler")]
            get
            {
                const string __id = "getBsmod.()I";

                try
                {
                    // Reads the Java getter through the shared member table.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setBsmod", "(I)V", "GetSetBsmod_IHandler")]
            set
            {
                const string __id = "setBsmod.(I)V";


                try
                {
                    // The value is wrapped as a jint argument for setBsmod.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getContentSize;

        /// <summary>
        /// The connector uses the PP_J delegate shape because getContentSize returns a Java long
        /// rather than an int.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        /// <summary>
        /// Returns the 64-bit size from the virtual property so that a managed subclass can report
        /// its own size to Java.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
        protected unsafe override long ContentSize
        {
            // Protected and get-only: there is no setter and no set connector, so Java can only
            // read this value.
            [global::Android.Runtime.Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                const string __id = "getContentSize.()J";

                try
                {
                    // The Int64 invoke matches the ()J signature; calling it with the Int32
                    // variant would not match the Java return type.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getFscod;

        static Delegate GetGetFscodHandler()
        {
            // The delegate is cached after the first request, like the other getter connectors.
            if (cb_getFscod == null)
                cb_getFscod = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFscod));
            return cb_getFscod;
        }

        /// <summary>
        /// Java entry point for getFscod.
        /// </summary>
        static int n_GetFscod(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Fscod;
        }

        static Delegate cb_setFscod_I;

        static Delegate GetSetFscod_IHandler()
        {
            if (cb_setFscod_I == null)
                cb_setFscod_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFscod_I));
            return cb_setFscod_I;
        }

        /// <summary>
        /// Java entry point for setFscod; fscod is passed to the managed setter as is.
        /// </summary>
        static void n_SetFscod_I(IntPtr jnienv, IntPtr native__this, int fscod)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Fscod = fscod;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getFscod' and count(parameter)=0]"
        public unsafe virtual int Fscod
        {
            [global::Android.Runtime.Register("getFscod", "()I", "GetGetFscodHandler")]
            get
            {
                const string __id = "getFscod.()I";

                try
                {
                    // The Java getter is called by the "getFscod.()I" id.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setFscod", "(I)V", "GetSetFscod_IHandler")]
            set
            {
                const string __id = "setFscod.(I)V";


                try
                {
                    // Stack-allocated single argument for setFscod (I)V.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getLfeon;

        static Delegate GetGetLfeonHandler()
        {
            // The connector for getLfeon is built once and reused.
            if (cb_getLfeon == null)
                cb_getLfeon = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLfeon));
            return cb_getLfeon;
        }

        /// <summary>
        /// Java entry point for getLfeon, resolved through the same peer lookup.
        /// </summary>
        static int n_GetLfeon(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Lfeon;
        }

        static Delegate cb_setLfeon_I;

        static Delegate GetSetLfeon_IHandler()
        {
            if (cb_setLfeon_I == null)
                cb_setLfeon_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLfeon_I));
            return cb_setLfeon_I;
        }

        /// <summary>
        /// Java entry point for setLfeon.
        /// </summary>
        static void n_SetLfeon_I(IntPtr jnienv, IntPtr native__this, int lfeon)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Lfeon = lfeon;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getLfeon' and count(parameter)=0]"
        public unsafe virtual int Lfeon
        {
            [global::Android.Runtime.Register("getLfeon", "()I", "GetGetLfeonHandler")]
            get
            {
                const string __id = "getLfeon.()I";

                try
                {
                    // Reads the Java value as a jint.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setLfeon", "(I)V", "GetSetLfeon_IHandler")]
            set
            {
                const string __id = "setLfeon.(I)V";


                try
                {
                    // The int argument goes into one stack slot for setLfeon.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getReserved;

        static Delegate GetGetReservedHandler()
        {
            // The connector for getReserved is built once and reused.
            if (cb_getReserved == null)
                cb_getReserved = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetReserved));
            return cb_getReserved;
        }

        /// <summary>
        /// Java entry point for getReserved.
        /// </summary>
        static int n_GetReserved(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Reserved;
        }

        static Delegate cb_setReserved_I;

        static Delegate GetSetReserved_IHandler()
        {
            if (cb_setReserved_I == null)
                cb_setReserved_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetReserved_I));
            return cb_setReserved_I;
        }

        /// <summary>
        /// Java entry point for setReserved; the int is forwarded unchanged.
        /// </summary>
        static void n_SetReserved_I(IntPtr jnienv, IntPtr native__this, int reserved)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reserved = reserved;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getReserved' and count(parameter)=0]"
        public unsafe virtual int Reserved
        {
            [global::Android.Runtime.Register("getReserved", "()I", "GetGetReservedHandler")]
            get
            {
                const string __id = "getReserved.()I";

                try
                {
                    // The Java getter is invoked by its id string.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [global::Android.Runtime.Register("setReserved", "(I)V", "GetSetReserved_IHandler")]
            set
            {
                const string __id = "setReserved.(I)V";


                try
                {
                    // Single-slot argument array for setReserved (I)V.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            // The PPL_V shape matches a method that takes one object reference and returns void.
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Both the Java object and the ByteBuffer reference are resolved to managed peers without
        /// taking ownership, because the JNI caller still owns both local references.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This GetObject overload takes no jnienv argument; like the call above it, it borrows
            // the reference and does not own it.
            var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual method, so a managed override parses the buffer when Java asks
            // this box to read its details.
            __this._parseDetails(content);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [global::Android.Runtime.Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void _parseDetails(global::Java.Nio.ByteBuffer content)
        {
            // The id carries the full JNI parameter type, ByteBuffer written as
            // Ljava/nio/ByteBuffer;.
            const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null managed buffer is sent as a zero handle, which is a Java null; any other
                // buffer is sent as its raw JNI handle.
                __args[0] = new JniArgumentValue((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object)content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the managed buffer wrapper reachable until the call returns, so the
                // wrapper cannot be collected and its Java reference released while Java is still
                // using the raw handle from __args.
                global::System.GC.KeepAlive(content);
            }
        }

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            // The connector for getContent(ByteBuffer) is created on first use and reused after
            // that.
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// The Java call is routed to the managed GetContent with the buffer wrapped as a peer, so
        /// an override writes the box body.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AC3SpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AC3SpecificBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [global::Android.Runtime.Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void GetContent(global::Java.Nio.ByteBuffer byteBuffer)
        {
            // The id names the Java method getContent with one ByteBuffer parameter and a void
            // return.
            const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null is passed as a zero handle, as in _parseDetails; what the Java method does
                // with it is decided on the Java side.
                __args[0] = new JniArgumentValue((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Holds the buffer wrapper alive until the JNI call has returned, for the same
                // reason as in _parseDetails.
                global::System.GC.KeepAlive(byteBuffer);
            }
        }

        /// <summary>
        /// The one member table for this class, built from the Java class name and the managed
        /// type. Every invoke in the class looks up its method id here by its "name.signature"
        /// string, and class_ref, ThresholdClass and ThresholdType all read from this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/boxes/AC3SpecificBox", typeof(AC3SpecificBox));
    }
}
