/*
 * Binds a Java interface describing a signature: its declaring type as a Class and as a name, an
 * integer of modifiers, a name, and three string renderings. Each Java getter becomes a read-only
 * property, and each registration names a handler on ISignatureInvoker in Mp4ParserBinding.
 * ToString is redeclared with its own attribute so calls made through the interface go to the Java
 * toString.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/Signature
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/Signature", "", "Org.Mp4parser.Aspectj.Lang.ISignatureInvoker")]
    public interface ISignature : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <java-name>
        /// getDeclaringType
        /// </java-name>
        global::Java.Lang.Class DeclaringType
        {
            // The descriptor returns java/lang/Class, so the value is a Java.Lang.Class wrapper,
            // not a System.Type.
            [global::Android.Runtime.Register("getDeclaringType", "()Ljava/lang/Class;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getDeclaringTypeName
        /// </java-name>
        string DeclaringTypeName
        {
            // This gives the declaring type as a plain string, so callers can read it without
            // handling a Class object.
            [global::Android.Runtime.Register("getDeclaringTypeName", "()Ljava/lang/String;", "GetGetDeclaringTypeNameHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getModifiers
        /// </java-name>
        int Modifiers
        {
            // The "I" return code maps the Java int directly to C# int; the binding applies no
            // flags enum.
            [global::Android.Runtime.Register("getModifiers", "()I", "GetGetModifiersHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getName
        /// </java-name>
        string Name
        {
            // The descriptor "()Ljava/lang/String;" takes no arguments and yields a Java string,
            // marshaled to C# string.
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// toLongString
        /// </java-name>
        [global::Android.Runtime.Register("toLongString", "()Ljava/lang/String;", "GetToLongStringHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
        string ToLongString();

        /// <java-name>
        /// toShortString
        /// </java-name>
        [global::Android.Runtime.Register("toShortString", "()Ljava/lang/String;", "GetToShortStringHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
        string ToShortString();

        /// <java-name>
        /// toString
        /// </java-name>
        [global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Mp4parser.Aspectj.Lang.ISignatureInvoker, Mp4ParserBinding")]
        string ToString();

    }
}
