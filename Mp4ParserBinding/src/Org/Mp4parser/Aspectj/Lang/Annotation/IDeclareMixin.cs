using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/DeclareMixin
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/DeclareMixin", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixinInvoker")]
    public interface IDeclareMixin : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// interfaces
        /// </java-name>
        [global::Android.Runtime.Register("interfaces", "()[Ljava/lang/Class;", "GetInterfacesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixinInvoker, Mp4ParserBinding")]
        global::Java.Lang.Class[] Interfaces();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixinInvoker, Mp4ParserBinding")]
        string Value();

    }
}
