/*
 * A modal dialog lists every culture known to .NET, each with a checkbox. Rows whose LCID is
 * already a key in the string table's Locales start ticked, and OK rebuilds that collection from
 * the ticked rows. The constructor calls FillCultures after InitializeComponent and after storing
 * the table, so both the list view and the table exist when the rows are built. OK refuses an
 * empty selection and asks before dropping any locale the table already holds. Cancel closes the
 * dialog through its preset DialogResult.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using StringTableEditor.Properties;

namespace StringTableEditor
{
    class Cultures : Form
    {
        /// <summary>
        /// Orders list rows by the text of one subitem column, using culture-sensitive
        /// String.Compare under the current culture; the parameterless constructor leaves the
        /// column at 0.
        /// </summary>
        sealed class ListViewItemComparer : System.Collections.IComparer
        {
            private int mi_Col;
            public ListViewItemComparer()
            {
            }
            public ListViewItemComparer(int ai_Column)
            {
                mi_Col = ai_Column;
            }
            public int Compare(Object ak_X, Object ak_Y)
            {
                // Both arguments must be ListViewItems with at least mi_Col + 1 subitems; every
                // row built by FillCultures has four.
                return String.Compare(((ListViewItem)ak_X).SubItems[mi_Col].Text, ((ListViewItem)ak_Y).SubItems[mi_Col].Text);
            }
        }


        private void FillCultures()
        {
            // Builds one row per culture, ticking rows for locales the table already has.
            mk_Cultures.Items.Clear();

            CultureInfo[] k_Cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (CultureInfo k_Culture in k_Cultures)
            {
                string[] k_Columns = new string[4];
                // The invariant culture keeps the LCID digits in a fixed format; column order must
                // match the four headers: id, name, English name, native name.
                k_Columns[0] = k_Culture.LCID.ToString(CultureInfo.InvariantCulture);
                k_Columns[1] = k_Culture.Name;
                k_Columns[2] = k_Culture.EnglishName;
                k_Columns[3] = k_Culture.NativeName;

                ListViewItem k_Item = new ListViewItem(k_Columns);
                if (mk_StringTable != null)
                {
                    // The match is by LCID alone, so every culture sharing a table LCID is ticked.
                    if (mk_StringTable.Locales.ContainsKey(k_Culture.LCID))
                    {
                        k_Item.Checked = true;
                    }
                }
                // OkBtn_Click reads the LCID back from this CultureInfo rather than parsing the
                // column text.
                k_Item.Tag = k_Culture;
                mk_Cultures.Items.Add(k_Item);
            }

            // Replaces the designer's default text ordering with ordering by English name, which
            // is column index 2.
            mk_Cultures.ListViewItemSorter = new ListViewItemComparer(2);
            mk_Cultures.Sort();
            
        }
        
        k_StringTable mk_StringTable = null;

        private ToolStripComboBox mk_ReturnComboBox;
        private IContainer components = null;
        private Panel panel1;
        private ListView mk_Cultures;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Panel panel2;
        private Button mk_CancelBtn;
        private Button mk_OkBtn;
        private Label label1;

        public Cultures(k_StringTable ak_StringTable)
        {
            InitializeComponent();

            mk_StringTable = ak_StringTable;
            
            FillCultures();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (mk_Cultures.CheckedItems.Count == 0)
            {
                MessageBox.Show(Resources.PleaseSelectLanguage,   Resources.StringTableEditorTitle, MessageBoxButtons.OK,   MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // Set when an unticked row's LCID is still in the table, meaning saving would drop
                // that locale.
                bool lb_Remove = false;
                foreach (ListViewItem k_Item in mk_Cultures.Items)
                {
                    if (k_Item.Checked == false)
                    {
                        if (mk_StringTable.Locales.ContainsKey(((CultureInfo)k_Item.Tag).LCID))
                        {
                            lb_Remove = true;
                        }

                    }
                }

                if (lb_Remove == true)
                {
                    // Answering No returns with the dialog still open and the table untouched.
                    DialogResult lk_Res = MessageBox.Show(Resources.QuestionLostTranslation, Resources.StringTableEditorTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (lk_Res == DialogResult.No)
                    {
                        return;
                    }
                }



                // Clearing happens only after the empty-selection check and the loss confirmation,
                // so either refusal leaves the table's locales unchanged. The list is then rebuilt
                // solely from ticked rows, keyed by LCID; cultures sharing an LCID give one locale.
                mk_StringTable.Locales.Clear();

                k_Locale locale;
                foreach (ListViewItem k_Item in mk_Cultures.Items)
                {
                    if (k_Item.Checked)
                    {
                        locale = new k_Locale(((CultureInfo)k_Item.Tag).LCID);
                        mk_StringTable.Locales[locale.LocaleId] = locale;
                    }
                }
                // Setting DialogResult lets the caller of ShowDialog see OK.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Cultures));
            this.panel1 = new Panel();
            this.mk_Cultures = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.panel2 = new Panel();
            this.mk_CancelBtn = new Button();
            this.mk_OkBtn = new Button();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.mk_Cultures);
            this.panel1.Location = new Point(14, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(427, 352);
            this.panel1.TabIndex = 0;
            // 
            // mk_Cultures
            // 
            this.mk_Cultures.CheckBoxes = true;
            this.mk_Cultures.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4});
            this.mk_Cultures.Dock = DockStyle.Fill;
            this.mk_Cultures.FullRowSelect = true;
            this.mk_Cultures.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.mk_Cultures.HideSelection = false;
            this.mk_Cultures.Location = new Point(0, 0);
            this.mk_Cultures.Name = "mk_Cultures";
            this.mk_Cultures.Size = new Size(427, 352);
            this.mk_Cultures.Sorting = SortOrder.Ascending;
            this.mk_Cultures.TabIndex = 0;
            this.mk_Cultures.UseCompatibleStateImageBehavior = false;
            this.mk_Cultures.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = Resources.LocaleId;
            this.columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = Resources.Name;
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = Resources.EnglishName;
            this.columnHeader3.Width = 148;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = Resources.NativeName;
            this.columnHeader4.Width = 119;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.mk_CancelBtn);
            this.panel2.Controls.Add(this.mk_OkBtn);
            this.panel2.Location = new Point(14, 395);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(427, 43);
            this.panel2.TabIndex = 3;
            // 
            // mk_CancelBtn
            // 
            this.mk_CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mk_CancelBtn.DialogResult = DialogResult.Cancel;
            this.mk_CancelBtn.Location = new Point(231, 7);
            this.mk_CancelBtn.Name = "mk_CancelBtn";
            this.mk_CancelBtn.Size = new Size(93, 28);
            this.mk_CancelBtn.TabIndex = 4;
            this.mk_CancelBtn.Text = Resources.Cancel;
            this.mk_CancelBtn.UseVisualStyleBackColor = true;
            // 
            // mk_OkBtn
            // 
            this.mk_OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mk_OkBtn.Location = new Point(102, 7);
            this.mk_OkBtn.Name = "mk_OkBtn";
            this.mk_OkBtn.Size = new Size(93, 28);
            this.mk_OkBtn.TabIndex = 3;
            this.mk_OkBtn.Text = Resources.Ok;
            this.mk_OkBtn.UseVisualStyleBackColor = true;
            this.mk_OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(175, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = Resources.IncludedCultures;
            // 
            // Cultures
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(456, 443);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cultures";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.LangTitle;
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
