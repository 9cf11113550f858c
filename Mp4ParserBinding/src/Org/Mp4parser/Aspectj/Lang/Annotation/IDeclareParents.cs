using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/DeclareParents
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/DeclareParents", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareParentsInvoker")]
    public interface IDeclareParents : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// defaultImpl
        /// </java-name>
        [global::Android.Runtime.Register("defaultImpl", "()Ljava/lang/Class;", "GetDefaultImplHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareParentsInvoker, Mp4ParserBinding")]
        global::Java.Lang.Class DefaultImpl();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareParentsInvoker, Mp4ParserBinding")]
        string Value();

    }
}
