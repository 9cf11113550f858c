using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcDeclarePrecedence
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclarePrecedence", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclarePrecedenceInvoker")]
    public interface IAjcDeclarePrecedence : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclarePrecedenceInvoker, Mp4ParserBinding")]
        string Value();

    }
}
