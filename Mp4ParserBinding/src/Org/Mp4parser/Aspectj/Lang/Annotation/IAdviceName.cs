using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/AdviceName
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/AdviceName", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAdviceNameInvoker")]
    public interface IAdviceName : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAdviceNameInvoker, Mp4ParserBinding")]
        string Value();

    }
}
