/*
 * Declares .NET attribute classes that mirror a set of Java annotations, one class for each
 * annotation, so that C# code can carry the same metadata. Each class names its Java annotation
 * type as a fully qualified string in its Annotation attribute. Each property names the matching
 * annotation element in its Register attribute. No class holds logic, and no property has an
 * initializer, so an element left unset stays null and nothing here checks the strings.
 */
using System;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Lang.Annotation {
    [Annotation("org.mp4parser.aspectj.lang.annotation.AdviceName")]
    public class AdviceNameAttribute : Attribute {
        /// <summary>
        /// The link to the Java element is the string in Register, not the C# property name, so the
        /// two can differ in spelling and case.
        /// </summary>
        [Register("value")]
        public string Value {
            get; set;
        }
    }
    
    [Annotation("org.mp4parser.aspectj.lang.annotation.After")]
    public class AfterAttribute : Attribute {
        [Register("argNames")]
        public string ArgNames {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    /// <summary>
    /// Compared with After, this adds Pointcut and Returning as separate string elements beside
    /// Value; nothing here reconciles Value and Pointcut if both are set.
    /// </summary>
    [Annotation("org.mp4parser.aspectj.lang.annotation.AfterReturning")]
    public class AfterReturningAttribute : Attribute {
        [Register("argNames")]
        public string ArgNames {
            get; set;
        }
        [Register("pointcut")]
        public string Pointcut {
            get; set;
        }
        [Register("returning")]
        public string Returning {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    /// <summary>
    /// Same shape as AfterReturning, with Throwing in place of Returning.
    /// </summary>
    [Annotation("org.mp4parser.aspectj.lang.annotation.AfterThrowing")]
    public class AfterThrowingAttribute : Attribute {
        [Register("argNames")]
        public string ArgNames {
            get; set;
        }
        [Register("pointcut")]
        public string Pointcut {
            get; set;
        }
        [Register("throwing")]
        public string Throwing {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.Around")]
    public class AroundAttribute : Attribute {
        [Register("argNames")]
        public string ArgNames {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.Aspect")]
    public class AspectAttribute : Attribute {
        [Register("value")]
        public string Value {
            get; set;
        }
    }
    
    [Annotation("org.mp4parser.aspectj.lang.annotation.Before")]
    public class BeforeAttribute : Attribute {
        [Register("argNames")]
        public string ArgNames {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclareAnnotation")]
    public class DeclareAnnotationAttribute : Attribute {
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclareError")]
    public class DeclareErrorAttribute : Attribute {
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclareMixin")]
    public class DeclareMixinAttribute : Attribute {
        /// <summary>
        /// This is the only array-valued element here, and it holds Java.Lang.Class references
        /// rather than strings; when it is unset, it is a null array, not an empty one.
        /// </summary>
        [Register("interfaces")]
        public Java.Lang.Class[] Interfaces {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }
    
    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclareParents")]
    public class DeclareParentsAttribute : Attribute {
        /// <summary>
        /// A single Java.Lang.Class, unlike the array in DeclareMixin's Interfaces.
        /// </summary>
        [Register("defaultImpl")]
        public Java.Lang.Class DefaultImpl {
            get; set;
        }
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclarePrecedence")]
    public class DeclarePrecedenceAttribute : Attribute {
        [Register("value")]
        public string Value {
            get; set;
        }
    }

    /// <summary>
    /// Like DeclareError, DeclarePrecedence and DeclareAnnotation, this carries only a single
    /// string Value element.
    /// </summary>
    [Annotation("org.mp4parser.aspectj.lang.annotation.DeclareWarning")]
    public class DeclareWarningAttribute : Attribute {
        [Register("value")]
        public string Value {
            get; set;
        }
    }
}
