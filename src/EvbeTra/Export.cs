/*
 * Builds one rich text document from note pages in a tree and saves it to a file in the chosen
 * format. Each page contributes a 14-point underlined heading taken from the node text, followed
 * by its stored rich text, which is carried across through the clipboard. Encrypted pages are
 * replaced by a notice while the user is anonymous. The three public export methods differ only in
 * which nodes they walk, and each ends by saving the file and clearing the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvbeTra
{
    class Export : IDisposable
    {
        /// <summary>
        /// Shown instead of an encrypted page's text while the user is anonymous.
        /// </summary>
        public const string EncryptedNotice = "Encrypted page can not be displayed without logging into the application.";

        private RichTextBoxEx richTextBox;
        private string fileName;
        private RichTextBoxStreamType fileType;

        /// <summary>
        /// Leaves the text box null, so only the two-argument constructor yields an instance whose
        /// export methods can run.
        /// </summary>
        public Export()
        {
        }

        public Export(string fileName, RichTextBoxStreamType fileType)
        {
            this.fileName = fileName;
            this.fileType = fileType;
            richTextBox = new RichTextBoxEx();
        }

        public void Dispose()
        {
            if (this.richTextBox != null)
                this.richTextBox.Dispose();
            this.richTextBox = null;
        }

        /// <summary>
        /// Exports only this node, not its children. The node text serves both as the heading and
        /// as the key used to locate the page data.
        /// </summary>
        public void ExportPage(TreeNode node)
        {
            if (node == null)
                return;

            AppendPageName(node.Text);
            AppendPageContent(Utility.GetDataPath(node.Text));

            this.richTextBox.SaveFile(fileName, fileType);
            Clipboard.Clear();
        }

        /// <summary>
        /// Every node in the collection and all its descendants are written in depth-first order,
        /// each parent before its children.
        /// </summary>
        public void ExportAll(TreeNodeCollection nodes)
        {
            ExportNodes(nodes);
            this.richTextBox.SaveFile(fileName, fileType);
            Clipboard.Clear();
        }

        /// <summary>
        /// Like ExportPage, except that the node's descendants follow it, visited depth-first by
        /// ExportNodes.
        /// </summary>
        public void ExportSection(TreeNode node)
        {
            if (node == null)
                return;

            AppendPageName(node.Text);
            AppendPageContent(Utility.GetDataPath(node.Text));
            ExportNodes(node.Nodes);

            this.richTextBox.SaveFile(fileName, fileType);
            Clipboard.Clear();
        }

        private void ExportNodes(TreeNodeCollection nodes)
        {
            if (nodes == null)
                return;

            foreach (TreeNode childNode in nodes)
            {
                AppendPageName(childNode.Text);
                AppendPageContent(Utility.GetDataPath(childNode.Text));
                ExportNodes(childNode.Nodes);
            }
        }

        /// <summary>
        /// Before any page after the first, two line breaks separate it from earlier content, so
        /// the heading starts two characters later. For example, with 100 characters present the
        /// name is selected from 102. The selection is then collapsed so later appends are not
        /// affected by it.
        /// </summary>
        private void AppendPageName(string pageName)
        {
            int start = richTextBox.Text.Length;
            if (start > 0)
            {
                richTextBox.AppendText("\n\n");
                start += 2;
            }
            richTextBox.AppendText(pageName);
            richTextBox.AppendText("\n\n");
            this.richTextBox.Select(start, pageName.Length);
            using (Font underline = new Font(richTextBox.SelectionFont.FontFamily, 14, FontStyle.Underline))
            {
                richTextBox.SelectionFont = underline;
            }
            this.richTextBox.Select(0, 0);
        }

        /// <summary>
        /// Pages with no RTF text add nothing beyond their heading. Otherwise the page is filled
        /// into a temporary box, copied and pasted at the end of the export box, which brings its
        /// formatting along. This replaces whatever the clipboard held.
        /// </summary>
        private void AppendPageContent(string pagePath)
        {
            Page page = Page.Load(pagePath);
            if (page.Encrypted && Settings.Load().IsAnonymous)
            {
                richTextBox.AppendText(EncryptedNotice);
                return;
            }

            if (page.RtfText.Length > 0)
            {
                Clipboard.Clear();
                using (RichTextBoxEx document = new RichTextBoxEx())
                {
                    page.Fill(document);
                    document.SelectAll();
                    document.Copy();
                }
                int start = richTextBox.Text.Length;
                this.richTextBox.Select(start, 0);
                this.richTextBox.Paste();
            }
        }
    }
}
