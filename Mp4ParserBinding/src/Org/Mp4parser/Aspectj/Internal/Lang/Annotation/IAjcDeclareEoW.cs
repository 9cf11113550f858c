/*
 * Binds a Java annotation type so its values can be read from C#: a message string, a pointcut
 * string and a boolean flag. Java annotation members are parameterless methods, so most stay
 * methods here. The exception is isError, whose "is" prefix the binding turned into a read-only
 * property.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareEoW
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareEoW", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareEoWInvoker")]
    public interface IAjcDeclareEoW : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// isError
        /// </java-name>
        bool IsError
        {
            // "()Z" means no arguments and a Java boolean result; the getter attribute keeps the
            // property tied to the Java isError member.
            [global::Android.Runtime.Register("isError", "()Z", "GetIsErrorHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareEoWInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// message
        /// </java-name>
        [global::Android.Runtime.Register("message", "()Ljava/lang/String;", "GetMessageHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareEoWInvoker, Mp4ParserBinding")]
        string Message();

        /// <java-name>
        /// pointcut
        /// </java-name>
        [global::Android.Runtime.Register("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareEoWInvoker, Mp4ParserBinding")]
        string Pointcut();

    }
}
