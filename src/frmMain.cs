/*
 * Shows the application's main window: a tree built from the SQL database, with one root node per
 * named process step, followed by group nodes for classes, scores, contacts and competences. Each
 * node's Name encodes its table and record id as a number in a fixed band, as set out at the
 * prefix fields. The double-click, Enter, Delete, Insert and right-click handlers decode that
 * number to open, create or delete the record in another form. The contact import and delete
 * handlers set the static UpdateMainTree flag, and timer1 rebuilds the whole tree on its next
 * tick. The form also lets the user drag the tree's right edge to resize it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIRAVEL
{
    /// <summary>
    /// PRIRAVEL applications main form
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        // Connection String 
        string ConnectionString()
        {
            // Builds a new clsDatabase on every call and hands back only its ConnectionString;
            // CreateMainTree calls this once per rebuild to open its own SqlConnection.
            clsDatabase Database = new clsDatabase();
            return Database.ConnectionString;
        }

        /// <summary>
        /// Signals that the main tree must be rebuilt
        /// </summary>
        public static bool UpdateMainTree;

        /// <summary>
        /// Signals that the treeview can be resized by mouse dragging
        /// </summary>
        bool ResizeTreeView = false;

        /// <summary>
        /// Memory variable used for resizing the treeview
        /// </summary>
        int LastXPosition = 0;

        // To indicate from witch part of the sql database is behind the tree nodes
        // The first number is defined the table as follows:
        // 1-Process steps
        // 2-Class
        // 3-Score
        // 4-Contacts
        // 5-Competences
        long PREFIX_INFORMATION = 100000;
        /// <summary>
        /// A node's Name is its prefix plus the record's id, so class 7 becomes "200007", and the
        /// handlers below recover type and id by range checks on that number. Information records
        /// use their bare RowGUID and so sit below 100000. Each group header node (Classes, Scores,
        /// Contacts, Competences) uses its bare prefix. The bands only stay apart while ids are
        /// below 100000.
        /// </summary>
        long PREFIX_KLASSE = 200000;
        long PREFIX_SCORE = 300000;
        long PREFIX_KONTAKT = 400000;
        long PREFIX_KOMPETENCE = 500000;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFiler;
        private System.Windows.Forms.ToolStripMenuItem mnuFilerAfslut;
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuAdmin;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem priraVelDokumentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem omPRIRAVELToolStripMenuItem;
        private System.Windows.Forms.TreeView treeMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// Its Tick handler rebuilds the tree when UpdateMainTree is set; it is enabled without an
        /// Interval, so it fires at the WinForms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1 = new ToolTip();
        private System.Windows.Forms.ToolStripMenuItem mnuOpret;
        private System.Windows.Forms.ToolStripMenuItem procestrinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klasseToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkEnableToolTips;
        private System.Windows.Forms.ToolStripMenuItem mnuFilesImport;
        private System.Windows.Forms.ToolStripMenuItem mnuImportContacts;
        private System.Windows.Forms.ToolStripMenuItem scoreValuesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem competencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem developmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem test1ToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem syncronizeDatabaseToolStripMenuItem;

        TreeNode tn = new TreeNode();

        /// <summary>
        /// Calls Inicitalizecomponent 
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        private void treeMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        
        // Create the maintree that is displaying items from the sql database
        private void CreateMainTree()
        {
            // One connection serves all five sections below. It is disposed either at the end or
            // in whichever section's catch stops the build.
            SqlConnection cn;
            // GrundNo is the index of the current root node and must equal the number of root
            // nodes already added, because each section finds its parent through
            // treeMain.Nodes[GrundNo] rather than keeping a reference.
            int GrundNo = 0;
            // FirstLevel and SecondLevel likewise index the current child and grandchild under
            // that root, and advance only when a node was actually added.
            int FirstLevel = 0;
            int SecondLevel = 0;
            string Titel = "";
            string tmpBeskrivelse = "";
            string tmpChildBeskrivelse = "";
            int tmpProcestrin;
            long tmpRowGUID = 0;
            long tmpRowGUIDChild;
            long tmpRowGUIDGrandChild;

            // Clearing first makes each call a full rebuild; a failure in any later step leaves
            // the tree holding only what was built before it.
            treeMain.Nodes.Clear();

            // Open a connection to database
            try
            {
                // If the connection cannot be opened, the message is shown and the tree stays
                // empty.
                cn = new SqlConnection(this.ConnectionString());
                cn.Open();
            }
            catch (System.Exception thrown)
            {
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }

            // Read database for procestrin (Process steps)
            // ********************************************
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM Procestrin ORDER BY Procestrin ASC", cn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds, "Procestrin");

                int loopIndex;
                int rowsCount = ds.Tables["Procestrin"].Rows.Count;
                int arrayIndex = 0;
                
                // loopIndex only counts the rows down; arrayIndex walks them from 0 upward, so
                // rows are visited in the query's ORDER BY order.
                for (loopIndex = rowsCount; loopIndex > 0; loopIndex--)
                {
                    // Rows with a null Navn get no node and do not advance GrundNo, which keeps
                    // GrundNo in step with the root nodes actually added.
                    if (ds.Tables["Procestrin"].Rows[arrayIndex]["Navn"] != DBNull.Value)
                    {
                        Titel = Convert.ToString(ds.Tables["Procestrin"].Rows[arrayIndex]["Navn"]);
                        tmpBeskrivelse = Convert.ToString(ds.Tables["Procestrin"].Rows[arrayIndex]["Beskrivelse"]);
                        tmpProcestrin = Convert.ToInt32(ds.Tables["Procestrin"].Rows[arrayIndex]["Procestrin"]);

                        // The key is 100000 plus the step number: step 3 gives "100003", which
                        // OpenItemsForEdit maps back to frmCreateProcesStep(3).
                        TreeNode tn1 = treeMain.Nodes.Add((tmpProcestrin + PREFIX_INFORMATION).ToString(), Titel);
                        // The raw step number is kept in ToolTipText because the right-click and
                        // Insert handlers read it from there to create Information rows for this
                        // step.
                        tn1.ToolTipText = tmpProcestrin.ToString();
                        // Tag holds the text that treeMain_MouseMove shows as the tooltip.
                        tn1.Tag = tmpBeskrivelse;

                        // Read database for first level Information of the process step
                        SqlCommand cmd2 = new SqlCommand("SELECT * FROM Information WHERE Procestrin=" + tmpProcestrin.ToString() + " ORDER BY Overskrift" , cn);

                        SqlDataAdapter da2 = new SqlDataAdapter(cmd2);
                        DataSet ds2 = new DataSet();
                        da2.Fill(ds2, "Information");

                        int loopIndex2;
                        int rowsCountChild = ds2.Tables["Information"].Rows.Count;
                        int arrayIndex2 = 0;

                        for (loopIndex2 = rowsCountChild; loopIndex2 > 0; loopIndex2--)
                        {
                            // Information rows without an Overskrift are skipped and do not
                            // advance FirstLevel.
                            if (ds2.Tables["Information"].Rows[arrayIndex2]["Overskrift"] != DBNull.Value)
                            {
                                Titel = Convert.ToString(ds2.Tables["Information"].Rows[arrayIndex2]["Overskrift"]);
                                tmpBeskrivelse = Convert.ToString(ds2.Tables["Information"].Rows[arrayIndex2]["Beskrivelse"]);
                                // Information nodes are keyed by their bare RowGUID with no
                                // prefix, which is how OpenItemsForEdit and DeleteItems recognise
                                // them as values below 100000.
                                tmpRowGUID = Convert.ToInt32(ds2.Tables["Information"].Rows[arrayIndex2]["RowGUID"]);

                                TreeNode tn2 = treeMain.Nodes[GrundNo].Nodes.Add(tmpRowGUID.ToString(), Titel);
                                tn2.Tag = tmpBeskrivelse;

                                // Read database for second level, the information linked to the first level
                                // this is to show the links in the tree
                                SqlCommand cmd3 = new SqlCommand("SELECT InformationTilknytning.ChildID, Procestrin.Navn, " +
                                                                "Information.Overskrift, Information.Beskrivelse" +
                                                                " FROM InformationTilknytning INNER JOIN (Information INNER JOIN Procestrin ON Information.Procestrin = Procestrin.Procestrin) ON InformationTilknytning.ChildID = Information.RowGUID" +
                                                                " WHERE ParentID=" + tmpRowGUID.ToString() + " ORDER BY ChildID", cn);

                                // The joined query returns, in columns 0 to 3, the linked child's
                                // id, its step's Navn, its Overskrift and its Beskrivelse; the
                                // loop below reads them by position.
                                SqlDataAdapter da3 = new SqlDataAdapter(cmd3);
                                DataSet ds3 = new DataSet();
                                da3.Fill(ds3, "InformationTilknytning");

                                int loopIndex3;
                                int rowsCountGrandChild = ds3.Tables["InformationTilknytning"].Rows.Count;
                                int arrayIndex3 = 0;

                                for (loopIndex3 = rowsCountGrandChild; loopIndex3 > 0; loopIndex3--)
                                {
                                    if (ds3.Tables["InformationTilknytning"].Rows[arrayIndex3][0] != DBNull.Value)
                                    {
                                        Titel = Convert.ToString(ds3.Tables["InformationTilknytning"].Rows[arrayIndex3][1]);
                                        tmpBeskrivelse = Convert.ToString(ds3.Tables["InformationTilknytning"].Rows[arrayIndex3][2]);
                                        tmpChildBeskrivelse = Convert.ToString(ds3.Tables["InformationTilknytning"].Rows[arrayIndex3][3]);
                                        tmpRowGUIDChild = Convert.ToInt32(ds3.Tables["InformationTilknytning"].Rows[arrayIndex3][0]);

                                        // A linked entry is shown as "[step name] heading" and
                                        // keyed by the child's RowGUID, so double-clicking it
                                        // opens the linked Information record itself; that
                                        // record's Beskrivelse becomes the tooltip.
                                        TreeNode tn3 = treeMain.Nodes[GrundNo].Nodes[FirstLevel].Nodes.Add(tmpRowGUIDChild.ToString(), "[" + Titel + "] " + tmpBeskrivelse);
                                        tn3.Tag = tmpChildBeskrivelse;
                                    }

                                    arrayIndex3++;
                                }
                                
                                da3.Dispose();
                                ds3.Dispose();
                                cmd3.Dispose();
                                // FirstLevel advances only after this node's links are added, so
                                // the next Information node's links go under the next child slot.
                                FirstLevel++;
                            }

                            arrayIndex2++;
                        }

                        da2.Dispose();
                        ds2.Dispose();
                        cmd2.Dispose();

                        // One process step is finished: move to the next root slot and restart
                        // child counting for it.
                        GrundNo++;
                        FirstLevel = 0;
                    }

                    arrayIndex++;
                }
                
                cmd.Dispose();
                da.Dispose();
                ds.Dispose();
            }
            catch (System.Exception thrown)
            {
                // A failure here disposes the connection and stops the build, so the later groups
                // are missing from the tree.
                cn.Dispose();
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }

            // Create Class
            // *******************
            try
            {
                // Only top-level classes (ParentID 0) are read here; two further queries per node
                // fetch children and grandchildren, so the tree shows three class levels.
                SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * from Klasse WHERE ParentID = 0 ORDER BY Navn", cn));
                DataSet ds = new DataSet();

                da.Fill(ds, "Klasse");
                // The "Classes" header lands at root index GrundNo, which by now equals the number
                // of step nodes, and the class nodes below are attached to it through that index.
                treeMain.Nodes.Add(PREFIX_KLASSE.ToString(), "Classes");

                FirstLevel = 0;
                SecondLevel = 0;

                int loopIndex;
                int rowsCount = ds.Tables["Klasse"].Rows.Count;
                int arrayIndex = 0;
            
                for (loopIndex = rowsCount; loopIndex > 0; loopIndex--)
                {
                    if (ds.Tables["Klasse"].Rows[arrayIndex]["Navn"] != DBNull.Value)
                    {
                        Titel = Convert.ToString(ds.Tables["Klasse"].Rows[arrayIndex]["Navn"]);
                        tmpBeskrivelse = Convert.ToString(ds.Tables["Klasse"].Rows[arrayIndex]["Beskrivelse"]);
                        tmpRowGUID = Convert.ToInt32(ds.Tables["Klasse"].Rows[arrayIndex]["RowGUID"]);

                        // Class keys are 200000 plus RowGUID, so class 7 gives "200007".
                        TreeNode tn1 = treeMain.Nodes[GrundNo].Nodes.Add((tmpRowGUID+PREFIX_KLASSE).ToString(), Titel);
                        tn1.Tag = tmpBeskrivelse;

                        // Read database for the child classes
                        SqlCommand cmd2 = new SqlCommand("SELECT * from Klasse WHERE ParentID = " + tmpRowGUID.ToString() + " ORDER BY Navn", cn);
                        SqlDataAdapter da2 = new SqlDataAdapter(cmd2);
                        DataSet ds2 = new DataSet();

                        da2.Fill(ds2, "Klasse");
                        int loopIndex2;
                        int rowsCountChild = ds2.Tables["Klasse"].Rows.Count;
                        int arrayIndex2 = 0;

                        for (loopIndex2 = rowsCountChild; loopIndex2 > 0; loopIndex2--)
                        {
                            // Child rows are filtered on their first column rather than on Navn.
                            if (ds2.Tables["Klasse"].Rows[arrayIndex2][0] != DBNull.Value)
                            {
                                Titel = Convert.ToString(ds2.Tables["Klasse"].Rows[arrayIndex2]["Navn"]);
                                tmpBeskrivelse = Convert.ToString(ds2.Tables["Klasse"].Rows[arrayIndex2]["Beskrivelse"]);
                                tmpRowGUIDChild = Convert.ToInt32(ds2.Tables["Klasse"].Rows[arrayIndex2]["RowGUID"]);

                                TreeNode tn2 = treeMain.Nodes[GrundNo].Nodes[FirstLevel].Nodes.Add((tmpRowGUIDChild+PREFIX_KLASSE).ToString(), Titel);
                                tn2.Tag = tmpBeskrivelse;
                                
                                // Read database for the grandchild classes
                                SqlCommand cmd3 = new SqlCommand("SELECT * from Klasse WHERE ParentID = " + tmpRowGUIDChild.ToString() + " ORDER BY Navn", cn);
                                SqlDataAdapter da3 = new SqlDataAdapter(cmd3);
                                DataSet ds3 = new DataSet();

                                da3.Fill(ds3, "Klasse");
                                int loopIndex3;
                                int rowsCountGrandChild = ds3.Tables["Klasse"].Rows.Count;
                                int arrayIndex3 = 0;

                                for (loopIndex3 = rowsCountGrandChild; loopIndex3 > 0; loopIndex3--)
                                {
                                    if (ds3.Tables["Klasse"].Rows[arrayIndex3][0] != DBNull.Value)
                                    {
                                        Titel = Convert.ToString(ds3.Tables["Klasse"].Rows[arrayIndex3]["Navn"]);
                                        tmpBeskrivelse = Convert.ToString(ds3.Tables["Klasse"].Rows[arrayIndex3]["Beskrivelse"]);
                                        tmpRowGUIDGrandChild = Convert.ToInt32(ds3.Tables["Klasse"].Rows[arrayIndex3]["RowGUID"]);

                                        // A grandchild goes under child SecondLevel of class
                                        // FirstLevel; both indexes count only nodes actually
                                        // added.
                                        TreeNode tn3 = treeMain.Nodes[GrundNo].Nodes[FirstLevel].Nodes[SecondLevel].Nodes.Add((tmpRowGUIDGrandChild+PREFIX_KLASSE).ToString(), Titel);
                                        tn3.Tag = tmpBeskrivelse;
                                    }

                                    arrayIndex3++;
                                }
                                da3.Dispose();
                                ds3.Dispose();
                                cmd3.Dispose();

                                SecondLevel++;
                            }

                            arrayIndex2++;
                        }
                        da2.Dispose();
                        ds2.Dispose();
                        cmd2.Dispose();

                        // Moving to the next top-level class, its children are counted again from
                        // 0.
                        FirstLevel++;
                        SecondLevel = 0;
                    }

                    arrayIndex++;
                }

                // The Classes header occupies one root slot, so GrundNo moves past it before the
                // Scores header is added.
                GrundNo++;
                FirstLevel=0;
            }
            catch (System.Exception thrown)
            {
                cn.Dispose();
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }


            // Create Score
            // *******************
            try
            {
                // Scores are built like classes but with two levels: root scores and their direct
                // children.
                SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * from Score WHERE ParentID = 0 ORDER BY Navn", cn));
                DataSet ds = new DataSet();
                string tmpWeight = "";

                da.Fill(ds, "Score");
                treeMain.Nodes.Add(PREFIX_SCORE.ToString(), "Scores");
                FirstLevel = 0;

                int loopIndex;
                int rowsCount = ds.Tables["Score"].Rows.Count;
                int arrayIndex = 0;

                for (loopIndex = rowsCount; loopIndex > 0; loopIndex--)
                {
                    if (ds.Tables["Score"].Rows[arrayIndex]["Navn"] != DBNull.Value)
                    {
                        Titel = Convert.ToString(ds.Tables["Score"].Rows[arrayIndex]["Navn"]);
                        tmpBeskrivelse = Convert.ToString(ds.Tables["Score"].Rows[arrayIndex]["Beskrivelse"]);
                        tmpWeight = Convert.ToString(ds.Tables["Score"].Rows[arrayIndex]["Weight"]);
                        tmpRowGUID = Convert.ToInt32(ds.Tables["Score"].Rows[arrayIndex]["RowGUID"]);

                        TreeNode tn1;
                        // Convert.ToString turns a null Weight into an empty string, so a score
                        // without a weight shows only its name, while a weight of 3 shows "Name
                        // [3]".
                        if (tmpWeight == "")
                        {
                            tn1 = treeMain.Nodes[GrundNo].Nodes.Add((tmpRowGUID+PREFIX_SCORE).ToString(), Titel);
                            
                        }
                        else
                        {
                            tn1 = treeMain.Nodes[GrundNo].Nodes.Add((tmpRowGUID+PREFIX_SCORE).ToString(), Titel + " [" + tmpWeight + "]");
                        }
                        tn1.Tag = tmpBeskrivelse;

                        // Read database for the child scores
                        SqlCommand cmd3 = new SqlCommand("SELECT * from Score WHERE ParentID = " + tmpRowGUID.ToString() + " ORDER BY Navn", cn);
                        SqlDataAdapter da3 = new SqlDataAdapter(cmd3);
                        DataSet ds3 = new DataSet();

                        da3.Fill(ds3, "Score");
                        int loopIndex3;
                        int rowsCountGrandChild = ds3.Tables["Score"].Rows.Count;
                        int arrayIndex3 = 0;

                        for (loopIndex3 = rowsCountGrandChild; loopIndex3 > 0; loopIndex3--)
                        {
                            if (ds3.Tables["Score"].Rows[arrayIndex3][0] != DBNull.Value)
                            {
                                Titel = Convert.ToString(ds3.Tables["Score"].Rows[arrayIndex3]["Navn"]);
                                tmpBeskrivelse = Convert.ToString(ds3.Tables["Score"].Rows[arrayIndex3]["Beskrivelse"]);
                                tmpWeight = Convert.ToString(ds3.Tables["Score"].Rows[arrayIndex3]["Weight"]);
                                // The prefix is already added here, so the key below is used as
                                // is; child 12 gives "300012".
                                tmpRowGUIDGrandChild = Convert.ToInt32(ds3.Tables["Score"].Rows[arrayIndex3]["RowGUID"]) + PREFIX_SCORE;

                                TreeNode tn3;
                                if (tmpWeight == "")
                                {
                                    tn3 = treeMain.Nodes[GrundNo].Nodes[FirstLevel].Nodes.Add(tmpRowGUIDGrandChild.ToString(), Titel);

                                }
                                else
                                {
                                    tn3 = treeMain.Nodes[GrundNo].Nodes[FirstLevel].Nodes.Add(tmpRowGUIDGrandChild.ToString(), Titel + " [" + tmpWeight + "]");
                                }
                                tn3.Tag = tmpBeskrivelse;
                            }

                            arrayIndex3++;
                        }

                        da3.Dispose();
                        ds3.Dispose();
                        cmd3.Dispose();
                        FirstLevel++;
                    }
                    arrayIndex++;
                }

                GrundNo++;
                FirstLevel = 0;
            }
            catch (System.Exception thrown)
            {
                cn.Dispose();
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }


            // Contacts
            // **************
            try
            {
                // Contacts form a flat list under the Contacts header, with no children.
                SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * FROM Kontakt ORDER BY Navn", cn));
                DataSet ds = new DataSet();

                da.Fill(ds, "Kontakt");
                treeMain.Nodes.Add(PREFIX_KONTAKT.ToString(), "Contacts");
                FirstLevel = 0;

                int loopIndex;
                int rowsCount = ds.Tables["Kontakt"].Rows.Count;
                int arrayIndex = 0;

                for (loopIndex = rowsCount; loopIndex > 0; loopIndex--)
                {
                    if (ds.Tables["Kontakt"].Rows[arrayIndex]["Navn"] != DBNull.Value)
                    {
                        Titel = Convert.ToString(ds.Tables["Kontakt"].Rows[arrayIndex]["Navn"]);
                        // For contacts, the tooltip shows the Firma column instead of a
                        // description.
                        tmpBeskrivelse = Convert.ToString(ds.Tables["Kontakt"].Rows[arrayIndex]["Firma"]);
                        // Contact keys are 400000 plus RowGUID.
                        tmpRowGUID = Convert.ToInt32(ds.Tables["Kontakt"].Rows[arrayIndex]["RowGUID"])+PREFIX_KONTAKT;
                        TreeNode tn1 = treeMain.Nodes[GrundNo].Nodes.Add(tmpRowGUID.ToString(), Titel);
                        tn1.Tag = tmpBeskrivelse;
                    }

                    arrayIndex++;
                }

                GrundNo++;
                FirstLevel = 0;
            }
            catch (System.Exception thrown)
            {
                cn.Dispose();
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }

            // Competences
            // *****************
            try
            {
                // Competences are likewise flat and keyed 500000 plus RowGUID; as the last group
                // they need no GrundNo advance afterwards.
                SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * FROM Kompetence ORDER BY Navn", cn));
                DataSet ds = new DataSet();

                da.Fill(ds, "Kompetence");
                treeMain.Nodes.Add(PREFIX_KOMPETENCE.ToString(), "Competences");

                int loopIndex;
                int rowsCount = ds.Tables["Kompetence"].Rows.Count;
                int arrayIndex = 0;

                for (loopIndex = rowsCount; loopIndex > 0; loopIndex--)
                {
                    if (ds.Tables["Kompetence"].Rows[arrayIndex]["Navn"] != DBNull.Value)
                    {
                        Titel = Convert.ToString(ds.Tables["Kompetence"].Rows[arrayIndex]["Navn"]);
                        tmpBeskrivelse = Convert.ToString(ds.Tables["Kompetence"].Rows[arrayIndex]["Beskrivelse"]);
                        tmpRowGUID = Convert.ToInt32(ds.Tables["Kompetence"].Rows[arrayIndex]["RowGUID"])+PREFIX_KOMPETENCE;
                        TreeNode tn1 = treeMain.Nodes[GrundNo].Nodes.Add(tmpRowGUID.ToString(), Titel);
                        tn1.Tag = tmpBeskrivelse;
                    }

                    arrayIndex++;
                }
            }
            catch (System.Exception thrown)
            {
                cn.Dispose();
                System.Windows.Forms.MessageBox.Show(thrown.Message.ToString());
                return;
            }

            // Reached only if every section succeeded; each catch disposes the connection itself
            // before returning.
            cn.Dispose();
        }

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // The tree is built in Load, before the form is first shown, so the first view already
            // holds the data.
            CreateMainTree();

            // Set parameters of tool tip
            toolTip1.AutoPopDelay = 5000;
            // The tooltip appears after hovering for 1 second, stays for 5 seconds and takes half
            // a second to switch between nodes; ShowAlways lets it appear even when the form is
            // not active.
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            //Tree vindues size

            treeMain.Height = this.Height - menuStrip1.Height - mnuAdmin.Height - 40;
        }

        private void treeMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Whenever the pointer moves over the tree, this resets the cursor that
            // frmMain_MouseMove may have switched to the resize arrow.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            // With the checkbox unchecked, the tooltip is left as it was.
            if (!chkEnableToolTips.Checked)
            {
                return;
            }

            TreeNode ndCurrent = treeMain.GetNodeAt(e.X, e.Y);

            if (ndCurrent != null)
            {
                if (ndCurrent.Tag != null)
                {
                    // The tooltip is set again only when the node's Tag differs from the current
                    // text, so moving within one node does not set it on every mouse move.
                    if (ndCurrent.Tag.ToString() != toolTip1.GetToolTip(treeMain))
                    {
                        toolTip1.SetToolTip(treeMain, ndCurrent.Tag.ToString());
                    }
                }
                else
                {
                    // Nodes without a Tag, and empty space in the tree, clear the tooltip.
                    toolTip1.SetToolTip(treeMain, "");
                }
            }
            else
            {
                toolTip1.SetToolTip(treeMain, "");
            }
        }

        private void frmMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Change mousepointer when on border between tree and main
            if (Math.Abs(Control.MousePosition.X - this.Left - (treeMain.Left + treeMain.Width)) < 10)
            {
                // Control.MousePosition is in screen coordinates, so subtracting the form's Left
                // gives a form-relative X to compare with the tree's right edge. With Left 100 and
                // the tree at 6 with width 303, the arrow shows for screen X 400 to 418.
                this.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            //Resize width to tree
            if (ResizeTreeView)
            {
                // Adds the movement since the last event to the width: with LastXPosition 409 and
                // the mouse at 429, the tree widens by 20. The new position is then stored for the
                // next step.
                treeMain.Width = treeMain.Width + Control.MousePosition.X - LastXPosition;
                LastXPosition = Control.MousePosition.X;
            }
        }

        private void frmMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Start resize 
            if (this.Cursor == Cursors.SizeWE)
            {
                // Dragging starts only if MouseMove has already switched the cursor to the resize
                // arrow, so the press must be near the tree's edge.
                ResizeTreeView = true;
                LastXPosition = Control.MousePosition.X;
            }
        }

        private void frmMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Stop resize
            ResizeTreeView = false;
        }

        private void frmMain_Resize(object sender, System.EventArgs e)
        {
            // Keeps the tree filling the height below the menu; a form Height of 700 with a
            // 24-pixel menu strip and a 20-pixel Administration item gives 616. The same formula
            // runs in frmMain_Load.
            treeMain.Height = this.Height - menuStrip1.Height - mnuAdmin.Height - 40;
        }

        private void treeMain_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            long NodeID;
            //Doubleclick on tree node calls the edit screen
            
            NodeID = Convert.ToInt32(e.Node.Name);

            // The node's Name is the encoded key described at the prefix fields; OpenItemsForEdit
            // decodes it into a form and record id.
            OpenItemsForEdit(NodeID);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The flag is public and static, so any code in the program can request a rebuild.
            // Several requests between two ticks cause only one rebuild, and the flag is cleared
            // only after the rebuild returns.
            if (UpdateMainTree == true)
            {
                CreateMainTree();
                UpdateMainTree = false;
            }
        }

        private void mnuFilerAfslut_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void treeMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }


        private void treeMain_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
        }


        private void procestrinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes 0, whereas OpenItemsForEdit passes an existing step number to the same
            // constructor.
            frmCreateProcesStep frmCreateProcesStep = new frmCreateProcesStep(0);
            frmCreateProcesStep.Show(this);
        }



        private void klasseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes 0 and true, the same arguments CreateNewItem uses for the Classes header;
            // OpenItemsForEdit passes a class id and false.
            frmCreateClass frmCreateClass = new frmCreateClass(0, true);
            frmCreateClass.Show(this);
        }

        private void omPRIRAVELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 AboutBox1 = new AboutBox1();
            AboutBox1.Show(this);
        }

        private void HideGUI()
        {
            // Hides GUI whe changing languages to update GUI with new language
            treeMain.Visible = false;
            // mnuFiler with its Exit item, mnuHelp and the menu strip itself are not hidden.
            mnuAdmin.Visible = false;
            mnuOpret.Visible = false;
            mnuSearch.Visible = false;
            mnuReports.Visible = false; ;
            chkEnableToolTips.Visible = false;
            mnuFilesImport.Visible = false;
        }
        
        private void UnhideGUI()
        {
            // Shows GUI again after changing languages
            treeMain.Visible = true;
            // Restores exactly the controls HideGUI hides, so the two lists must be changed
            // together.
            mnuAdmin.Visible = true;
            mnuOpret.Visible = true;
            mnuSearch.Visible = true;
            mnuReports.Visible = true;
            chkEnableToolTips.Visible = true;
            mnuFilesImport.Visible = true;
        }

        private void mnuImportContacts_Click(object sender, EventArgs e)
        {
            // Opens .CSV file of contacts and write them to PRIRAVEL
            OpenFileDialog ofdImport = new OpenFileDialog();

            if (ofdImport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Columns are read in the order of PRIRAVELs Kontakt table: Navn,Tittel,Firma,Afdeling,Adresse,PostNr,ByNavn,Land,Web,Email,Telefon1,Telefon2,Mobil
                    string[] Columns = new string[13];
                    string LineText = "";
                    string InsertInto = "";
                    int lLoop = 0;
                    int lLines = 0;
                    // Each line becomes one INSERT into Kontakt through this clsDatabase instance.
                    clsDatabase Database = new clsDatabase();
                    using System.IO.StreamReader objReader = new System.IO.StreamReader(ofdImport.FileName);

                    // The StreamReader is a using declaration, so it is closed when the try block
                    // ends, including on an error. The first line is read as the header and
                    // discarded, so a file without a header loses its first contact.
                    LineText = objReader.ReadLine();            //Read headline

                    while ((LineText = objReader.ReadLine()) != null)
                    {
                        // A blank line (e.g. at the end of the file) holds no contact
                        if (LineText.Trim() == "")
                        {
                            continue;
                        }
                        // Fields are split on every ';', and quotes have no special meaning.
                        Columns = LineText.Split(';');

                        InsertInto = "INSERT INTO Kontakt (Navn,Tittel,Firma,Afdeling,Adresse,PostNr,ByNavn,Land,Web,Email,Telefon1,Telefon2,Mobil) VALUES (";

                        for (lLoop = 0; lLoop < 13; lLoop++)
                        {
                            // Fields missing at the end of a line are imported empty
                            InsertInto = InsertInto + "'" + (lLoop < Columns.Length ? Columns[lLoop] : "").Replace("'", "''") + "'";
                            // Commas go only between the 13 values. Fields beyond the 13th are
                            // dropped and missing ones become '', so a line "A;B" yields 'A','B'
                            // followed by eleven empty strings. Single quotes inside a field are
                            // doubled above so they stay inside the SQL literal.
                            if (lLoop < 12)
                            {
                                InsertInto = InsertInto + ",";
                            }
                        }

                        InsertInto = InsertInto + ")";

                        // Each contact is a separate ExecuteSQLCommand call. If a later line
                        // fails, the rows already sent are not undone here, and only the error
                        // message is shown instead of the count.
                        Database.ExecuteSQLCommand(InsertInto);

                        // lLines counts only non-blank lines that reached ExecuteSQLCommand.
                        lLines = lLines + 1;
                    }

                    System.Windows.Forms.MessageBox.Show(lLines.ToString() + " contacts succesfully imported.", "Import Contacts");
                    // The tree picks up the new contacts on the next timer tick.
                    UpdateMainTree = true;
                }
                catch (System.Exception thrown)
                {
                    System.Windows.Forms.MessageBox.Show("Error during import of contacts: " + thrown.Message.ToString());
                }
            }
        }

        private void mnuReports_Click(object sender, EventArgs e)
        {
            frmReport frmReport = new frmReport();
            frmReport.Show(this);
        }


        private void scoreValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmScore frmScore = new frmScore();
            frmScore.Show(this);
        }

        private void competencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCreateCompetences frmCreateCompetence = new frmCreateCompetences(0);
            frmCreateCompetence.Show(this);
        }

        private void treeMain_MouseDown(object sender, MouseEventArgs e)
        {
            long NodeID = 0;

            if (e.Button == MouseButtons.Right)
            {
                
                // Right-clicking empty space does nothing.
                TreeNode treeNode = treeMain.GetNodeAt(e.X, e.Y);
                if (treeNode == null)
                {
                    return;
                }
                // Selects the clicked node so that the keyboard handlers afterwards act on it.
                treeMain.SelectedNode = treeNode;
                NodeID = Convert.ToInt32(treeNode.Name);
                
                //Create new information if procestrin or information is clicked
                if (NodeID >= PREFIX_INFORMATION && NodeID < PREFIX_KLASSE)
                {
                    // Only process-step nodes fall in this band, since information nodes use bare
                    // ids. Right-clicking a step inserts an Information row titled 'New' for the
                    // step number held in ToolTipText, stamped with the current time and
                    // frmLogin.UserID.
                    clsDatabase Database = new clsDatabase();
                    string InsertInto;
                    frmInformation frmInformation;

                    InsertInto = "INSERT INTO Information (Procestrin,Overskrift,Oprettet,OprettetAf) VALUES (";
                    InsertInto = InsertInto + treeNode.ToolTipText + ",'New','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                    Database.ExecuteSQLCommand(InsertInto);

                    // The id for the form comes from GetNewestInformation, given the same step and
                    // user, so the insert above must run first.
                    frmInformation = new frmInformation(Database.GetNewestInformation(treeNode.ToolTipText.ToString(), frmLogin.UserID.ToString()));
                    frmInformation.Show(this);
                }

                if (NodeID >= PREFIX_KLASSE && NodeID < PREFIX_SCORE)
                {
                    // This band includes the Classes header itself: 200000 minus the prefix gives
                    // 0, while a class node such as "200007" passes 7. Here the second argument is
                    // true, unlike the false used when opening for edit.
                    frmCreateClass frmCreateClass = new frmCreateClass(NodeID-PREFIX_KLASSE,true);
                    frmCreateClass.Show(this);
                }

                if (NodeID >= PREFIX_SCORE && NodeID < PREFIX_KONTAKT)
                {
                    // Works the same way for scores: the header gives 0, and a score node gives
                    // its RowGUID.
                    frmCreateScore frmCreateScore = new frmCreateScore(NodeID-PREFIX_SCORE, true);
                    frmCreateScore.Show(this);
                }

                if (NodeID == PREFIX_KONTAKT)
                {
                    // Only the Contacts header reacts, because the check is for equality with the
                    // prefix; individual contact nodes do nothing on right-click.
                    frmContact frmContact = new frmContact(0,false,0);
                    frmContact.Show(this);
                }

                if (NodeID == PREFIX_KOMPETENCE)
                {
                    // As with contacts, only the Competences header reacts.
                    frmCreateCompetences frmCreateCompetence = new frmCreateCompetences(0);
                    frmCreateCompetence.Show(this);
                }
            }
        }

        
        private void test1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStepView frmStepView = new frmStepView();
            frmStepView.Show(this);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void treeMain_KeyDown(object sender, KeyEventArgs e)
        {
            long NodeID = 0;
            long Procestrin = 0;

            // After a rebuild of the tree no node is selected
            if (treeMain.SelectedNode == null)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter opens the selected item in the same way as a double-click.
                    NodeID = Convert.ToInt32(treeMain.SelectedNode.Name);
                    OpenItemsForEdit(NodeID);
                    return;
                case Keys.Delete:
                    NodeID = Convert.ToInt32(treeMain.SelectedNode.Name);
                    // DeleteItems acts only on Information nodes and ignores the other bands.
                    DeleteItems(NodeID);
                    return;
                case Keys.Insert:
                    NodeID = Convert.ToInt32(treeMain.SelectedNode.Name);
                    // Process-step nodes carry their step number in ToolTipText. For other nodes
                    // it is empty, so TryParse fails and Procestrin stays 0.
                    long.TryParse(treeMain.SelectedNode.ToolTipText, out Procestrin);
                    CreateNewItem(NodeID, Procestrin);
                    return;
            }

        }

        private void CreateNewItem(long NodeID, long ProcesTrin)
        {
            // Reached only for process-step nodes. It inserts an Information row with an empty
            // Overskrift for ProcesTrin and opens it, in the same insert-then-lookup order as the
            // right-click handler.
            if (NodeID >= PREFIX_INFORMATION && NodeID < PREFIX_KLASSE)
            {
                clsDatabase Database = new clsDatabase();
                string InsertInto;
                frmInformation frmInformation;

                InsertInto = "INSERT INTO Information (Procestrin,Overskrift,Oprettet,OprettetAf) VALUES (";
                InsertInto = InsertInto + ProcesTrin.ToString() + ",'','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                Database.ExecuteSQLCommand(InsertInto);

                frmInformation = new frmInformation(Database.GetNewestInformation(ProcesTrin.ToString(), frmLogin.UserID.ToString()));
                frmInformation.Show(this);
            }

            // Only the group headers, whose keys are the exact prefix values, start a new class,
            // contact or competence; Insert on a score, class or contact node does nothing.
            if (NodeID == PREFIX_KLASSE)
            {
                frmCreateClass frmCreateClass = new frmCreateClass(0, true);
                frmCreateClass.Show(this);
            }

            if (NodeID == PREFIX_KONTAKT)
            {
                frmContact frmContact = new frmContact(0, false, 0);
                frmContact.Show(this);
            }

            if (NodeID == PREFIX_KOMPETENCE)
            {
                frmCreateCompetences frmCreateCompetence = new frmCreateCompetences(0);
                frmCreateCompetence.Show(this);
            }

        }

        private void OpenItemsForEdit(long NodeID)
        {
            // Values below 100000 are Information RowGUIDs, including linked entries, and open
            // frmInformation directly with that id.
            if (NodeID < PREFIX_INFORMATION)
            {
                frmInformation frmInformation = new frmInformation(NodeID);
                frmInformation.Show(this);
            }

            // The strict > leaves every group header unmatched, so Enter or double-click on a
            // header opens nothing. For other nodes, "100003" opens step 3 and "400015" opens
            // contact 15.
            if (NodeID > PREFIX_INFORMATION && NodeID < PREFIX_KLASSE)
            {
                frmCreateProcesStep frmCreateProcesStep = new frmCreateProcesStep(NodeID-PREFIX_INFORMATION);
                frmCreateProcesStep.Show(this);
            }

            if (NodeID > PREFIX_KLASSE && NodeID < PREFIX_SCORE)
            {
                frmCreateClass frmCreateClass = new frmCreateClass(NodeID-PREFIX_KLASSE,false);
                frmCreateClass.Show(this);
            }

            if (NodeID > PREFIX_SCORE && NodeID < PREFIX_KONTAKT)
            {
                frmCreateScore frmCreateScore = new frmCreateScore(NodeID-PREFIX_SCORE,false);
                frmCreateScore.Show(this);
            }

            if (NodeID > PREFIX_KONTAKT && NodeID < PREFIX_KOMPETENCE)
            {
                frmContact frmContact = new frmContact(NodeID-PREFIX_KONTAKT, false,0);
                frmContact.Show(this);
            }

            // This last band has no upper bound, unlike the others.
            if (NodeID > PREFIX_KOMPETENCE)
            {
                frmCreateCompetences frmCreateCompetence = new frmCreateCompetences(NodeID-PREFIX_KOMPETENCE);
                frmCreateCompetence.Show(this);
            }
        }

        private void DeleteItems(long NodeID)
        {
            // Only Information nodes can be deleted; any other node is ignored.
            if (NodeID < PREFIX_INFORMATION)
            {
                DialogResult dr = MessageBox.Show(this, "Do you want to delete this input and all its relations ?", "Delete Input", MessageBoxButtons.YesNoCancel);

                // No and Cancel both leave the data unchanged.
                if (dr == DialogResult.Yes)
                {
                    clsDatabase Database = new clsDatabase();

                    Database.DeleteInformation(NodeID);

                    // The node is not removed here; the tree is rebuilt on the next timer tick.
                    UpdateMainTree = true;
                }

            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // button1 is hidden at start; this changes only the selected node's label in the tree,
            // not the database.
            treeMain.SelectedNode.Text = "davs";
        }

        private void syncronizeDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSyncronize frmSyncronize = new frmSyncronize();
            frmSyncronize.Show(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it stops the timer along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, tree, status strip, checkbox and button, and wires every event handler
        /// used above. The status strip, tooltip checkbox, button1, the Development menu and the
        /// Users Manual item start hidden. timer1 is created inside the components container and
        /// enabled from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFiler = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilesImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilerAfslut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpret = new System.Windows.Forms.ToolStripMenuItem();
            this.procestrinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scoreValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.competencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.syncronizeDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.priraVelDokumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.omPRIRAVELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.developmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMain = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chkEnableToolTips = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFiler,
                this.mnuSearch,
                this.mnuOpret,
                this.mnuReports,
                this.mnuAdmin,
                this.mnuHelp,
                this.developmentToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(844, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFiler
            // 
            this.mnuFiler.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFilesImport,
                this.mnuFilerAfslut});
            this.mnuFiler.Name = "mnuFiler";
            this.mnuFiler.Size = new System.Drawing.Size(37, 20);
            this.mnuFiler.Text = "File";
            // 
            // mnuFilesImport
            // 
            this.mnuFilesImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuImportContacts});
            this.mnuFilesImport.Name = "mnuFilesImport";
            this.mnuFilesImport.Size = new System.Drawing.Size(110, 22);
            this.mnuFilesImport.Text = "Import";
            // 
            // mnuImportContacts
            // 
            this.mnuImportContacts.Name = "mnuImportContacts";
            this.mnuImportContacts.Size = new System.Drawing.Size(121, 22);
            this.mnuImportContacts.Text = "Contacts";
            this.mnuImportContacts.Click += new System.EventHandler(this.mnuImportContacts_Click);
            // 
            // mnuFilerAfslut
            // 
            this.mnuFilerAfslut.Name = "mnuFilerAfslut";
            this.mnuFilerAfslut.Size = new System.Drawing.Size(110, 22);
            this.mnuFilerAfslut.Text = "Exit";
            this.mnuFilerAfslut.Click += new System.EventHandler(this.mnuFilerAfslut_Click);
            // 
            // mnuSearch
            // 
            this.mnuSearch.Name = "mnuSearch";
            this.mnuSearch.Size = new System.Drawing.Size(54, 20);
            this.mnuSearch.Text = "Search";
            // 
            // mnuOpret
            // 
            this.mnuOpret.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.procestrinToolStripMenuItem,
                this.klasseToolStripMenuItem,
                this.scoreValuesToolStripMenuItem,
                this.competencesToolStripMenuItem});
            this.mnuOpret.Name = "mnuOpret";
            this.mnuOpret.Size = new System.Drawing.Size(53, 20);
            this.mnuOpret.Text = "Create";
            // 
            // procestrinToolStripMenuItem
            // 
            this.procestrinToolStripMenuItem.Name = "procestrinToolStripMenuItem";
            this.procestrinToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.procestrinToolStripMenuItem.Text = "Process step";
            this.procestrinToolStripMenuItem.Click += new System.EventHandler(this.procestrinToolStripMenuItem_Click);
            // 
            // klasseToolStripMenuItem
            // 
            this.klasseToolStripMenuItem.Name = "klasseToolStripMenuItem";
            this.klasseToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.klasseToolStripMenuItem.Text = "Class";
            this.klasseToolStripMenuItem.Click += new System.EventHandler(this.klasseToolStripMenuItem_Click);
            // 
            // scoreValuesToolStripMenuItem
            // 
            this.scoreValuesToolStripMenuItem.Name = "scoreValuesToolStripMenuItem";
            this.scoreValuesToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.scoreValuesToolStripMenuItem.Text = "Score Values";
            this.scoreValuesToolStripMenuItem.Click += new System.EventHandler(this.scoreValuesToolStripMenuItem_Click);
            // 
            // competencesToolStripMenuItem
            // 
            this.competencesToolStripMenuItem.Name = "competencesToolStripMenuItem";
            this.competencesToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.competencesToolStripMenuItem.Text = "Competences";
            this.competencesToolStripMenuItem.Click += new System.EventHandler(this.competencesToolStripMenuItem_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(59, 20);
            this.mnuReports.Text = "Reports";
            this.mnuReports.Click += new System.EventHandler(this.mnuReports_Click);
            // 
            // mnuAdmin
            // 
            this.mnuAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.syncronizeDatabaseToolStripMenuItem});
            this.mnuAdmin.Name = "mnuAdmin";
            this.mnuAdmin.Size = new System.Drawing.Size(98, 20);
            this.mnuAdmin.Text = "Administration";
            // 
            // syncronizeDatabaseToolStripMenuItem
            // 
            this.syncronizeDatabaseToolStripMenuItem.Name = "syncronizeDatabaseToolStripMenuItem";
            this.syncronizeDatabaseToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.syncronizeDatabaseToolStripMenuItem.Text = "Syncronize Database";
            this.syncronizeDatabaseToolStripMenuItem.Click += new System.EventHandler(this.syncronizeDatabaseToolStripMenuItem_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.priraVelDokumentationToolStripMenuItem,
                this.toolStripSeparator1,
                this.omPRIRAVELToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Help";
            // 
            // priraVelDokumentationToolStripMenuItem
            // 
            this.priraVelDokumentationToolStripMenuItem.Name = "priraVelDokumentationToolStripMenuItem";
            this.priraVelDokumentationToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.priraVelDokumentationToolStripMenuItem.Text = "Users Manual";
            this.priraVelDokumentationToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // omPRIRAVELToolStripMenuItem
            // 
            this.omPRIRAVELToolStripMenuItem.Name = "omPRIRAVELToolStripMenuItem";
            this.omPRIRAVELToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.omPRIRAVELToolStripMenuItem.Text = "About PRIRAVEL";
            this.omPRIRAVELToolStripMenuItem.Click += new System.EventHandler(this.omPRIRAVELToolStripMenuItem_Click);
            // 
            // developmentToolStripMenuItem
            // 
            this.developmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.test1ToolStripMenuItem});
            this.developmentToolStripMenuItem.Name = "developmentToolStripMenuItem";
            this.developmentToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.developmentToolStripMenuItem.Text = "Development";
            this.developmentToolStripMenuItem.Visible = false;
            // 
            // test1ToolStripMenuItem
            // 
            this.test1ToolStripMenuItem.Name = "test1ToolStripMenuItem";
            this.test1ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.test1ToolStripMenuItem.Text = "Test1";
            this.test1ToolStripMenuItem.Click += new System.EventHandler(this.test1ToolStripMenuItem_Click);
            // 
            // treeMain
            // 
            this.treeMain.Location = new System.Drawing.Point(6, 28);
            this.treeMain.Name = "treeMain";
            this.treeMain.Size = new System.Drawing.Size(303, 596);
            this.treeMain.TabIndex = 1;
            this.treeMain.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeMain_BeforeCollapse);
            this.treeMain.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeMain_BeforeExpand);
            this.treeMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMain_AfterSelect);
            this.treeMain.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMain_NodeMouseDoubleClick);
            this.treeMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeMain_KeyDown);
            this.treeMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeMain_MouseDown);
            this.treeMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeMain_MouseMove);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabel1,
                this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 657);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(844, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chkEnableToolTips
            // 
            this.chkEnableToolTips.AutoSize = true;
            this.chkEnableToolTips.Location = new System.Drawing.Point(6, 661);
            this.chkEnableToolTips.Name = "chkEnableToolTips";
            this.chkEnableToolTips.Size = new System.Drawing.Size(99, 17);
            this.chkEnableToolTips.TabIndex = 4;
            this.chkEnableToolTips.Text = "Enable Tooltips";
            this.chkEnableToolTips.UseVisualStyleBackColor = true;
            this.chkEnableToolTips.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(421, 141);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 24);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 679);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkEnableToolTips);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeMain);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRIRAVEL 2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseUp);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
