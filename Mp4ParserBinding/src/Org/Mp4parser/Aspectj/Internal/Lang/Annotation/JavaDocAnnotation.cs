/*
 * Mirrors three Java annotation types as .NET attributes, each holding only string properties that
 * stand for that annotation's elements, with no logic of their own.
 */
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    [AnnotationAttribute ("org.mp4parser.aspectj.internal.lang.annotation.ajcDeclareAnnotation")]
    public class AjcDeclareAnnotationAttribute : global::System.Attribute
    {
        /// <summary>
        /// The string passed to Register, not the C# property name, gives the Java element this
        /// property maps to.
        /// </summary>
        [Register ("annotation")]
        public string Annotation { get;set; }

        [Register ("kind")]
        public string Kind { get;set; }

        [Register ("pattern")]
        public string Pattern { get;set; }
    }

    /// <summary>
    /// Binds to the Java annotation named in the string above; the message and pointcut are both
    /// kept as plain text.
    /// </summary>
    [AnnotationAttribute ("org.mp4parser.aspectj.internal.lang.annotation.ajcDeclareEoW")]
    public class AjcDeclareEoWAttribute : global::System.Attribute
    {
        [Register ("message")]
        public string Message { get;set; }

        [Register ("pointcut")]
        public string Pointcut { get;set; }
    }

    [AnnotationAttribute ("org.mp4parser.aspectj.internal.lang.annotation.ajcDeclareParents")]
    public class AjcDeclareParentsAttribute : global::System.Attribute
    {
        /// <summary>
        /// Parent types are held in one string, not as a list or array of types.
        /// </summary>
        [Register ("parentTypes")]
        public string ParentTypes { get;set; }

        [Register ("targetTypePattern")]
        public string TargetTypePattern { get;set; }
    }
}
