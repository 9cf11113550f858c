/*
 * Works out the MIME type and an original file name for a downloaded file from its Content-Type
 * value. A value of the form type/subtype;name="file" supplies both through the regex. Any other
 * value is kept whole as the MIME type, and a file extension guessed from the subtype is appended
 * to the temporary file's name.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace GarvaRel.Shared.Network
{
    public class FileInfo
    {
        /// <summary>
        /// Group 1 captures the type/subtype and group 2 the quoted name. The pattern expects
        /// ";name=" with no space after the semicolon, so "; name=" falls through to the extension
        /// guess.
        /// </summary>
        private static readonly string contentTypePattern = @"(.*\/.*);name=""(.*)""";
        private static readonly Regex contentTypeRegex = new Regex(contentTypePattern, RegexOptions.IgnoreCase);

        public string DownloadedFileName { get; set; }

        public string MimeType { get; set; }

        public string OriginalFileName { get; set; }

        public FileInfo(string tempFileName, string contentType)
        {
            Match match = contentTypeRegex.Match(contentType);
            DownloadedFileName = tempFileName;
            if (match.Success)
            {
                MimeType = match.Groups[1].Value;
                OriginalFileName = match.Groups[2].Value;
            }
            else
            {
                // For example, "application/msword" gives "msword" and then "doc". A subtype that
                // matches no rule is used as-is, so "image/png" gives "png". With no slash,
                // IndexOf returns -1 and the whole value is used.
                string ext = contentType.Substring(contentType.IndexOf("/") + 1);
                if (ext.Contains("msword"))
                    ext = "doc";
                else if (ext.Contains("wordprocessingml"))
                    ext = "docx";
                else if (ext.Contains("excel"))
                    ext = "xls";
                else if (ext.Contains("spreadsheetml"))
                    ext = "xlsx";
                else if (ext.Contains("plain"))
                    ext = "txt";
                else if (ext.Contains("quicktime"))
                    ext = "mov";
                else if (ext.Contains("wmv"))
                    ext = "wmv";
                else if (ext.Contains("wma"))
                    ext = "wma";
                else if (contentType.ToLower().Contains("audio/mpeg"))
                    ext = "mp3";

                // Path.GetFileName drops any directory part, so a temporary name "/tmp/abc" with
                // extension "png" gives "abc.png".
                OriginalFileName = Path.GetFileName(tempFileName + "." + ext);
                MimeType = contentType;
            }
        }

    }
}
