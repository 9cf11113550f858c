using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareSoft
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareSoft", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareSoftInvoker")]
    public interface IAjcDeclareSoft : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// exceptionType
        /// </java-name>
        [global::Android.Runtime.Register("exceptionType", "()Ljava/lang/String;", "GetExceptionTypeHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareSoftInvoker, Mp4ParserBinding")]
        string ExceptionType();

        /// <java-name>
        /// pointcut
        /// </java-name>
        [global::Android.Runtime.Register("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareSoftInvoker, Mp4ParserBinding")]
        string Pointcut();

    }
}
