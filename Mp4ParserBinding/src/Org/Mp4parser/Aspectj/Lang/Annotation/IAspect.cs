using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/Aspect
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/Aspect", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAspectInvoker")]
    public interface IAspect : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAspectInvoker, Mp4ParserBinding")]
        string Value();

    }
}
