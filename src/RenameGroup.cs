/*
 * Edits a group's name in place. The constructor fills the text box from the given group. OK
 * writes the box's text straight into that same group object and closes with OK. Cancel or Escape
 * closes without touching it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringTableEditor.Properties;

namespace StringTableEditor
{
    /// <summary>
    /// Edits the name of a group. OK stores the name in the group; Cancel leaves it unchanged.
    /// </summary>
    class RenameGroup : Form
    {
        k_Group mk_Group = null;

        private IContainer components = null;
        private Label label1;
        private TextBox mk_NameEdt;
        private Button mk_OkBtn;
        private Button mk_CancelBtn;

        public RenameGroup(k_Group ak_Group)
        {
            InitializeComponent();

            mk_Group = ak_Group;
            mk_NameEdt.Text = ak_Group.Name;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Any text is stored, the empty string included. The caller sees the new name through
            // the shared group object whatever it does with DialogResult.
            mk_Group.Name = mk_NameEdt.Text;
            DialogResult = DialogResult.OK;
            Close();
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
            this.label1 = new Label();
            this.mk_NameEdt = new TextBox();
            this.mk_OkBtn = new Button();
            this.mk_CancelBtn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = Resources.AName;
            // 
            // mk_NameEdt
            // 
            this.mk_NameEdt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mk_NameEdt.Location = new Point(62, 12);
            this.mk_NameEdt.Name = "mk_NameEdt";
            this.mk_NameEdt.Size = new Size(262, 20);
            this.mk_NameEdt.TabIndex = 1;
            // 
            // mk_OkBtn
            // 
            this.mk_OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mk_OkBtn.Location = new Point(132, 46);
            this.mk_OkBtn.Name = "mk_OkBtn";
            this.mk_OkBtn.Size = new Size(93, 28);
            this.mk_OkBtn.TabIndex = 2;
            this.mk_OkBtn.Text = Resources.Ok;
            this.mk_OkBtn.UseVisualStyleBackColor = true;
            this.mk_OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // mk_CancelBtn
            // 
            this.mk_CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mk_CancelBtn.DialogResult = DialogResult.Cancel;
            this.mk_CancelBtn.Location = new Point(231, 46);
            this.mk_CancelBtn.Name = "mk_CancelBtn";
            this.mk_CancelBtn.Size = new Size(93, 28);
            this.mk_CancelBtn.TabIndex = 3;
            this.mk_CancelBtn.Text = Resources.Cancel;
            this.mk_CancelBtn.UseVisualStyleBackColor = true;
            // 
            // RenameGroup
            // 
            this.AcceptButton = this.mk_OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mk_CancelBtn;
            this.ClientSize = new Size(336, 86);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mk_NameEdt);
            this.Controls.Add(this.mk_OkBtn);
            this.Controls.Add(this.mk_CancelBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.RenameGroup;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
