/*
 * Converts an RTF string to HTML with RTFDocument.SaveAsHtml and checks the output. PictureRtf
 * builds a 4×4 red PNG as an RTF picture group, and PublishTests reuses it. The test checks that
 * plain and labelled page links and a bare URL become anchors, that a tab becomes non-breaking
 * spaces, and that a style block is present. It also checks that the picture is saved as a JPEG
 * named after the document plus a counter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using EvbeTra.Helpers;
using Xunit;

namespace EvbeTra.Tests
{
    public class RTFDocumentTests
    {
        internal static string PictureRtf()
        {
            using (Bitmap bitmap = new Bitmap(4, 4))
            using (MemoryStream ms = new MemoryStream())
            {
                // The Graphics object is disposed before the bitmap is saved, so the drawing is
                // finished first.
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.Red);
                bitmap.Save(ms, ImageFormat.Png);
                // The PNG bytes are written as hex with the dashes removed, the form an RTF
                // picture group expects.
                return @"{\pict\pngblip\picw4\pich4\picwgoal60\pichgoal60 " + BitConverter.ToString(ms.ToArray()).Replace("-", "") + "}";
            }
        }

        [Fact]
        public void SaveAsHtmlWritesPageLinksAndPicture()
        {
            // SaveAsHtml writes into a unique temporary folder, so runs do not collide.
            string folder = Path.Combine(Path.GetTempPath(), "EvbeTra.Tests", Guid.NewGuid().ToString("N"));
            string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Hello {\b bold}\tab [[Alpha]] [[Docs|example.org/docs]] http://example.org/x\par " + PictureRtf() + @"\par}";

            new RTFDocument(rtf, "Notes.rtf").SaveAsHtml(folder);

            string html = File.ReadAllText(Path.Combine(folder, "Notes.html"));
            Assert.Contains("<a href=\"http://Alpha\">Alpha</a>", html);
            Assert.Contains("<a href=\"http://example.org/docs\">Docs</a>", html);
            Assert.Contains("<a href=\"http://example.org/x\">http://example.org/x</a>", html);
            // Five non-breaking spaces are what the converter writes for the \tab.
            Assert.Contains("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", html);
            Assert.Contains("<style>", html);
            Assert.Contains("src=\"Notes1.jpg\"", html);

            using (Image image = Image.FromFile(Path.Combine(folder, "Notes1.jpg")))
            {
                // The PNG input is re-encoded as JPEG, and its width of 4 is kept.
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                Assert.Equal(4, image.Width);
            }
        }
    }
}
