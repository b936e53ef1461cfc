/*
 * A user control that shows the page outline as a tree and keeps it in step with index.xml in the
 * data folder. Load builds the tree from nested page elements, falling back to the .bak copy, then
 * adds page names from the settings that the index lacks. Each change to the outline or to the
 * encryption flag rewrites the whole file through Save, which first backs up the old file. A
 * page's encryption flag is held only in its node's ForeColor. Open, properties, delete, new and
 * publish are handed to callbacks set by the host, and each is skipped while unset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EvbeTra
{
    public partial class ucIndex : UserControl
    {
        /// <summary>
        /// Called with the selected node's text after each selection change.
        /// </summary>
        private OpenPageDelegate openPage = null;
        public OpenPageDelegate OpenPage
        {
            get { return openPage; }
            set { openPage = value; }
        }

        /// <summary>
        /// Called with no arguments, so the callback must take the page from CurrentPage or
        /// CurrentNode.
        /// </summary>
        private PropertiesPageDelegate propertiesPage = null;
        public PropertiesPageDelegate PropertiesPage
        {
            get { return propertiesPage; }
            set { propertiesPage = value; }
        }

        /// <summary>
        /// The Delete menu item only calls this; RemoveSelected is what takes the node out and
        /// saves.
        /// </summary>
        private DeletePageDelegate deletePage = null;
        public DeletePageDelegate DeletePage
        {
            get { return deletePage; }
            set { deletePage = value; }
        }

        private AddNewPageDelegate addNewPage = null;
        public AddNewPageDelegate AddNewPage
        {
            get { return addNewPage; }
            set { addNewPage = value; }
        }

        /// <summary>
        /// Unlike the other callbacks this has no backing field; the F8 Publish menu item invokes
        /// it when set.
        /// </summary>
        public PublishPageDelegate PublishPage { get; set; }

        /// <summary>
        /// The first root node's text, or null for an empty tree.
        /// </summary>
        public string HomePage
        {
            get
            {
                if (treeView1.Nodes.Count>0)
                {
                    return treeView1.Nodes[0].Text;
                }
                return null;
            }
        }

        public TreeNodeCollection Nodes
        {
            get
            {
                return treeView1.Nodes;
            }
        }

        public TreeNode CurrentNode { get { if (treeView1.SelectedNode != null) { return treeView1.SelectedNode; } return null; } }
        public string CurrentPage { get { if (treeView1.SelectedNode != null) { return treeView1.SelectedNode.Text; } return null; } }
        /// <summary>
        /// Setting a value different from the selected node's DarkRed state recolours the node and
        /// saves at once; the same value or no selection does nothing.
        /// </summary>
        public bool CurrentPageEncrypted
        {
            get
            {
                return GetEncryptionIndicator(treeView1.SelectedNode);
            }
            set
            {
                if (treeView1.SelectedNode!=null && GetEncryptionIndicator(treeView1.SelectedNode) != value)
                {
                    SetEncryptionIndicator(treeView1.SelectedNode, value);
                    Save();
                }
            }
        }

        /// <summary>
        /// Empty until Load runs, so Load must come before anything that saves.
        /// </summary>
        string indexFilename = String.Empty;
        public ucIndex()
        {
           InitializeComponent();
        }

        public void ExpandAll()
        {
            treeView1.ExpandAll();
        }

        public void CollapseAll()
        {
            treeView1.CollapseAll();
        }

        /// <summary>
        /// Adds the page as a child of the selection, or as a root when nothing is selected,
        /// without selecting it; a name already in the tree is added again.
        /// </summary>
        public void NewPage(string name)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.Nodes.Add(name);
            }
            else
            {
                treeView1.Nodes.Add(name);
            }
            Save();
        }

        /// <summary>
        /// The first case-insensitive match in tree order is selected, which fires AfterSelect and
        /// so OpenPage; no match leaves the selection unchanged.
        /// </summary>
        public void SelectPage(string name)
        {
            TreeNode t = Search(treeView1, name);
            if (t!=null) 
            { 
                treeView1.SelectedNode = t; 
            }
        }

        private TreeNode Search(TreeView tv, string name)
        {
            foreach (TreeNode t in tv.Nodes)
            {
                TreeNode result = Search(t, name);
                if (result!=null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order search on lower-cased text, so "Home" matches "home"; a null node or name
        /// returns null.
        /// </summary>
        private TreeNode Search(TreeNode t, string name)
        {
            if (t!=null && name!=null)
            {
                if (t.Text.ToLower() == name.ToLower())
                {
                    return t;
                }
                foreach (TreeNode t2 in t.Nodes)
                {
                    TreeNode result = Search(t2, name);
                    if (result!=null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The backup is tried when the index is missing, malformed or lacks an index root; both
        /// failures are only logged, and with both failing the tree starts empty.
        /// </summary>
        public void Load()
        {
            indexFilename = Utility.GetDataPath(null) + @"\index.xml";

            XmlDocument xmlDoc = new XmlDocument();
            XmlNode indexNode = null;
            try
            {
                xmlDoc.Load(indexFilename);
                indexNode = xmlDoc.SelectSingleNode("/index");
            }
            catch (Exception ex)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, ex, "Unable to load index");
            }
            
            if (indexNode == null)
            {
                try
                {
                    xmlDoc.Load(indexFilename + ".bak");
                    indexNode = xmlDoc.SelectSingleNode("/index");
                }
                catch (Exception ex)
                {
                    Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, ex, "Unable to load backup index");
                }
            }

            // Clearing first makes a second Load rebuild the tree instead of appending to it.
            treeView1.Nodes.Clear();
            AddChildren(treeView1.Nodes, indexNode);

            //load any from pagenames that were not added to the index. All pages should be in the index, but this is precautionary.
            Settings s = Settings.Load();
            // Missing names, compared case-insensitively, become roots with no Tag, so they start
            // collapsed and unencrypted.
            foreach (string pageName in s.PageNames)
            {
                if (Search(treeView1, pageName) == null)
                {
                    treeView1.Nodes.Add(pageName);
                }
            }

            //expand all nodes that were expanded
            ExpandChildren(treeView1.Nodes);

        }

        /// <summary>
        /// Expansion is restored only after the whole tree is built, from the expand attribute of
        /// the element kept in each node's Tag. Nodes without a Tag are skipped, but their children
        /// are still visited.
        /// </summary>
        private void ExpandChildren(TreeNodeCollection treeNodes)
        {
            if (treeNodes == null)
            {
                return;
            }

            foreach (TreeNode node in treeNodes)
            {
                XmlNode xmlNode = null;
                if (node.Tag != null)
                {
                    xmlNode = node.Tag as XmlNode;
                }

                if (xmlNode != null)
                {
                    XmlAttribute xmlAttribute = xmlNode.Attributes["expand"];
                    if (xmlAttribute != null)
                    {
                        if (xmlAttribute.Value.Equals("1"))
                        {
                            node.Expand();
                        }
                    }
                }

                ExpandChildren(node.Nodes);
            }
        }
        
        /// <summary>
        /// Each child element with a non-empty name attribute becomes a node that keeps its element
        /// in Tag. An element without a name is skipped along with all its descendants.
        /// </summary>
        private void AddChildren(TreeNodeCollection treeNodes, XmlNode xmlNode)
        {
            if ((xmlNode == null) || (treeNodes == null))
            {
                return;
            }

            foreach (XmlNode child in xmlNode.ChildNodes)
            {

                XmlAttribute nameAttribute = child.Attributes["name"];
                XmlAttribute expandAttribute = child.Attributes["expand"];
                XmlAttribute encryptedAttribute = child.Attributes["encrypted"];

                if ((nameAttribute != null) && (!String.IsNullOrEmpty(nameAttribute.Value)))
                {
                    TreeNode node = new TreeNode(Utility.Unescape(nameAttribute.Value));
                    node.Tag = child;
                    // Only the exact value "1" marks a page encrypted.
                    SetEncryptionIndicator(node, encryptedAttribute!=null && !String.IsNullOrEmpty(encryptedAttribute.Value) && encryptedAttribute.Value=="1");
                    treeNodes.Add(node);

                    AddChildren(node.Nodes, child);
                }
            }
        }

        /// <summary>
        /// DarkRed means encrypted and Color.Empty restores the default; GetEncryptionIndicator and
        /// FormatNode read the colour back.
        /// </summary>
        private void SetEncryptionIndicator(TreeNode node, bool encrypted)
        {
            if (node == null)
            {
                return;
            }
            if (encrypted)
            {
                node.ForeColor = Color.DarkRed;
            }
            else
            {
                node.ForeColor = Color.Empty;
            }                
        }

        private bool GetEncryptionIndicator(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            return node.ForeColor == Color.DarkRed;
        }


        /// <summary>
        /// Builds the XML text from the tree, copies the current file to .bak, then overwrites the
        /// file. A write failure is logged and shown to the user.
        /// </summary>
        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\n");
            sb.Append("<index>\n");

            foreach (TreeNode t in treeView1.Nodes)
            {
                sb.Append(FormatNode(t));
            }

            sb.Append("</index>\n");

            Utility.BackupFile(indexFilename);
            try
            {
                using (StreamWriter sw = new StreamWriter(indexFilename))
                {
                    sw.Write(sb.ToString());
                }
            }
            catch(Exception ex)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorWithNotify, ex, "Unable to save index");
            }
        }

        /// <summary>
        /// An expanded, encrypted node "A &amp; B" with one child "C" gives &lt;page name="A
        /// &amp;amp; B" expand="1" encrypted="1"&gt;, then &lt;page name="C"&gt;&lt;/page&gt;, then
        /// &lt;/page&gt;.
        /// </summary>
        private string FormatNode(TreeNode node)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<page name=\"");
            sb.Append(Utility.Escape(node.Text));
            sb.Append("\"");
            if (node.IsExpanded)
            {
                sb.Append(" expand=\"1\"");
            }
            if (GetEncryptionIndicator(node))
            {
                sb.Append(" encrypted=\"1\"");
            }
            sb.Append(">\n");

            foreach (TreeNode t in node.Nodes)
            {
                sb.Append(FormatNode(t));
            }

            sb.Append("</page>\n");

            return sb.ToString();
        }


        /// <summary>
        /// Requires a selected node; an unchanged name skips the save.
        /// </summary>
        public void RenameSelected(string name)
        {
            if (treeView1.SelectedNode.Text != name)
            {
                treeView1.SelectedNode.Text = name;
                Save();
            }
        }


        public void RemoveSelected()
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.Remove();
                Save();
            }
        }

        /// <summary>
        /// Swaps the node with its previous sibling under the same parent, and a first sibling
        /// stays put. Reselecting after the remove and insert keeps the moved node selected.
        /// </summary>
        public void MoveUp()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t==null) 
            {
                return;
            }

            int index = t.Index;
            if (index==0) 
            { 
                return; 
            }

            TreeNodeCollection c;
            if (t.Parent == null)
            {
                c = treeView1.Nodes;
            }
            else
            {
                c = t.Parent.Nodes;
            }

            c.RemoveAt(index);
            c.Insert(index-1, t);
            treeView1.SelectedNode = t;
            Save();
        }

        /// <summary>
        /// Mirror of MoveUp: a node at index Count-1 stays put.
        /// </summary>
        public void MoveDown()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t==null) 
            {
                return;
            }

            int index = t.Index;
            TreeNodeCollection c;
            if (t.Parent==null)
            {
                c = treeView1.Nodes;
            }
            else
            {
                c = t.Parent.Nodes;
            }

            if (index >= c.Count-1)
            {
                return;
            }
            
            c.RemoveAt(index);
            c.Insert(index + 1 , t);
            treeView1.SelectedNode = t;
            Save();
        }

        /// <summary>
        /// Outdent places the node right after its parent among the parent's siblings, so C under
        /// A, with roots A and B, ends up as roots A, C, B. A root node stays put.
        /// </summary>
        public void MoveLeft()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t == null)
            {
                return;
            }

            TreeNode p = t.Parent;
            if (p == null)
            {
                return;
            }

            TreeNodeCollection c;
            if (p.Parent == null)
            {
                c = treeView1.Nodes;
            }
            else
            {
                c = p.Parent.Nodes;
            }
           
            // Removing the child leaves the parent's own Index unchanged, so p.Index+1 is still
            // the slot right after the parent.
            p.Nodes.Remove(t);
            c.Insert(p.Index+1, t);
            treeView1.SelectedNode = t;
            Save();

        }

        /// <summary>
        /// Indent makes the node the last child of its previous sibling, so selecting B in roots A,
        /// B, C gives A with child B, then C. A first sibling stays put.
        /// </summary>
        public void MoveRight()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t == null)
            {
                return;
            }

            int index = t.Index;
            if (index == 0)
            {
                return;
            }

            TreeNodeCollection c;
            if (t.Parent == null)
            {
                c = treeView1.Nodes;
            }
            else
            {
                c = t.Parent.Nodes;
            }

            TreeNode p = c[t.Index-1];

            c.Remove(t);
            p.Nodes.Add(t);
            treeView1.SelectedNode = t;
            Save();
        }

        /// <summary>
        /// Null with no selection or for a root node.
        /// </summary>
        public string GetCurrentParentPage()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t == null)
            {
                return null;
            }

            if (t.Parent == null)
            {
                return null;
            }

            return t.Parent.Text;
        }

        /// <summary>
        /// Position among siblings, or -1 with no selection.
        /// </summary>
        public int GetCurrentPageSequence()
        {
            TreeNode t = treeView1.SelectedNode;
            if (t==null)
            {
                return -1;
            }
            return t.Index;
        }


        /// <summary>
        /// Fires for every selection change, including those made by SelectPage and by right-click.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (openPage!=null && treeView1.SelectedNode!=null)
            {
                openPage(treeView1.SelectedNode.Text);
            }
        }

        //drag/drop handling
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Only tree nodes are accepted. A drop on empty space, on the node itself or on one of its
        /// descendants does nothing.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false)) 
            {
                Point t = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode destinationNode = ((TreeView)sender).GetNodeAt(t);
                TreeNode sourceNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (destinationNode == null)
                {
                    return;
                }

                //can't move to self
                if (sourceNode.Equals(destinationNode))
                {
                    return;
                }

                //can't move parent to child
                if (IsParent(sourceNode, destinationNode))
                {
                    return;
                }

                // The clone carries the subtree, Tag and colour and becomes the target's last
                // child before the original is removed.
                destinationNode.Nodes.Add((TreeNode)sourceNode.Clone());

                destinationNode.Expand();
                
                sourceNode.Remove();
                Save();
            }
        }

        /// <summary>
        /// True when parent is any ancestor of child, walking up to the root.
        /// </summary>
        private bool IsParent(TreeNode parent, TreeNode child)
        {
            if (child.Parent == null)
            {
                return false;
            }
            else if (child.Parent.Equals(parent))
            {
                return true;
            }
            return IsParent(parent, child.Parent);
        }

        /// <summary>
        /// Right-click first selects the node under the pointer, opening it through AfterSelect, so
        /// each menu action works on that node. A click on empty space shows no menu.
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            //display context menu on right mouse up
            if (e.Button == MouseButtons.Right)
            {
                Point p = new System.Drawing.Point(e.X,e.Y);
                TreeNode t = treeView1.GetNodeAt(p);
                if (t != null)
                {
                    treeView1.SelectedNode = t;
                    contextMenuStrip1.Show(treeView1, p);
                }
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (propertiesPage!=null)
            {
                propertiesPage();
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deletePage!=null)
            {
                deletePage();
            }
        }

        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveLeft();
        }

        private void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveRight();
        }

        private void newPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (addNewPage!=null)
            {
                addNewPage();
            }
        }

        private void publishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PublishPage!=null)
            {
                PublishPage();
            }
        }
    }
}
