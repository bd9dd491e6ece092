/*
 * Shows a small fixed-size modal dialog with the title from the resources and the running
 * assembly's version. Its one button serves as both the accept and the cancel button, so Enter and
 * Escape both close it with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringTableEditor.Properties;

namespace StringTableEditor
{
    /// <summary>
    /// Shows the program's title and version.
    /// </summary>
    class About : Form
    {
        private IContainer components = null;
        private Label mk_TitleLbl;
        private Label mk_VersionLbl;
        private Button mk_OkBtn;

        public About()
        {
            InitializeComponent();

            // The version is read from the assembly's metadata at run time rather than from the
            // resources, and the AutoSize label widens to fit it.
            mk_VersionLbl.Text = string.Format("Version {0}", typeof(About).Assembly.GetName().Version);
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
            this.mk_TitleLbl = new Label();
            this.mk_VersionLbl = new Label();
            this.mk_OkBtn = new Button();
            this.SuspendLayout();
            // 
            // mk_TitleLbl
            // 
            this.mk_TitleLbl.AutoSize = true;
            this.mk_TitleLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mk_TitleLbl.Location = new Point(12, 15);
            this.mk_TitleLbl.Name = "mk_TitleLbl";
            this.mk_TitleLbl.Size = new Size(160, 20);
            this.mk_TitleLbl.TabIndex = 0;
            this.mk_TitleLbl.Text = Resources.StringTableEditorTitle;
            // 
            // mk_VersionLbl
            // 
            this.mk_VersionLbl.AutoSize = true;
            this.mk_VersionLbl.Location = new Point(14, 45);
            this.mk_VersionLbl.Name = "mk_VersionLbl";
            this.mk_VersionLbl.Size = new Size(42, 13);
            this.mk_VersionLbl.TabIndex = 1;
            // 
            // mk_OkBtn
            // 
            this.mk_OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mk_OkBtn.DialogResult = DialogResult.OK;
            this.mk_OkBtn.Location = new Point(179, 76);
            this.mk_OkBtn.Name = "mk_OkBtn";
            this.mk_OkBtn.Size = new Size(93, 28);
            this.mk_OkBtn.TabIndex = 2;
            this.mk_OkBtn.Text = Resources.Ok;
            this.mk_OkBtn.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.mk_OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mk_OkBtn;
            this.ClientSize = new Size(284, 116);
            this.Controls.Add(this.mk_TitleLbl);
            this.Controls.Add(this.mk_VersionLbl);
            this.Controls.Add(this.mk_OkBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
