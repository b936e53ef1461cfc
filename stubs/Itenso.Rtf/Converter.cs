// Stand-in for the Itenso RTF library (not served): the image and HTML converters, from
// RTFDocument's calls; the RTF to HTML work is done by the RtfPipe package.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Itenso.Rtf.Converter.Image;

namespace Itenso.Rtf.Converter.Image
{
    public interface IRtfVisualImageAdapter
    {
        ImageFormat TargetFormat { get; }

        string ResolveFileName(int index);
    }

    /// <summary>
    /// Names images by a template: {0} is the image's number, {1} the extension of the format.
    /// </summary>
    public sealed class RtfVisualImageAdapter : IRtfVisualImageAdapter
    {
        private readonly string fileNameTemplate;

        public RtfVisualImageAdapter(string fileNameTemplate, ImageFormat targetFormat)
        {
            this.fileNameTemplate = fileNameTemplate;
            TargetFormat = targetFormat;
        }

        public ImageFormat TargetFormat { get; private set; }

        public string ResolveFileName(int index)
        {
            string extension = TargetFormat.Equals(ImageFormat.Jpeg) ? ".jpg" : "." + TargetFormat.ToString().ToLowerInvariant();
            return string.Format(fileNameTemplate, index, extension);
        }
    }

    public sealed class RtfImageConvertSettings
    {
        public RtfImageConvertSettings(IRtfVisualImageAdapter imageAdapter)
        {
            ImageAdapter = imageAdapter;
        }

        public IRtfVisualImageAdapter ImageAdapter { get; private set; }

        public string ImagesPath { get; set; }

        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// Writes each picture into ImagesPath in the adapter's format, drawn over the background
    /// colour, and gives its file name.
    /// </summary>
    public sealed class RtfImageConverter
    {
        private readonly RtfImageConvertSettings settings;
        private int count;

        public RtfImageConverter(RtfImageConvertSettings settings)
        {
            this.settings = settings;
        }

        internal string Convert(byte[] pictureBytes)
        {
            string fileName = settings.ImageAdapter.ResolveFileName(++count);

            using (MemoryStream ms = new MemoryStream(pictureBytes))
            using (System.Drawing.Image picture = System.Drawing.Image.FromStream(ms))
            using (Bitmap bitmap = new Bitmap(picture.Width, picture.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(settings.BackgroundColor);
                    graphics.DrawImage(picture, 0, 0, picture.Width, picture.Height);
                }
                bitmap.Save(Path.Combine(settings.ImagesPath ?? string.Empty, fileName), settings.ImageAdapter.TargetFormat);
            }

            return fileName;
        }
    }
}

namespace Itenso.Rtf.Converter.Html
{
    public sealed class RtfHtmlConvertSettings
    {
        /// <summary>
        /// The pictures are named by the image converter the document was built with, which holds
        /// the same adapter.
        /// </summary>
        public RtfHtmlConvertSettings(IRtfVisualImageAdapter imageAdapter)
        {
            ConvertVisualHyperlinks = true;
        }

        /// <summary>
        /// When false, hyperlinks of the RTF text are written as plain text.
        /// </summary>
        public bool ConvertVisualHyperlinks { get; set; }
    }

    /// <summary>
    /// Converts a document to a whole HTML page.
    /// </summary>
    public sealed class RtfHtmlConverter
    {
        private readonly RtfDocument document;
        private readonly RtfHtmlConvertSettings settings;

        public RtfHtmlConverter(IRtfDocument document, RtfHtmlConvertSettings settings)
        {
            this.document = (RtfDocument)document;
            this.settings = settings;
            SpecialCharacters = new Dictionary<RtfVisualSpecialCharKind, string>();
        }

        /// <summary>
        /// The HTML written for special characters instead of the default.
        /// </summary>
        public Dictionary<RtfVisualSpecialCharKind, string> SpecialCharacters { get; private set; }

        public string Convert()
        {
            RtfPipe.RtfHtmlSettings htmlSettings = new RtfPipe.RtfHtmlSettings();
            if (document.ImageConverter != null)
                htmlSettings.ImageUriGetter = picture => document.ImageConverter.Convert(picture.Bytes);

            string body = RtfPipe.Rtf.ToHtml(document.Rtf, htmlSettings);

            // RtfPipe writes a tab as an empty inline block.
            string tab;
            if (SpecialCharacters.TryGetValue(RtfVisualSpecialCharKind.Tab, out tab))
                body = Regex.Replace(body, @"<span style=""display:inline-block;width:[0-9.]+px""></span>", tab);
            if (!settings.ConvertVisualHyperlinks)
                body = Regex.Replace(body, @"</?a(\s[^>]*)?>", string.Empty, RegexOptions.IgnoreCase);

            return "<html>\r\n<head>\r\n<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" />\r\n</head>\r\n<body>\r\n"
                + body + "\r\n</body>\r\n</html>\r\n";
        }
    }
}
