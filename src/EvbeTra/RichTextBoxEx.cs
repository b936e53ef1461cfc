using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// RichTextBox that can make any text a link. Mono's box has no link format of its own, so a
    /// link is text in the link colour and underlined, and a click on it raises LinkClicked with
    /// the whole run of linked text.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        private static readonly Color LinkColor = Color.Blue;

        public RichTextBoxEx()
        {
            // Only the links set through SetSelectionLink raise LinkClicked.
            this.DetectUrls = false;
        }

        /// <summary>
        /// Shows the selected text as a link, or as plain text again.
        /// </summary>
        public void SetSelectionLink(bool link)
        {
            Font font = this.SelectionFont ?? this.Font;
            FontStyle style = link ? font.Style | FontStyle.Underline : font.Style & ~FontStyle.Underline;

            this.SelectionColor = link ? LinkColor : this.ForeColor;
            this.SelectionFont = new Font(font, style);
        }

        /// <summary>
        /// Appends at the very end. Mono's own AppendText puts the text before the line break
        /// that a pasted paragraph leaves at the end, so what follows lands one character early.
        /// </summary>
        public new void AppendText(string text)
        {
            this.Select(this.TextLength, 0);
            this.SelectedText = text;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            if (mevent.Button != MouseButtons.Left || this.SelectionLength > 0 || this.TextLength == 0)
                return;

            int index = this.GetCharIndexFromPosition(mevent.Location);
            int caret = this.SelectionStart;

            if (!IsLink(index))
            {
                this.Select(caret, 0);
                return;
            }

            int start = index;
            int end = index + 1;
            while (start > 0 && IsLink(start - 1))
                start--;
            while (end < this.TextLength && IsLink(end))
                end++;

            string linkText = this.Text.Substring(start, end - start);
            this.Select(caret, 0);
            OnLinkClicked(new LinkClickedEventArgs(linkText));
        }

        private bool IsLink(int index)
        {
            if (index < 0 || index >= this.TextLength)
                return false;

            this.Select(index, 1);
            if (this.SelectedText == "\n")
                return false;

            Font font = this.SelectionFont;
            return font != null && font.Underline && this.SelectionColor.ToArgb() == LinkColor.ToArgb();
        }
    }
}
