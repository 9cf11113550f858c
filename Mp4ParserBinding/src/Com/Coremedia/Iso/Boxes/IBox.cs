/*
 * Declares managed views of three Java interfaces (a box, a container of boxes, and a box with
 * version and flags), each tied by Register to the Java type and to an Invoker class that forwards
 * calls to Java objects. On each member, Register gives the Java method name and its JNI
 * signature, plus a handler name the runtime uses when managed code implements the interface. The
 * types refer to one another: a box has a Parent container, a container lists its Boxes, and
 * IFullBox extends IBox. Parsing takes an IBoxParser, and the container can hand back raw bytes
 * through GetByteBuffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using System.IO;
using File = Java.IO.File;

namespace Com.Coremedia.Iso.Boxes {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/Box", "", "Com.Coremedia.Iso.Boxes.IBoxInvoker")]
	public interface IBox : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// "()J" is a Java long with no arguments, surfaced as a C# long.
		/// </summary>
		long Offset {

			[global::Android.Runtime.Register ("getOffset", "()J", "GetGetOffsetHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")] get;
		}

		/// <summary>
		/// Despite the get prefix, the signature ends in V: the method takes a writable channel and
		/// returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")]
		void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0);

		/// <summary>
		/// Getter and setter map to separate Java methods, so the parent can be read and
		/// reassigned.
		/// </summary>
		global::Com.Coremedia.Iso.Boxes.IContainer Parent {

			[global::Android.Runtime.Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "GetGetParentHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")] get;

			[global::Android.Runtime.Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")] set;
		}

		/// <summary>
		/// The parameters p0 to p3 follow the JNI signature order: data source, byte buffer, long
		/// (J), box parser; the call returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")]
		void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3);

		long Size {

			[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")] get;
		}

		/// <summary>
		/// The Java String return is marshalled to a C# string.
		/// </summary>
		string Type {

			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Mp4ParserBinding")] get;
		}
	}

	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/Container", "", "Com.Coremedia.Iso.Boxes.IContainerInvoker")]
	public interface IContainer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// A java.util.List is surfaced as IList&lt;IBox&gt; for reading, and the setter passes a
		/// list back to Java.
		/// </summary>
		System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {

			[global::Android.Runtime.Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")] get;

			[global::Android.Runtime.Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")] set;
		}

		/// <summary>
		/// The Java type parameter T is erased here, so the result is a non-generic IList whose
		/// elements the caller must cast.
		/// </summary>
		[global::Android.Runtime.Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0);

		/// <summary>
		/// Same lookup with an extra boolean (JNI Z) as the second argument.
		/// </summary>
		[global::Android.Runtime.Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1);

		/// <summary>
		/// Takes two Java longs (JJ) and returns a java.nio.ByteBuffer.
		/// </summary>
		[global::Android.Runtime.Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "GetGetByteBuffer_JJHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")]
		global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1);

		[global::Android.Runtime.Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, Mp4ParserBinding")]
		void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0);
	}

	/// <summary>
	/// Adds Flags and Version, both Java ints (I) with getters and setters, on top of every IBox
	/// member.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/FullBox", "", "Com.Coremedia.Iso.Boxes.IFullBoxInvoker")]
	public interface IFullBox : global::Com.Coremedia.Iso.Boxes.IBox, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		int Flags {

			[global::Android.Runtime.Register ("getFlags", "()I", "GetGetFlagsHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Mp4ParserBinding")] get;

			[global::Android.Runtime.Register ("setFlags", "(I)V", "GetSetFlags_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Mp4ParserBinding")] set;
		}

		int Version {

			[global::Android.Runtime.Register ("getVersion", "()I", "GetGetVersionHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Mp4ParserBinding")] get;

			[global::Android.Runtime.Register ("setVersion", "(I)V", "GetSetVersion_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Mp4ParserBinding")] set;
		}
	}

}
