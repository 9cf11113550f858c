/*
 * Binds the Java nested interface JoinPoint$StaticPart. It exposes an integer id, the kind, the
 * signature, the source location and three string renderings. It repeats several members of
 * IJoinPoint but has no target, this or argument accessors. Getters become read-only properties;
 * ToString is redeclared with a Register attribute so calls through the interface go to the Java
 * toString.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Mp4parser.Aspectj.Lang.Reflect;

namespace Org.Mp4parser.Aspectj.Lang
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/JoinPoint$StaticPart
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/JoinPoint$StaticPart", "", "Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker")]
    public interface IJoinPointStaticPart : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <java-name>
        /// getId
        /// </java-name>
        int Id
        {
            // "I" is the JNI code for a Java int, a 32-bit signed value matching C# int.
            [global::Android.Runtime.Register("getId", "()I", "GetGetIdHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getKind
        /// </java-name>
        string Kind
        {
            // The connector names IJoinPointStaticPartInvoker, not IJoinPointInvoker, even though
            // the Java method name and signature match IJoinPoint's Kind getter.
            [global::Android.Runtime.Register("getKind", "()Ljava/lang/String;", "GetGetKindHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSignature
        /// </java-name>
        global::Org.Mp4parser.Aspectj.Lang.ISignature Signature
        {
            // This returns the same bound ISignature interface that IJoinPoint exposes, so
            // signature handling code can accept either source.
            [global::Android.Runtime.Register("getSignature", "()Lorg/mp4parser/aspectj/lang/Signature;", "GetGetSignatureHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSourceLocation
        /// </java-name>
        global::Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocation SourceLocation
        {
            // The descriptor points into the reflect package, bound here as ISourceLocation from
            // Org.Mp4parser.Aspectj.Lang.Reflect.
            [global::Android.Runtime.Register("getSourceLocation", "()Lorg/mp4parser/aspectj/lang/reflect/SourceLocation;", "GetGetSourceLocationHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// toLongString
        /// </java-name>
        [global::Android.Runtime.Register("toLongString", "()Ljava/lang/String;", "GetToLongStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
        string ToLongString();

        /// <java-name>
        /// toShortString
        /// </java-name>
        [global::Android.Runtime.Register("toShortString", "()Ljava/lang/String;", "GetToShortStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
        string ToShortString();

        /// <java-name>
        /// toString
        /// </java-name>
        [global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPartInvoker, Mp4ParserBinding")]
        string ToString();

    }
}
