/*
 * Registers the form as a Windows clipboard viewer when it loads under a premium license, then
 * calls the Paste delegate each time the clipboard changes while the form stays open. WndProc
 * handles the two clipboard-chain messages and forwards them to the next viewer so later windows
 * in the chain still get notices. Closing the form removes it from the chain only if it had
 * joined.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EvbeTra
{
  /// <summary>
  /// Form that monitors the clipboard for updates
  /// </summary>
  public partial class frmClipboardMonitor : Form
  {
    /// <summary>
    /// Delegate method for paste
    /// </summary>
    public delegate void PasteDelegate();

    /// <summary>
    /// Gets/sets the paste delegate method
    /// </summary>
    public PasteDelegate Paste { get; set; }

    [DllImport("User32.dll")]
    protected static extern int SetClipboardViewer(int hWndNewViewer);

    [DllImport("User32.dll", CharSet = CharSet.Auto)]
    public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Window that follows this one in the clipboard viewer chain; it is replaced when that window
    /// leaves the chain.
    /// </summary>
    IntPtr nextClipboardViewer;

    /// <summary>
    /// Set only once Load has joined the chain, so FormClosing unhooks only a form that was
    /// registered.
    /// </summary>
    private bool active;

    /// <summary>
    /// Create new clipboard monitor form
    /// </summary>
    public frmClipboardMonitor()
    {
      Paste = null;
      InitializeComponent();
    }

    const int WM_DRAWCLIPBOARD = 0x308;
    const int WM_CHANGECBCHAIN = 0x30D;

    /// <summary>
    /// Process windows messages
    /// </summary>
    /// <param name="m">Windows message</param>
    protected override void WndProc(ref Message m)
    {
      switch (m.Msg)
      {
        case WM_DRAWCLIPBOARD:
          HandleClipboardData();
          // Passing the notice on keeps the viewers after this one informed of the change.
          SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
          break;

        case WM_CHANGECBCHAIN:
          // If the window leaving is our next viewer, link past it to the one it names; otherwise
          // the notice travels further down the chain.
          if (m.WParam == nextClipboardViewer)
            nextClipboardViewer = m.LParam;
          else
            SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
          break;

        default:
          base.WndProc(ref m);
          break;
      }
    }

    /// <summary>
    /// Gathers the data in the clipboard
    /// </summary>
    protected void HandleClipboardData()
    {
      // Nothing happens while no delegate is set, the state the constructor leaves.
      if (Paste != null)
        Paste();
    }

    private void frmClipboardMonitor_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (active)
      {
        ChangeClipboardChain(this.Handle, nextClipboardViewer);
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void frmClipboardMonitor_Load(object sender, EventArgs e)
    {
      if (License.Load().IsPremium)
      {
        this.Text = "Auto Paste is Active";

        lblInstructions.Text = "This pop-up will monitor the Windows clipboard.  Everything copied to the clipboard will appear at the end of the current note page.  When you are finished auto pasting, simply close this pop-up.";
        
        // The returned window was first in the chain before this one and becomes our next viewer.
        nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);
        active = true;
      }
      else
      {
        this.Text = "Auto Paste is Not Active";

        lblInstructions.Text = "This is a feature of EvbeTra Premium.  After you upgrade, this pop-up will monitor the Windows clipboard.  Everything copied to the clipboard will appear at the end of the current note page.";
      }
    }
  }
}
