/*
 * Binds a Java interface that describes one join point. It exposes the join point's kind,
 * signature, source location, static part, target and this objects, argument array, and string
 * renderings. Java getters become properties, while getArgs and the three string methods stay
 * methods. Signature, SourceLocation and StaticPart return other bound interfaces, so a caller can
 * go from a join point to its static description and from there to a signature. ToString is
 * redeclared with its own Register attribute, so a call made through the interface reaches the
 * Java toString.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Mp4parser.Aspectj.Lang.Reflect;

namespace Org.Mp4parser.Aspectj.Lang
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/JoinPoint
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/JoinPoint", "", "Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker")]
    public interface IJoinPoint : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <java-name>
        /// getKind
        /// </java-name>
        string Kind
        {
            // The descriptor returns a java.lang.String with no arguments, marshaled to a C#
            // string.
            [global::Android.Runtime.Register("getKind", "()Ljava/lang/String;", "GetGetKindHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSignature
        /// </java-name>
        global::Org.Mp4parser.Aspectj.Lang.ISignature Signature
        {
            // The return type is the bound ISignature interface, so the result can be used
            // directly without a cast.
            [global::Android.Runtime.Register("getSignature", "()Lorg/mp4parser/aspectj/lang/Signature;", "GetGetSignatureHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSourceLocation
        /// </java-name>
        global::Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocation SourceLocation
        {
            // The descriptor's reflect/SourceLocation package maps to the
            // Org.Mp4parser.Aspectj.Lang.Reflect namespace imported at the top.
            [global::Android.Runtime.Register("getSourceLocation", "()Lorg/mp4parser/aspectj/lang/reflect/SourceLocation;", "GetGetSourceLocationHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getStaticPart
        /// </java-name>
        global::Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPart StaticPart
        {
            // "JoinPoint$StaticPart" is the JNI form of a nested Java type, which the binding
            // flattens to the top-level name IJoinPointStaticPart.
            [global::Android.Runtime.Register("getStaticPart", "()Lorg/mp4parser/aspectj/lang/JoinPoint$StaticPart;", "GetGetStaticPartHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getTarget
        /// </java-name>
        global::Java.Lang.Object Target
        {
            // The result is typed only as java/lang/Object, so callers must cast it to a concrete
            // bound type to use its members.
            [global::Android.Runtime.Register("getTarget", "()Ljava/lang/Object;", "GetGetTargetHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getThis
        /// </java-name>
        global::Java.Lang.Object This
        {
            // Like Target, this returns an untyped Java.Lang.Object; "this" is a C# keyword, so
            // the property takes the capitalised name This.
            [global::Android.Runtime.Register("getThis", "()Ljava/lang/Object;", "GetGetThisHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getArgs
        /// </java-name>
        [global::Android.Runtime.Register("getArgs", "()[Ljava/lang/Object;", "GetGetArgsHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
        global::Java.Lang.Object[] GetArgs();

        /// <java-name>
        /// toLongString
        /// </java-name>
        [global::Android.Runtime.Register("toLongString", "()Ljava/lang/String;", "GetToLongStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
        string ToLongString();

        /// <java-name>
        /// toShortString
        /// </java-name>
        [global::Android.Runtime.Register("toShortString", "()Ljava/lang/String;", "GetToShortStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
        string ToShortString();

        /// <java-name>
        /// toString
        /// </java-name>
        [global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Mp4parser.Aspectj.Lang.IJoinPointInvoker, Mp4ParserBinding")]
        string ToString();

    }
}
