// Stand-in for the Itenso RTF library (not served): only what EvbeTra's RTFDocument uses.
namespace Itenso.Rtf
{
    /// <summary>
    /// The root group of a parsed RTF text.
    /// </summary>
    public interface IRtfGroup
    {
    }

    /// <summary>
    /// An interpreted RTF document, ready to be converted.
    /// </summary>
    public interface IRtfDocument
    {
    }

    public enum RtfVisualSpecialCharKind
    {
        Tab
    }

    internal sealed class RtfGroup : IRtfGroup
    {
        internal RtfGroup(string rtf)
        {
            Rtf = rtf;
        }

        internal string Rtf { get; private set; }
    }

    internal sealed class RtfDocument : IRtfDocument
    {
        internal RtfDocument(string rtf, Converter.Image.RtfImageConverter imageConverter)
        {
            Rtf = rtf;
            ImageConverter = imageConverter;
        }

        internal string Rtf { get; private set; }

        internal Converter.Image.RtfImageConverter ImageConverter { get; private set; }
    }
}
