/*
 * Converts MIME types, optionally with a file name, into MediaType values, and defines the base
 * persisted record for a media attachment. The single-argument mapping tests substrings in a fixed
 * order, and the first match wins. The two-argument overload first sends a ".kml" file labelled
 * plain text or octet-stream to Kml, then falls back to that mapping. MediaInfo stores the type as
 * an integer column and exposes the enum through an unmapped property.
 */
using System.IO;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Model
{
	public static class MediaTypeExtensions
	{
		public static MediaType ToMediaType(this string mimeType)
		{
			// Order matters. "application/xhtml+xml" is not an exact XML match but contains
			// "html", so it maps to Html. "application/octet-stream" maps to Kml even without a
			// file name. A wordprocessingml type hits "word" and maps to Document.
			mimeType = mimeType.ToLowerInvariant();
			if (mimeType.Equals("text/xml") || mimeType.Equals("application/xml"))
				return MediaType.Xml;
			if (mimeType.Contains("html"))
				return MediaType.Html;
			if (mimeType.Contains("kml") || mimeType.Contains("octet-stream"))
				return MediaType.Kml;
			if (mimeType.Contains("image"))
				return MediaType.Photo;
			if (mimeType.Contains("video"))
				return MediaType.Video;
			if (mimeType.Contains("text/plain"))
				return MediaType.Text;
			if (mimeType.Contains("pdf"))
				return MediaType.Pdf;
			if (mimeType.Contains("word"))
				return MediaType.Document;
			if (mimeType.Contains("excel") || mimeType.Contains("spreadsheetml"))
				return MediaType.Excel;
			if (mimeType.Contains("audio"))
				return MediaType.Audio;
			
			return MediaType.Other;
		}

		/// <summary>
		/// Octet-stream already maps to Kml in the other overload, so the extension rule only
		/// changes the outcome for text/plain: "text/plain" with "route.KML" gives Kml instead of
		/// Text.
		/// </summary>
		public static MediaType ToMediaType(this string mimeType, string filename)
		{
			mimeType = mimeType.ToLowerInvariant();
 
			string ext = null;
			// A file name without a dot leaves ext null, so the Kml shortcut is skipped.
			if (filename.Contains("."))
				ext = Path.GetExtension(filename).ToLower();

			if (ext != null && ext.Equals(".kml")) {
				if (mimeType.Equals("text/plain") || mimeType.Equals("application/octet-stream"))
					return MediaType.Kml;
			}

			return ToMediaType(mimeType);
		}
	}



	public abstract class MediaInfo: Entity
	{
 		public string ThumbnailPath { get; set; }

		public string MimeType { get; set; }

		public int MediaTypeCode { get; set; }

		/// <summary>
		/// Excluded from the SQLite mapping; MediaTypeCode is the stored column, and both accessors
		/// simply cast to and from it.
		/// </summary>
		[Ignore]
		public MediaType Type
		{ 
			get { return (MediaType)MediaTypeCode; } 
			set { MediaTypeCode = (int)value; } 
		}

		public string Comment { get; set; }

		public string Path { get; set; }

		public string GDPath { get; set; }

		protected MediaInfo()
		{
		}

		protected MediaInfo(MediaType type, string path, string mimeType)
		{
			MimeType = mimeType;
			Type = type;
			Path = path;
		}

		protected MediaInfo(MediaType type, string mimeType)
		{
			Type = type;
			MimeType = mimeType;
		}

		public string FileName
		{
            // Resolved through IFileManager on every read, including every ToString call.
            get { return DiContainer.Default.Resolve<IFileManager>().GetFileName(Path); }
		}

        public override string ToString()
        {
            return string.Format("[MediaInfo: Path={0}, MimeType={1}, Type={2}, Comment={3}, FileName={4}]", Path, MimeType, Type, Comment, FileName);
        }
	}
}
