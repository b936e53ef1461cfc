// Stand-in for the Itenso RTF library (not served): the parser, written from RTFDocument's calls.
using System;
using Itenso.Rtf.Support;

namespace Itenso.Rtf.Parser
{
    /// <summary>
    /// Finds the root group of an RTF text: braces must balance, escaped braces aside.
    /// </summary>
    public sealed class RtfParser
    {
        private readonly RtfParserListenerStructureBuilder structureBuilder;

        public RtfParser(RtfParserListenerStructureBuilder structureBuilder)
        {
            this.structureBuilder = structureBuilder;
        }

        /// <summary>
        /// When false, text after the root group's closing brace is an error.
        /// </summary>
        public bool IgnoreContentAfterRootGroup { get; set; }

        public void AddParserListener(RtfParserListenerFileLogger listener)
        {
        }

        public void Parse(RtfSource source)
        {
            string text = source.Text ?? string.Empty;
            int start = text.IndexOf('{');
            if (start < 0 || text.Substring(0, start).Trim().Length > 0)
                throw new FormatException("RTF text must begin with a group");

            int depth = 0;
            int end = -1;
            for (int i = start; i < text.Length && end < 0; i++)
            {
                switch (text[i])
                {
                    case '\\':
                        i++;
                        break;
                    case '{':
                        depth++;
                        break;
                    case '}':
                        if (--depth == 0)
                            end = i;
                        break;
                }
            }

            if (end < 0)
                throw new FormatException("RTF root group is not closed");
            if (!IgnoreContentAfterRootGroup && text.Substring(end + 1).Trim('\0', ' ', '\r', '\n', '\t').Length > 0)
                throw new FormatException("Content after the RTF root group");

            structureBuilder.StructureRoot = new RtfGroup(text.Substring(start, end - start + 1));
        }
    }

    /// <summary>
    /// Receives the root group the parser found.
    /// </summary>
    public sealed class RtfParserListenerStructureBuilder
    {
        public IRtfGroup StructureRoot { get; internal set; }
    }

    /// <summary>
    /// Parser log; RTFDocument never makes one, so it logs nothing.
    /// </summary>
    public sealed class RtfParserListenerFileLogger : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
