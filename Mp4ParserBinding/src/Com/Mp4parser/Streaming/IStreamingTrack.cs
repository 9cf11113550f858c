/*
 * Declares the C# face of a Java streaming-track interface, so managed code can read a track's
 * metadata and pull its samples across the JNI bridge. Each getter carries a Register attribute
 * with three parts: the Java method name, its JNI signature, and a connector that names a handler
 * on IStreamingTrackInvoker in the Mp4ParserBinding assembly. The Android runtime uses these to
 * call Java implementations, and to route Java calls back when a managed class implements the
 * interface. GetTrackExtension takes a Java Class and returns a plain Java.Lang.Object. The Java
 * type parameter T, bounded by TrackExtension as JavaTypeParameters records, is erased, so callers
 * must cast the result themselves.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent;

namespace Com.Mp4parser.Streaming
{
    /// <java-name>
    /// com/mp4parser/streaming/StreamingTrack
    /// </java-name>
    [global::Android.Runtime.Register("com/mp4parser/streaming/StreamingTrack", "", "Com.Mp4parser.Streaming.IStreamingTrackInvoker")]
    public interface IStreamingTrack : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <java-name>
        /// getHandler
        /// </java-name>
        string Handler
        {
            // The descriptor "()Ljava/lang/String;" means no arguments and a java.lang.String
            // result, which the binding marshals to a C# string.
            [global::Android.Runtime.Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getLanguage
        /// </java-name>
        string Language
        {
            // This getter has the same JNI signature as the Handler getter; only the connector's
            // handler name differs, because each Java method needs its own marshaling delegate.
            [global::Android.Runtime.Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSampleDescriptionBox
        /// </java-name>
        global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox
        {
            // The return descriptor names a class, not an interface, so the property is typed as
            // the bound SampleDescriptionBox class.
            [global::Android.Runtime.Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getSamples
        /// </java-name>
        global::Java.Util.Concurrent.IBlockingQueue Samples
        {
            // JNI signatures carry no generic arguments, so the queue comes through as the raw
            // BlockingQueue. It is exposed as the non-generic IBlockingQueue, and items taken from
            // it are Java objects the consumer must cast.
            [global::Android.Runtime.Register("getSamples", "()Ljava/util/concurrent/BlockingQueue;", "GetGetSamplesHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getTimescale
        /// </java-name>
        long Timescale
        {
            // "J" is the JNI code for a Java long, a 64-bit signed value, which maps directly onto
            // C# long.
            [global::Android.Runtime.Register("getTimescale", "()J", "GetGetTimescaleHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// getTrackHeaderBox
        /// </java-name>
        global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox
        {
            // The descriptor returns the TrackHeaderBox class from com/coremedia/iso/boxes,
            // exposed under the same bound type.
            [global::Android.Runtime.Register("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// hasMoreSamples
        /// </java-name>
        bool HasMoreSamples
        {
            // "Z" is the JNI boolean code. The Java "has" prefix is kept in the property name,
            // unlike the "get" prefix dropped from the other getters.
            [global::Android.Runtime.Register("hasMoreSamples", "()Z", "GetHasMoreSamplesHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// addTrackExtension
        /// </java-name>
        [global::Android.Runtime.Register("addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V", "GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
        void AddTrackExtension(global::Com.Mp4parser.Streaming.ITrackExtension p0);

        /// <java-name>
        /// getTrackExtension
        /// </java-name>
        [global::Android.Runtime.Register("getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;", "GetGetTrackExtension_Ljava_lang_Class_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.mp4parser.streaming.TrackExtension"})]
        global::Java.Lang.Object GetTrackExtension(global::Java.Lang.Class p0);

        /// <java-name>
        /// removeTrackExtension
        /// </java-name>
        [global::Android.Runtime.Register("removeTrackExtension", "(Ljava/lang/Class;)V", "GetRemoveTrackExtension_Ljava_lang_Class_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, Mp4ParserBinding")]
        void RemoveTrackExtension(global::Java.Lang.Class p0);

    }
}
