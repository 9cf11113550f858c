/*
 * Presents a Java SeqParameterSet to .NET as a peer object. Its properties read and write the Java
 * object's fields over JNI, keyed by field name plus JNI type signature, and nothing is cached on
 * the managed side. Two static Read overloads call the Java read methods to build an instance from
 * a byte array or a stream. Write passes a .NET stream to the Java write method. Nested objects
 * such as ScalingMatrix, VUIParameters and ChromaFormat come back as their own peers over the same
 * Java objects. Write also works in the other direction: a Java caller reaches a managed override
 * through the n_Write callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Googlecode.Mp4parser.H264.Model
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/SeqParameterSet", DoNotGenerateAcw=true)]
	public class SeqParameterSet : global::Com.Googlecode.Mp4parser.H264.Model.BitstreamElement
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='bit_depth_chroma_minus8']"
		[Register ("bit_depth_chroma_minus8")]
		public int BitDepthChromaMinus8 {
			get {
				// The .I suffix is the JNI signature for a Java int, matched by GetInt32Value; if
				// the C# type changes without the suffix, the JNI field lookup no longer matches
				// the field.
				var __ret = _members.InstanceFields.GetInt32Value ("bit_depth_chroma_minus8.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// The value goes straight into the Java field with no range check on this
					// side, so any int, negative included, is passed on.
					_members.InstanceFields.SetValue ("bit_depth_chroma_minus8.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='bit_depth_luma_minus8']"
		[Register ("bit_depth_luma_minus8")]
		public int BitDepthLumaMinus8 {
			get {
				// The stored number is returned as is: nothing is added, so a stored 0 reads back
				// as 0, not 8.
				var __ret = _members.InstanceFields.GetInt32Value ("bit_depth_luma_minus8.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("bit_depth_luma_minus8.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='chroma_format_idc']"
		[Register ("chroma_format_idc")]
		public global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat ChromaFormatIdc {
			get {
				// An object field (L...; signature). The local reference from GetObjectValue is
				// wrapped as a ChromaFormat peer, and TransferLocalRef gives that lookup charge of
				// the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (_members.InstanceFields.GetObjectValue ("chroma_format_idc.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				// ToLocalJniHandle yields a local reference to the peer's Java object. It is
				// deleted in finally, since the Java field keeps the object reachable once set.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("chroma_format_idc.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_0_flag']"
		[Register ("constraint_set_0_flag")]
		public bool ConstraintSet0Flag {
			get {
				// The .Z suffix is the JNI signature for boolean. Each constraint flag is its own
				// Java field, read fresh on every get.
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_0_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// Writes only this one flag; the other constraint flags are untouched.
					_members.InstanceFields.SetValue ("constraint_set_0_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_1_flag']"
		[Register ("constraint_set_1_flag")]
		public bool ConstraintSet1Flag {
			get {
				// Independent boolean field, same access pattern as ConstraintSet0Flag.
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_1_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("constraint_set_1_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_2_flag']"
		[Register ("constraint_set_2_flag")]
		public bool ConstraintSet2Flag {
			get {
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_2_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("constraint_set_2_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_3_flag']"
		[Register ("constraint_set_3_flag")]
		public bool ConstraintSet3Flag {
			get {
				// Each constraint flag is a separate boolean field. No bits are packed or unpacked
				// in this class.
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_3_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("constraint_set_3_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_4_flag']"
		[Register ("constraint_set_4_flag")]
		public bool ConstraintSet4Flag {
			get {
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_4_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("constraint_set_4_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_5_flag']"
		[Register ("constraint_set_5_flag")]
		public bool ConstraintSet5Flag {
			get {
				// Last of the six constraint flags, 0 through 5, all mapped one to one onto Java
				// boolean fields.
				var __ret = _members.InstanceFields.GetBooleanValue ("constraint_set_5_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("constraint_set_5_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='delta_pic_order_always_zero_flag']"
		[Register ("delta_pic_order_always_zero_flag")]
		public bool DeltaPicOrderAlwaysZeroFlag {
			get {
				// Stored separately from PicOrderCntType. Nothing in this class keeps the two
				// consistent, so setting one leaves the other as it was.
				var __ret = _members.InstanceFields.GetBooleanValue ("delta_pic_order_always_zero_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("delta_pic_order_always_zero_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='direct_8x8_inference_flag']"
		[Register ("direct_8x8_inference_flag")]
		public bool Direct8x8InferenceFlag {
			get {
				// Each get is a JNI call on the live Java object, so the value reflects any change
				// made from Java since the last read.
				var __ret = _members.InstanceFields.GetBooleanValue ("direct_8x8_inference_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("direct_8x8_inference_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='entropy_coding_mode_flag']"
		[Register ("entropy_coding_mode_flag")]
		public bool EntropyCodingModeFlag {
			get {
				// Boolean field read directly from the Java object; no managed copy exists to go
				// stale.
				var __ret = _members.InstanceFields.GetBooleanValue ("entropy_coding_mode_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("entropy_coding_mode_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='field_pic_flag']"
		[Register ("field_pic_flag")]
		public bool FieldPicFlag {
			get {
				// Every get is a separate JNI crossing. Code that reads many flags in a loop pays
				// one call per property, so read into a local when a value is needed repeatedly.
				var __ret = _members.InstanceFields.GetBooleanValue ("field_pic_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("field_pic_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_bottom_offset']"
		[Register ("frame_crop_bottom_offset")]
		public int FrameCropBottomOffset {
			get {
				// The four crop offsets and FrameCroppingFlag are separate fields with no link
				// enforced here. Setting an offset does not set the flag, and clearing the flag
				// leaves the offsets in place.
				var __ret = _members.InstanceFields.GetInt32Value ("frame_crop_bottom_offset.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// The int is written unchanged; no scaling by chroma format or field mode
					// happens in this setter.
					_members.InstanceFields.SetValue ("frame_crop_bottom_offset.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_left_offset']"
		[Register ("frame_crop_left_offset")]
		public int FrameCropLeftOffset {
			get {
				// Left offset, read raw from the Java int field like the other three crop offsets.
				var __ret = _members.InstanceFields.GetInt32Value ("frame_crop_left_offset.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("frame_crop_left_offset.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_right_offset']"
		[Register ("frame_crop_right_offset")]
		public int FrameCropRightOffset {
			get {
				// Right offset, an independent int field; no check ties it to the left offset or
				// the picture width.
				var __ret = _members.InstanceFields.GetInt32Value ("frame_crop_right_offset.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("frame_crop_right_offset.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_top_offset']"
		[Register ("frame_crop_top_offset")]
		public int FrameCropTopOffset {
			get {
				// Top offset, returned exactly as stored.
				var __ret = _members.InstanceFields.GetInt32Value ("frame_crop_top_offset.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("frame_crop_top_offset.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_cropping_flag']"
		[Register ("frame_cropping_flag")]
		public bool FrameCroppingFlag {
			get {
				// Only the flag is read here; the offsets must be read separately if needed.
				var __ret = _members.InstanceFields.GetBooleanValue ("frame_cropping_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// Changing the flag does not reset or validate the crop offsets.
					_members.InstanceFields.SetValue ("frame_cropping_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_mbs_only_flag']"
		[Register ("frame_mbs_only_flag")]
		public bool FrameMbsOnlyFlag {
			get {
				// Stored separately from MbAdaptiveFrameFieldFlag and FieldPicFlag; this class
				// does not relate them.
				var __ret = _members.InstanceFields.GetBooleanValue ("frame_mbs_only_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("frame_mbs_only_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='gaps_in_frame_num_value_allowed_flag']"
		[Register ("gaps_in_frame_num_value_allowed_flag")]
		public bool GapsInFrameNumValueAllowedFlag {
			get {
				// A Java boolean field read through GetBooleanValue.
				var __ret = _members.InstanceFields.GetBooleanValue ("gaps_in_frame_num_value_allowed_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// The Java object holds the new value as soon as the setter returns; there is
					// no commit step.
					_members.InstanceFields.SetValue ("gaps_in_frame_num_value_allowed_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='level_idc']"
		[Register ("level_idc")]
		public int LevelIdc {
			get {
				// The level number passes through unchanged in both directions.
				var __ret = _members.InstanceFields.GetInt32Value ("level_idc.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("level_idc.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='log2_max_frame_num_minus4']"
		[Register ("log2_max_frame_num_minus4")]
		public int Log2MaxFrameNumMinus4 {
			get {
				// Returned with no adjustment: a stored 0 reads back as 0, and the 4 in the name
				// is not added here.
				var __ret = _members.InstanceFields.GetInt32Value ("log2_max_frame_num_minus4.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("log2_max_frame_num_minus4.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='log2_max_pic_order_cnt_lsb_minus4']"
		[Register ("log2_max_pic_order_cnt_lsb_minus4")]
		public int Log2MaxPicOrderCntLsbMinus4 {
			get {
				// Same raw read as Log2MaxFrameNumMinus4; any plus-4 step is left to the caller.
				var __ret = _members.InstanceFields.GetInt32Value ("log2_max_pic_order_cnt_lsb_minus4.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("log2_max_pic_order_cnt_lsb_minus4.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='mb_adaptive_frame_field_flag']"
		[Register ("mb_adaptive_frame_field_flag")]
		public bool MbAdaptiveFrameFieldFlag {
			get {
				// Independent boolean field; FrameMbsOnlyFlag is not consulted when it is read or
				// written.
				var __ret = _members.InstanceFields.GetBooleanValue ("mb_adaptive_frame_field_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("mb_adaptive_frame_field_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='num_ref_frames']"
		[Register ("num_ref_frames")]
		public int NumRefFrames {
			get {
				// Plain int field, returned as stored.
				var __ret = _members.InstanceFields.GetInt32Value ("num_ref_frames.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("num_ref_frames.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='num_ref_frames_in_pic_order_cnt_cycle']"
		[Register ("num_ref_frames_in_pic_order_cnt_cycle")]
		public int NumRefFramesInPicOrderCntCycle {
			get {
				// This count and the OffsetForRefFrame array are separate fields; this class does
				// not check the count against the array's length.
				var __ret = _members.InstanceFields.GetInt32Value ("num_ref_frames_in_pic_order_cnt_cycle.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("num_ref_frames_in_pic_order_cnt_cycle.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offsetForRefFrame']"
		[Register ("offsetForRefFrame")]
		public global::System.Collections.Generic.IList<int> OffsetForRefFrame {
			get {
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("offsetForRefFrame.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				// The list is turned into a Java int array under a local reference, stored in the
				// field, and the reference is deleted in finally even if SetValue throws.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("offsetForRefFrame.[I", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offset_for_non_ref_pic']"
		[Register ("offset_for_non_ref_pic")]
		public int OffsetForNonRefPic {
			get {
				// A signed int, so negative offsets read back with their sign.
				var __ret = _members.InstanceFields.GetInt32Value ("offset_for_non_ref_pic.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("offset_for_non_ref_pic.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offset_for_top_to_bottom_field']"
		[Register ("offset_for_top_to_bottom_field")]
		public int OffsetForTopToBottomField {
			get {
				// Signed int field, read and written without conversion.
				var __ret = _members.InstanceFields.GetInt32Value ("offset_for_top_to_bottom_field.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("offset_for_top_to_bottom_field.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_height_in_map_units_minus1']"
		[Register ("pic_height_in_map_units_minus1")]
		public int PicHeightInMapUnitsMinus1 {
			get {
				// Returned as stored: a stored 67 comes back as 67, and no plus-one step is
				// applied here.
				var __ret = _members.InstanceFields.GetInt32Value ("pic_height_in_map_units_minus1.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("pic_height_in_map_units_minus1.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_order_cnt_type']"
		[Register ("pic_order_cnt_type")]
		public int PicOrderCntType {
			get {
				// The type number is read as an int with no validation of its range.
				var __ret = _members.InstanceFields.GetInt32Value ("pic_order_cnt_type.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("pic_order_cnt_type.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_width_in_mbs_minus1']"
		[Register ("pic_width_in_mbs_minus1")]
		public int PicWidthInMbsMinus1 {
			get {
				// The raw value is returned. For example, a stored 119 returns 119; under the
				// H.264 meaning of the name that is 120 macroblocks, 1920 pixels at 16 each, but
				// none of that arithmetic is done here.
				var __ret = _members.InstanceFields.GetInt32Value ("pic_width_in_mbs_minus1.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("pic_width_in_mbs_minus1.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='profile_idc']"
		[Register ("profile_idc")]
		public int ProfileIdc {
			get {
				// Plain int field holding the profile number, unchanged.
				var __ret = _members.InstanceFields.GetInt32Value ("profile_idc.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("profile_idc.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='qpprime_y_zero_transform_bypass_flag']"
		[Register ("qpprime_y_zero_transform_bypass_flag")]
		public bool QpprimeYZeroTransformBypassFlag {
			get {
				// Boolean field read straight from the Java object.
				var __ret = _members.InstanceFields.GetBooleanValue ("qpprime_y_zero_transform_bypass_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("qpprime_y_zero_transform_bypass_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='reserved_zero_2bits']"
		[Register ("reserved_zero_2bits")]
		public long ReservedZero2bits {
			get {
				// The only long field here: the .J signature means Java long, so GetInt64Value and
				// a 64-bit SetValue are used, and an int accessor would not match the field.
				var __ret = _members.InstanceFields.GetInt64Value ("reserved_zero_2bits.J", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					// Any long is written; nothing limits the value to two bits on this side.
					_members.InstanceFields.SetValue ("reserved_zero_2bits.J", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='residual_color_transform_flag']"
		[Register ("residual_color_transform_flag")]
		public bool ResidualColorTransformFlag {
			get {
				// Boolean field with the usual direct JNI read.
				var __ret = _members.InstanceFields.GetBooleanValue ("residual_color_transform_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("residual_color_transform_flag.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='scalingMatrix']"
		[Register ("scalingMatrix")]
		public global::Com.Googlecode.Mp4parser.H264.Model.ScalingMatrix ScalingMatrix {
			get {
				// Returns a peer over the Java object the field refers to. Setting that peer's
				// ScalingList properties changes the same Java object this set points to.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ScalingMatrix> (_members.InstanceFields.GetObjectValue ("scalingMatrix.Lcom/googlecode/mp4parser/h264/model/ScalingMatrix;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				// The local reference made for the matrix is deleted after SetValue; the field
				// keeps the Java object alive.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("scalingMatrix.Lcom/googlecode/mp4parser/h264/model/ScalingMatrix;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='seq_parameter_set_id']"
		[Register ("seq_parameter_set_id")]
		public int SeqParameterSetId {
			get {
				// The id is read as a plain int with no range check.
				var __ret = _members.InstanceFields.GetInt32Value ("seq_parameter_set_id.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("seq_parameter_set_id.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='vuiParams']"
		[Register ("vuiParams")]
		public global::Com.Googlecode.Mp4parser.H264.Model.VUIParameters VuiParams {
			get {
				// Like ScalingMatrix, returns a peer for the referenced Java VUIParameters object,
				// so edits through it act on that object.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.VUIParameters> (_members.InstanceFields.GetObjectValue ("vuiParams.Lcom/googlecode/mp4parser/h264/model/VUIParameters;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				// Replaces the whole referenced object; the old VUIParameters object is no longer
				// referenced by this field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("vuiParams.Lcom/googlecode/mp4parser/h264/model/VUIParameters;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='weighted_bipred_idc']"
		[Register ("weighted_bipred_idc")]
		public int WeightedBipredIdc {
			get {
				// Int field, passed through unchanged.
				var __ret = _members.InstanceFields.GetInt32Value ("weighted_bipred_idc.I", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("weighted_bipred_idc.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='weighted_pred_flag']"
		[Register ("weighted_pred_flag")]
		public bool WeightedPredFlag {
			get {
				// Boolean field, read fresh from the Java object on each get.
				var __ret = _members.InstanceFields.GetBooleanValue ("weighted_pred_flag.Z", this);
				return __ret;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				try {
					_members.InstanceFields.SetValue ("weighted_pred_flag.Z", this, value);
				} finally {
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// Class handle from _members, shared by all instances of this binding.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// Exposes the static _members table as this instance's peer members.
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The Java class handle this binding maps, taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with that Java class in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, such as one returned by Read, instead of creating a new
		/// one. The transfer value says how the given reference is to be handled.
		/// </summary>
		protected SeqParameterSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Name and type pairing behind every field key, method call and class handle in this
		/// class. Because it is static, the lookup data is shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/SeqParameterSet", typeof (SeqParameterSet));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/constructor[@name='SeqParameterSet' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SeqParameterSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle already attached means the Java object exists, so the body creates no
			// other.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocation uses the runtime type, so a managed subclass is created as its own
				// type rather than as this one.
				JniObjectReference peerReference  = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before FinishCreateInstance, so the peer is bound when
				// the Java no-argument constructor runs.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/method[@name='read' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("read", "([B)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet Read (byte[] b)
		{
			// NewArray builds a Java byte array from b. The finally block copies its contents back
			// into b, so any change the Java read made to the array appears in the caller's array.
			IntPtr native_b = global::Android.Runtime.JNIEnv.NewArray (b);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_b);
				// Calls the static Java read with the array as its one argument; the returned
				// local reference is wrapped as a SeqParameterSet peer with TransferLocalRef.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("read.([B)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the delete run only when b is non-null, and they run even if
				// the Java call throws.
				if (b != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_b, b);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_b);
				}
				// Keeps b reachable until the copy-back has finished.
				GC.KeepAlive (b);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("read", "(Ljava/io/InputStream;)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet Read (global::System.IO.Stream @is)
		{
			// InputStreamAdapter presents the .NET stream to Java as a java.io.InputStream, so the
			// Java read pulls its bytes from it.
			IntPtr native__is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__is);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("read.(Ljava/io/InputStream;)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the adapter's local reference once the call returns or throws.
				// KeepAlive holds the stream until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__is);
				GC.KeepAlive (@is);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed write callback. It is built on first request and
		/// then reused by all instances.
		/// </summary>
		static Delegate cb_write_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in Write's Register attribute; returns the callback that lets
		/// Java reach a managed override of Write.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Handler ()
		{
			// Creates the delegate only once; later calls return the cached one.
			if (cb_write_Ljava_io_OutputStream_ == null)
				cb_write_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_io_OutputStream_);
			return cb_write_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Runs when Java calls write on an object that has a managed peer.
		/// </summary>
		static void n_Write_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			// Finds the existing peer for the Java object. DoNotTransfer leaves the incoming
			// reference with the calling JNI frame.
			global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java OutputStream as a .NET Stream, again without taking over its
			// reference.
			global::System.IO.Stream @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass's Write override is the code that runs.
			__this.Write (@out);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler")]
		public override unsafe void Write (global::System.IO.Stream @out)
		{
			// OutputStreamAdapter presents the .NET stream to Java as a java.io.OutputStream, so
			// the Java write can push its bytes into it.
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__out);
				// Calls the Java write method on this object's peer with the adapter as its one
				// argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// The adapter reference is released even if the Java write throws; KeepAlive keeps
				// the stream reachable until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__out);
				GC.KeepAlive (@out);
			}
		}
	}

}
