/*
 * Holds the fields of one media item and maps an attachment file name to an icon name.
 * GetThumbnailImage takes the file extension, removes the dot, upper-cases it and parses it by
 * name into the nested AttachmentType enum. A recognised type returns a fixed icon key. A failed
 * parse is logged and returns an empty string.
 */
using System;
using System.IO;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;

namespace Shared.Model.GeoJson
{
    public class AHMediaItem
    {
        public string MediaPath { get; set; }
        public MediaType Type { get; set; }
        public string MediaId { get; set; }
        public string ThumbnailId { get; set; }
        public string Text { get; set; }
        public bool MediaFromAlertAttachment { get; set; }
        public string AlertRemoteId { get; set; }
        public bool MediaFromCollabAttachment { get; set; }
        public int OrganizationId { get; set; }
    }

    public static class GeoJsonHelper
    {
        public static string GetThumbnailImage(string imageName)
        {
            AttachmentType type;
            // Example: "report.Docx" gives ".Docx", then "DOCX", which parses to
            // AttachmentType.DOCX and returns "docx_icon". A name with no extension gives an empty
            // string, which fails the parse and takes the logged branch.
            if (!Enum.TryParse(Path.GetExtension(imageName).Replace(".", "").ToUpper(), out type))
            {
                Logger.Error(new LoggerParams().WithMessage("Unknown Attachment type").WithParam("Type", imageName));
                return "";
            }
            switch (type)
            {
                case AttachmentType.DOC: 
                    return "doc_icon";
                case AttachmentType.DOCX: 
                    return "docx_icon";
                case AttachmentType.PDF:
                    return "pdf_icon";
                case AttachmentType.TXT:
                    return "txt_icon";
                case AttachmentType.XLS:
                    return "xls_icon";
                case AttachmentType.XLSX:
                    return "xlsx_icon";
                case AttachmentType.XML:
                    return "xml_icon";
                case AttachmentType.HTML:
                    return "html_icon";
                case AttachmentType.KML:
                    return "kml_icon";
            }
            // Reached when the parse succeeds with a value no case handles. It gives the same
            // empty result as a failed parse.
            return "";
        }
        /// <summary>
        /// Member names must equal upper-cased file extensions, because GetThumbnailImage parses
        /// the extension text by member name.
        /// </summary>
        public enum AttachmentType
        {
            DOC,
            DOCX,
            PDF,
            TXT,
            XLS,
            XLSX,
            XML,
            HTML,
            KML,
        }
    }
}
