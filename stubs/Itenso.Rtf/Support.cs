// Stand-in for the Itenso RTF library (not served): source and interpreter, from RTFDocument's calls.
using System;
using Itenso.Rtf.Converter.Image;

namespace Itenso.Rtf.Support
{
    public sealed class RtfSource
    {
        public RtfSource(string text)
        {
            Text = text;
        }

        internal string Text { get; private set; }
    }

    public static class RtfInterpreterTool
    {
        /// <summary>
        /// Makes a document of the group; its pictures go through the image converter when it is
        /// converted.
        /// </summary>
        public static IRtfDocument BuildDoc(IRtfGroup rtfGroup, RtfImageConverter imageConverter)
        {
            return new RtfDocument(((RtfGroup)rtfGroup).Rtf, imageConverter);
        }
    }
}

namespace Itenso.Rtf.Interpreter
{
    /// <summary>
    /// Interpreter log; RTFDocument never makes one, so it logs nothing.
    /// </summary>
    public sealed class RtfInterpreterListenerFileLogger : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
