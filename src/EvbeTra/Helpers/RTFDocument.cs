/*
 * Converts a note's RTF text into an HTML file plus JPEG image files in a given directory, using
 * the Itenso RTF libraries. SaveAsHtml runs the steps in order: parse the text into a group
 * structure, then interpret it into a document while writing images into the directory. It then
 * converts that to HTML, adds a style block, rewrites link markup and writes the file named after
 * the document. Errors from parsing, interpretation, conversion and writing are rethrown to the
 * caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing.Imaging;
using Itenso.Rtf.Converter.Image;
using System.Drawing;
using Itenso.Rtf.Support;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;
using Itenso.Rtf.Converter.Html;
using System.Text.RegularExpressions;

namespace EvbeTra.Helpers {
    public class RTFDocument {
        /// <summary>
        /// Strips the extension: "notes.rtf" gives "notes", and a name without an extension is
        /// returned whole. Null gives null, in which case the HTML is saved as ".html".
        /// </summary>
        public string FileNameWithoutExtension {
            get {
                if (fileName == null)
                    return null;
                FileInfo fi = new FileInfo(fileName);
                if (fi.Extension.Length == 0)
                    return fi.Name;
                return fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
            }
        }

        public RTFDocument(string rtfText, string fileName) {
            this.rtfText = rtfText;
            this.fileName = fileName;
        }

        /// <summary>
        /// The directory must exist before InterpretRtf, since image files are written there while
        /// interpreting. An existing HTML file of the same name is overwritten.
        /// </summary>
        public void SaveAsHtml(string physicalDirectory) {
            //parse the rtf text
            Itenso.Rtf.IRtfGroup rtfStructure = ParseRtf();

            //create the hmtl folder if necessary
            if (!Directory.Exists(physicalDirectory))
                Directory.CreateDirectory(physicalDirectory);

            // Image file names are built from this template, so they begin with the document name.
            string imageNameTemplate = FileNameWithoutExtension + "{0}{1}";
            RtfVisualImageAdapter imageAdapter = new RtfVisualImageAdapter(imageNameTemplate, ImageFormat.Jpeg);

            //interpret the rtf into an object
            Itenso.Rtf.IRtfDocument rtfDocument = InterpretRtf(rtfStructure, imageAdapter, physicalDirectory);

            //convert the rtf html
            string htmlText = ConvertHtml(rtfDocument, imageAdapter);

            //convert embedded hyperlinks for ind:Pages and external urls
            htmlText = ConvertHyperlinks(htmlText);

            //save the html named after the current rtf file
            SaveHtml(physicalDirectory, FileNameWithoutExtension + ".html", htmlText);
        }

        #region private members
        private Itenso.Rtf.IRtfGroup ParseRtf() {
            Itenso.Rtf.IRtfGroup rtfStructure;

            RtfParserListenerFileLogger rtfParserFileLogger = null;

            try {
                // parser listeners
                RtfParserListenerStructureBuilder structureBuilder = new RtfParserListenerStructureBuilder();
                // Content after the closing brace of the root group is ignored rather than parsed.
                RtfParser rtfParser = new RtfParser(structureBuilder) { IgnoreContentAfterRootGroup = true };
                if (rtfParserFileLogger != null)
                    rtfParser.AddParserListener(rtfParserFileLogger);

                // parse
                rtfParser.Parse(new RtfSource(rtfText));
                rtfStructure = structureBuilder.StructureRoot;
            } catch (Exception ex) {
                if (rtfParserFileLogger != null)
                    rtfParserFileLogger.Dispose();

                throw ex;
            }
            return rtfStructure;
        }

        private Itenso.Rtf.IRtfDocument InterpretRtf(Itenso.Rtf.IRtfGroup rtfStructure, IRtfVisualImageAdapter imageAdapter, string physicalDirectory) {
            Itenso.Rtf.IRtfDocument rtfDocument;

            RtfInterpreterListenerFileLogger rtfInterpreterFileLogger = null;

            try {
                // interpreter listeners
                RtfImageConverter imageConverter = null;
                // Pictures go into the output directory in the adapter's JPEG format, with a white
                // background color.
                imageConverter = new RtfImageConverter(
                    new RtfImageConvertSettings(imageAdapter) { ImagesPath = physicalDirectory, BackgroundColor = Color.White }
                    );

                // interpret
                rtfDocument = RtfInterpreterTool.BuildDoc(rtfStructure, imageConverter);
            } catch (Exception ex) {
                if (rtfInterpreterFileLogger != null)
                    rtfInterpreterFileLogger.Dispose();

                throw ex;
            }
            return rtfDocument;
        }

        private string ConvertHtml(Itenso.Rtf.IRtfDocument rtfDocument, IRtfVisualImageAdapter imageAdapter) {
            string htmlText;
            // convert
            try {
                RtfHtmlConvertSettings convertSettings = new RtfHtmlConvertSettings(imageAdapter);
                convertSettings.ConvertVisualHyperlinks = false;
                RtfHtmlConverter converter = new RtfHtmlConverter(rtfDocument, convertSettings);
                // convert tabs to spaces
                converter.SpecialCharacters.Add(Itenso.Rtf.RtfVisualSpecialCharKind.Tab, "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

                htmlText = converter.Convert();
            } catch (Exception ex) {
                throw ex;
            }

            //replace internal styles reassign to p (paragraph) - save over old value;
            //basically remove spacing between paragraphs
            string styles = "<style> \r\np {margin:0;padding:0;}\r\n</style>\r\n<base target=\"_parent\" />\r\n</head>";
            // Every "</head>" gets the style block and a base target of _parent inserted before
            // it. This removes paragraph margins and opens links in the parent frame. HTML without
            // "</head>" is returned unchanged.
            htmlText = htmlText.Replace("</head>", styles);

            return htmlText;
        }

        private string ConvertHyperlinks(string html) {
            // Three alternatives are tried in order: [[text|target]], [[target]], and a bare http,
            // https or ftp URL. With IgnorePatternWhitespace the line breaks inside the pattern
            // are not matched. Only the bracketed forms set the link group, which MatchEvaluator
            // uses to tell them apart.
            const string pattern = @"(
\[\[(?<tag>[^\|^\]]+)\|(?<link>[^\]]+)\]\]
|
\[\[(?<link>[^\]]+)\]\]
|
((http|https|ftp)\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&%\$#\=~])*)
)";
            Regex hyperLinks = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
            // Each match gets the original html, whose positions agree with m.Index because
            // Replace reports indexes in its input string, not in the partly replaced result.
            return hyperLinks.Replace(html, match => MatchEvaluator(match, html));
        }

        private string MatchEvaluator(Match m, string html) {
            Regex protocol = new Regex(@"^(http|https|ftp|mailto):\/\/", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
            string s = m.ToString();
            string link = m.Groups["link"].Value.Trim();
            string tag = m.Groups["tag"].Value;

            if (String.IsNullOrEmpty(link)) {
                //is it within the body already
                if (html.IndexOf("<body", 0, m.Index, StringComparison.CurrentCultureIgnoreCase) >= 0) {
                    s = String.Format(@"<a href=""{0}"">{0}</a>", m.ToString());
                }

            } else {
                if (String.IsNullOrEmpty(tag))
                    tag = link;

                if (!protocol.IsMatch(link)) // assume HTTP
                    link = "http://" + link;

                s = String.Format(@"<a href=""{0}"">{1}</a>", link, tag);
            }

            return s;
        }

        /// <summary>
        /// The path is the directory, the platform separator and the file name. An existing file is
        /// overwritten.
        /// </summary>
        private void SaveHtml(string directory, string htmlFileName, string htmlText) {
            try {
                using (TextWriter textWriter = new StreamWriter(String.Format("{0}{1}{2}", directory, Path.DirectorySeparatorChar, htmlFileName))) {
                    textWriter.Write(htmlText);
                }
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        private string rtfText;
        private string fileName;
    }
}
