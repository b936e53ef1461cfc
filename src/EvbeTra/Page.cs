using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace EvbeTra
{
  /// <summary>
  /// Note page
  /// </summary>
  public class Page
  {
    protected Guid pageId;
    /// <summary>
    /// Gets/sets page id
    /// </summary>
    public Guid PageId
    {
      // Assigning the current value leaves the page clean; only a real change sets dirty, and only
      // dirty pages are written by Save. The other setters follow the same rule.
      get { return pageId; }
      set { if (pageId != value) { pageId = value; dirty = true; } }
    }

    protected string text;
    /// <summary>
    /// Gets/sets page text
    /// </summary>
    public string Text
    {
      get { return text; }
      set { if (text != value) { text = value; dirty = true; } }
    }

    protected bool encrypted;
    /// <summary>
    /// Gets/sets whether this page is encrypted or not
    /// </summary>
    public bool Encrypted
    {
      get { return encrypted; }
      set
      {
        // Besides setting dirty, this raises encryptedChanged so that Update captures the editor
        // content even when the box is unmodified.
        if (encrypted != value)
        {
          encrypted = value;
          dirty = true;
          encryptedChanged = true;
        }
      }
    }

    protected string name;
    /// <summary>
    /// Gets/sets page name
    /// </summary>
    public string Name
    {
      get { return name; }
      set { if (name != value) { name = value; dirty = true; } }
    }

    protected string createdBy;
    /// <summary>
    /// Gets/sets who this page was created by
    /// </summary>
    public string CreatedBy
    {
      get { return createdBy; }
      set { if (createdBy != value) { createdBy = value; dirty = true; } }
    }

    protected DateTime createdOn;
    /// <summary>
    /// Gets/sets when this page was created
    /// </summary>
    public DateTime CreatedOn
    {
      get { return createdOn; }
      set { if (createdOn != value) { createdOn = value; dirty = true; } }
    }

    protected string updatedBy;
    /// <summary>
    /// Gets/sets who this page was updated by
    /// </summary>
    public string UpdatedBy
    {
      get { return updatedBy; }
      set { if (updatedBy != value) { updatedBy = value; dirty = true; } }
    }

    protected DateTime updatedOn;
    /// <summary>
    /// Gets/sets when this page was updated
    /// </summary>
    public DateTime UpdatedOn
    {
      get { return updatedOn; }
      set { if (updatedOn != value) { updatedOn = value; dirty = true; } }
    }

    protected string words;
    /// <summary>
    /// Gets/sets all the words in the page as one large string
    /// </summary>
    public string Words
    {
      get { return words; }
      set { if (words != value) { words = value; dirty = true; } }
    }

    /// <summary>
    /// rtfText and plainText hold the readable content and are excluded from XML, so only text and
    /// words reach the file. In an encrypted page those two hold the encrypted form.
    /// </summary>
    protected string rtfText;
    /// <summary>
    /// Gets the page text as an rtf string
    /// </summary>
    [XmlIgnore]
    public string RtfText
    {
      get { return rtfText; }
    }

    protected string plainText;
    /// <summary>
    /// Gets the page text as a plain text string
    /// </summary>
    [XmlIgnore]
    public string PlainText
    {
      get { return plainText; }
    }

    protected bool dirty;
    protected bool encryptedChanged;
    protected bool decryptFailed;

    protected string path;

    private DateTime publishedOn;
    /// <summary>
    /// Date the page was last published.
    /// </summary>
    public DateTime PublishedOn
    {
      get { return publishedOn; }
      set { if (publishedOn != value) { publishedOn = value; dirty = true; } }
    }

    private string publishedUrl;
    /// <summary>
    /// Url of the published page.
    /// </summary>
    public string PublishedUrl
    {
      get { return publishedUrl; }
      set { if (publishedUrl != value) { publishedUrl = value; dirty = true; } }
    }

    private int publishedService;
    /// <summary>
    /// The service the page was sent to
    /// </summary>
    public int PublishedService
    {
      get { return publishedService; }
      set { if (publishedService != value) { publishedService = value; dirty = true; } }
    }
    
    /// <summary>
    /// Creates a new page
    /// </summary>
    public Page()
    {
      createdBy = Settings.Load().UserName;
      createdOn = DateTime.Now;
      updatedBy = Settings.Load().UserName;
      updatedOn = DateTime.Now;
    }

    /// <summary>
    /// Creates a new page with information stored in the xml document
    /// </summary>
    /// <param name="doc">The xml document</param>
    public Page(XmlDocument doc)
    {
      // These assignments go straight to the fields, so building a page from XML never marks it
      // dirty. Name is not read here; Load takes it from the file name.
      pageId = Utility.ToGuid(doc.SelectSingleNode("/Page/PageId"));
      text = Utility.ToString(doc.SelectSingleNode("/Page/Text"));
      createdBy = Utility.ToString(doc.SelectSingleNode("/Page/CreatedBy"));
      createdOn = Utility.ToDateTime(doc.SelectSingleNode("/Page/CreatedOn"));
      updatedBy = Utility.ToString(doc.SelectSingleNode("/Page/UpdatedBy"));
      updatedOn = Utility.ToDateTime(doc.SelectSingleNode("/Page/UpdatedOn"));
      encrypted = Utility.ToBool(doc.SelectSingleNode("/Page/Encrypted"), false);
      words = Utility.ToString(doc.SelectSingleNode("/Page/Words"));

      publishedOn = Utility.ToDateTime(doc.SelectSingleNode("/Page/PublishedOn"));
      publishedUrl = Utility.ToString(doc.SelectSingleNode("/Page/PublishedUrl"));
      publishedService = Utility.ToInt(doc.SelectSingleNode("/Page/PublishedService"), 0);
    }

    /// <summary>
    /// Encrypts data if encryption is enabled
    /// </summary>
    private void Encrypt()
    {
      // Rebuilds the stored fields from the readable ones just before serialising. When encryption
      // is off the readable content is stored as it is. A page that could not be decrypted keeps
      // its stored fields, still encrypted, so the error shown in its place never overwrites them.
      if (decryptFailed)
      {
        encrypted = true;
        return;
      }

      text = encrypted ? EncryptionServices.Encrypt(rtfText, AuthorizedUsers.Load().Master) : rtfText;
      words = encrypted ? EncryptionServices.Encrypt(plainText, AuthorizedUsers.Load().Master) : plainText;
    }

    /// <summary>
    /// Decrypts data if encrypted
    /// </summary>
    private void Decrypt()
    {
      try
      {
        // A failed decrypt is logged and an error message is shown in place of the page content. A
        // failed decrypt of words only leaves the plain text empty.
        rtfText = encrypted ? EncryptionServices.Decrypt(text, AuthorizedUsers.Load().Master) : text;
      }
      catch (Exception ex)
      {
        Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, ex, "Unable to decrypt page.");
        rtfText = "There was a problem decrypting the page.  The page can not be displayed due to possible corruption.";
        decryptFailed = true;
      }

      try
      {
        plainText = encrypted ? EncryptionServices.Decrypt(words, AuthorizedUsers.Load().Master) : words;
      }
      catch
      {
        plainText = string.Empty;
      }
    }

    /// <summary>
    /// Indicates whether the page is a new page or not
    /// </summary>
    /// <returns>Returns true if the page is a new page, otherwise false</returns>
    public bool IsNew()
    {
      // An empty id marks a page that has never been saved; Save gives it a new id and a path
      // built from its name.
      return pageId.Equals(Guid.Empty);
    }

    /// <summary>
    /// Loads a page from the specified path
    /// </summary>
    /// <param name="path">The path to the xml file</param>
    /// <returns>A new page object loaded with information from the file</returns>
    public static Page Load(string path)
    {
      Page page = null;

      if (File.Exists(path))
      {
        try
        {
          XmlDocument doc = new XmlDocument();
          doc.Load(path);

          page = new Page(doc);

          // The page was read from disk and matches the file, so it starts clean.
          page.dirty = false;
        }
        catch (Exception ex)
        {
          Utility.BackupFile(path);
          Utility.LogMessage(typeof(Page), LogMessageSeverity.ErrorWithNotify, ex, "Unable to load XML page document.\nA backup of the original file has been created.\n{0}", path);
        }
      }

      // A missing or unreadable file yields a fresh page marked dirty, so the next Save writes a
      // file at this path.
      if (page == null)
      {
        page = new Page();
        page.dirty = true;
      }

      page.Decrypt();

      page.path = path;
      page.name = Path.GetFileNameWithoutExtension(path);
      // A page that still has to be written also gets encryptedChanged, so the next Update
      // captures the editor content.
      page.encryptedChanged = page.dirty;

      return page;
    }

    /// <summary>
    /// Saves the note page to disk
    /// </summary>
    public void Save()
    {
      if (!dirty)
        return;

      if (IsNew())
      {
        pageId = Guid.NewGuid();
        path = Utility.GetDataPath(name);
      }
      else
      {
        // A renamed page moves its file to the path for the new name. If the move fails, the error
        // is logged and the save goes to the old path.
        if (Path.GetFileNameWithoutExtension(path) != name)
        {
          try
          {
            string newPath = Utility.GetDataPath(name);
            File.Move(path, newPath);
            path = newPath;
          }
          catch (Exception ex)
          {
            Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, ex, "Unable to move page file.");
          }
        }
      }

      // Encrypt must run before serialising, because only text and words are written to the file.
      Encrypt();

      using (StreamWriter sw = new StreamWriter(path))
      {
        XmlSerializer serializer = new XmlSerializer(typeof(Page));
        serializer.Serialize(sw, this);
      }

      dirty = false;
      encryptedChanged = false;
    }

    /// <summary>
    /// Removes the associated note file from disk
    /// </summary>
    public void Delete()
    {
      if (File.Exists(path))
      {
        File.Delete(path);
      }
    }

    /// <summary>
    /// Updates the page text from the rich text box if the text has changed
    /// </summary>
    /// <param name="rtb">The rich text box</param>
    public void Update(RichTextBox rtb)
    {
      // Captures both the RTF and the plain text, marks the page dirty and stamps the update time
      // and user.
      if (rtb.Modified || encryptedChanged)
      {
        using (MemoryStream ms = new MemoryStream())
        {
          rtb.SaveFile(ms, RichTextBoxStreamType.RichText);
          rtfText = Utility.ByteArrayToStr(ms.ToArray());
        }

        rtb.Modified = false;
        dirty = true;
        updatedOn = DateTime.Now;
        updatedBy = Settings.Load().UserName;
        plainText = rtb.Text;
      }
    }

    /// <summary>
    /// Fills the rich text box with the page text
    /// </summary>
    /// <param name="rtb">The rich text box</param>
    public void Fill(RichTextBoxEx rtb)
    {
      // The stored text is checked here, not rtfText, so a page with nothing saved always opens
      // empty.
      if (string.IsNullOrEmpty(text))
      {
        rtb.Clear();
      }
      else
      {
        if (!string.IsNullOrEmpty(rtfText))
        {
          using (MemoryStream ms = new MemoryStream(Utility.StrToByteArray(rtfText)))
          {
            try
            {
              rtb.LoadFile(ms, RichTextBoxStreamType.RichText);
            }
            catch (Exception ex)
            {
              Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, ex, "Unable to load rich text.");
              ms.Position = 0;
              rtb.LoadFile(ms, RichTextBoxStreamType.PlainText);
            }
          }
        }

        // Links every other page name as a whole word, skipping the page's own name. Each search
        // starts one character past the previous match, and Select(0, 0) drops the selection after
        // each link.
        foreach (string pageName in Settings.Load().PageNames)
        {
          if (pageName != name)
          {
            int idx = rtb.Find(pageName, RichTextBoxFinds.WholeWord);

            while (idx >= 0)
            {
              rtb.Select(idx, pageName.Length);
              rtb.SetSelectionLink(true);
              rtb.Select(0, 0);

              idx = rtb.Find(pageName, idx + 1, RichTextBoxFinds.WholeWord);
            }
          }
        }

        string[] urls = new string[] { "http://", "https://", "mailto:", "ftp://", "file://" };

        foreach (string url in urls)
        {
          int idx = rtb.Find(url, RichTextBoxFinds.None);

          while (idx >= 0)
          {
            int endOfUrl = idx + 1;

            for (; endOfUrl < rtb.Text.Length; endOfUrl++)
            {
              if ((rtb.Text[endOfUrl] == ' ') || (rtb.Text[endOfUrl] == '\n'))
                break;
            }

            int count = endOfUrl - idx;

            rtb.Select(idx, count);
            rtb.SetSelectionLink(true);
            rtb.Select(0, 0);

            idx = rtb.Find(url, idx + 1, RichTextBoxFinds.None);
          }
        }

        // A citation begins with "<\" and must close with '>' on the same line; one without a
        // closing '>' is left unlinked. The link covers the text from the backslash up to the '>'.
        // For example, "<\ref>" at 0 links 4 characters starting at 1.
        int iCiteStart = rtb.Find("<\\", RichTextBoxFinds.None);

        while (iCiteStart >= 0)
        {
          bool valid = false;
          int iEnd = iCiteStart + 1;
          for (; iEnd < rtb.Text.Length; iEnd++)
          {
            if (rtb.Text[iEnd] == '>')
            {
              valid = true;
              break;
            }
            else if (rtb.Text[iEnd] == '\n')
            {
              break;
            }
          }
          if (valid)
          {
            rtb.Select(iCiteStart + 1, iEnd - iCiteStart - 1);
            rtb.SetSelectionLink(true);
            rtb.Select(0, 0);
          }

          iCiteStart = rtb.Find("<\\", iCiteStart + 1, RichTextBoxFinds.None);
        }
      }

      // Adding links changes the box, so it is marked unmodified here; otherwise Update would
      // treat the link formatting as a user edit.
      rtb.Modified = false;
    }
  }
}
