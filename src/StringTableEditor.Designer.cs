namespace StringTableEditor
{
    partial class StringTableEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringTableEditor));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mk_StatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mk_GroupLabel = new System.Windows.Forms.Label();
            this.mk_GroupView = new Provisio.Controls.k_ListViewEx();
            this.mk_GroupIdHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mk_GroupNameHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mk_GroupsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mk_InsertGroupsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_RenameGroupsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteGroupsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mk_StringLabel = new System.Windows.Forms.Label();
            this.mk_StringView = new Provisio.Controls.k_ListViewEx();
            this.mk_StringIdViewHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mk_WellKnownNameHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mk_StringViewNameHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mk_StringsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mk_InsertStringContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_EditStringMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteStringStringContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_TranslateStringContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteTranslationStringContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_SelectAllStringContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_StringEditPanel = new System.Windows.Forms.Panel();
            this.mk_CancelBtn = new System.Windows.Forms.Button();
            this.mk_OkBtn = new System.Windows.Forms.Button();
            this.mk_NextFreeIdBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.mk_StringDescriptionEdt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mk_StringText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mk_StringTypeCombo = new System.Windows.Forms.ComboBox();
            this.mk_StringWKNEdt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mk_StringIdEdt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mk_MainMenu = new System.Windows.Forms.MenuStrip();
            this.mk_FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_FileNewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_FileOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_FileSaveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_FileSaveAsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_FileExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.enableWordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_InsertGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_EditRenameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_InsertStringMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_EditEditStringMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteStringMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_InsertTranslationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_DeleteTranslationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_ExtrasMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_ToolsOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_InfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_OpenInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mk_ToolStrip = new System.Windows.Forms.ToolStrip();
            this.mk_NewStringTableBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_OpenBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_SaveFileBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_InsertGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_RenameGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_DeleteGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_InsertStringBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_EditStringBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_DeleteStringBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_TranslateStringBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_DeleteTranslationBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.mk_LangCombo = new System.Windows.Forms.ToolStripComboBox();
            this.mk_Options = new System.Windows.Forms.ToolStripButton();
            this.mk_SearchStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.mk_SearchEdt = new System.Windows.Forms.ToolStripTextBox();
            this.mk_FilterGroupBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_ResetSearchBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.mk_GotoIdEdt = new System.Windows.Forms.ToolStripTextBox();
            this.mk_GotoIdBtn = new System.Windows.Forms.ToolStripButton();
            this.mk_OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.mk_SaveFile = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mk_GroupsContextMenu.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.mk_StringsContextMenu.SuspendLayout();
            this.mk_StringEditPanel.SuspendLayout();
            this.mk_MainMenu.SuspendLayout();
            this.mk_ToolStrip.SuspendLayout();
            this.mk_SearchStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1011, 520);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1011, 591);
            this.toolStripContainer1.TabIndex = 0;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mk_MainMenu);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mk_ToolStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mk_SearchStrip);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_StatusLbl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1011, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // mk_StatusLbl
            // 
            this.mk_StatusLbl.Name = "mk_StatusLbl";
            this.mk_StatusLbl.Size = new System.Drawing.Size(39, 17);
            this.mk_StatusLbl.Text = "Status";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.mk_GroupView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1011, 520);
            this.splitContainer1.SplitterDistance = 301;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::StringTableEditor.Properties.Resources.ste;
            this.panel1.Controls.Add(this.mk_GroupLabel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 23);
            this.panel1.TabIndex = 1;
            // 
            // mk_GroupLabel
            // 
            this.mk_GroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_GroupLabel.AutoEllipsis = true;
            this.mk_GroupLabel.BackColor = System.Drawing.Color.Transparent;
            this.mk_GroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mk_GroupLabel.ForeColor = System.Drawing.Color.White;
            this.mk_GroupLabel.Location = new System.Drawing.Point(0, 0);
            this.mk_GroupLabel.Name = "mk_GroupLabel";
            this.mk_GroupLabel.Size = new System.Drawing.Size(205, 23);
            this.mk_GroupLabel.TabIndex = 4;
            this.mk_GroupLabel.Text = "Groups";
            this.mk_GroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mk_GroupView
            // 
            this.mk_GroupView.AllowDrop = true;
            this.mk_GroupView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_GroupView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mk_GroupIdHeader,
            this.mk_GroupNameHeader});
            this.mk_GroupView.ContextMenuStrip = this.mk_GroupsContextMenu;
            this.mk_GroupView.FullRowSelect = true;
            this.mk_GroupView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mk_GroupView.HideSelection = false;
            this.mk_GroupView.Location = new System.Drawing.Point(0, 23);
            this.mk_GroupView.Name = "mk_GroupView";
            this.mk_GroupView.Size = new System.Drawing.Size(301, 498);
            this.mk_GroupView.TabIndex = 0;
            this.mk_GroupView.UseCompatibleStateImageBehavior = false;
            this.mk_GroupView.View = System.Windows.Forms.View.Details;
            this.mk_GroupView.ItemSelectionChanging += new Provisio.Controls.ListViewItemChangingHandler(this.GroupView_ItemSelectionChanging);
            this.mk_GroupView.Enter += new System.EventHandler(this.GroupView_Enter);
            this.mk_GroupView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupView_KeyDown);
            this.mk_GroupView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.GroupView_ItemSelectionChanged);
            // 
            // mk_GroupIdHeader
            // 
            this.mk_GroupIdHeader.Name = "mk_GroupIdHeader";
            this.mk_GroupIdHeader.Text = global::StringTableEditor.Properties.Resources.Id;
            // 
            // mk_GroupNameHeader
            // 
            this.mk_GroupNameHeader.Name = "mk_GroupNameHeader";
            this.mk_GroupNameHeader.Text = global::StringTableEditor.Properties.Resources.AName;
            this.mk_GroupNameHeader.Width = 220;
            // 
            // mk_GroupsContextMenu
            // 
            this.mk_GroupsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_InsertGroupsContextMenu,
            this.toolStripMenuItem5,
            this.mk_RenameGroupsContextMenu,
            this.mk_DeleteGroupsContextMenu});
            this.mk_GroupsContextMenu.Name = "mk_GroupsContextMenu";
            this.mk_GroupsContextMenu.Size = new System.Drawing.Size(184, 76);
            // 
            // mk_InsertGroupsContextMenu
            // 
            this.mk_InsertGroupsContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertGroupsContextMenu.Image")));
            this.mk_InsertGroupsContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertGroupsContextMenu.Name = "mk_InsertGroupsContextMenu";
            this.mk_InsertGroupsContextMenu.ShortcutKeyDisplayString = "Strg+G";
            this.mk_InsertGroupsContextMenu.Size = new System.Drawing.Size(183, 22);
            this.mk_InsertGroupsContextMenu.Text = global::StringTableEditor.Properties.Resources.InsertGroup;
            this.mk_InsertGroupsContextMenu.Click += new System.EventHandler(this.InsertGroupMenu_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 6);
            // 
            // mk_RenameGroupsContextMenu
            // 
            this.mk_RenameGroupsContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_RenameGroupsContextMenu.Image")));
            this.mk_RenameGroupsContextMenu.Name = "mk_RenameGroupsContextMenu";
            this.mk_RenameGroupsContextMenu.ShortcutKeyDisplayString = "F2";
            this.mk_RenameGroupsContextMenu.Size = new System.Drawing.Size(183, 22);
            this.mk_RenameGroupsContextMenu.Text = global::StringTableEditor.Properties.Resources.RenameGroup;
            this.mk_RenameGroupsContextMenu.Click += new System.EventHandler(this.EditRenameMenu_Click);
            // 
            // mk_DeleteGroupsContextMenu
            // 
            this.mk_DeleteGroupsContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteGroupsContextMenu.Image")));
            this.mk_DeleteGroupsContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_DeleteGroupsContextMenu.Name = "mk_DeleteGroupsContextMenu";
            this.mk_DeleteGroupsContextMenu.ShortcutKeyDisplayString = "Del";
            this.mk_DeleteGroupsContextMenu.Size = new System.Drawing.Size(183, 22);
            this.mk_DeleteGroupsContextMenu.Text = global::StringTableEditor.Properties.Resources.DeleteGroup;
            this.mk_DeleteGroupsContextMenu.Click += new System.EventHandler(this.DeleteGroupsContextMenu_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.MinimumSize = new System.Drawing.Size(500, 300);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1.Controls.Add(this.mk_StringView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.mk_StringEditPanel);
            this.splitContainer2.Size = new System.Drawing.Size(706, 520);
            this.splitContainer2.SplitterDistance = 282;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackgroundImage = global::StringTableEditor.Properties.Resources.ste;
            this.panel2.Controls.Add(this.mk_StringLabel);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(706, 23);
            this.panel2.TabIndex = 1;
            // 
            // mk_StringLabel
            // 
            this.mk_StringLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_StringLabel.AutoEllipsis = true;
            this.mk_StringLabel.BackColor = System.Drawing.Color.Transparent;
            this.mk_StringLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mk_StringLabel.ForeColor = System.Drawing.Color.White;
            this.mk_StringLabel.Location = new System.Drawing.Point(0, 0);
            this.mk_StringLabel.Name = "mk_StringLabel";
            this.mk_StringLabel.Size = new System.Drawing.Size(601, 23);
            this.mk_StringLabel.TabIndex = 2;
            this.mk_StringLabel.Text = "Strings";
            this.mk_StringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mk_StringView
            // 
            this.mk_StringView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_StringView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mk_StringIdViewHeader,
            this.mk_WellKnownNameHeader,
            this.mk_StringViewNameHeader});
            this.mk_StringView.ContextMenuStrip = this.mk_StringsContextMenu;
            this.mk_StringView.FullRowSelect = true;
            this.mk_StringView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mk_StringView.HideSelection = false;
            this.mk_StringView.Location = new System.Drawing.Point(0, 26);
            this.mk_StringView.Name = "mk_StringView";
            this.mk_StringView.ShowItemToolTips = true;
            this.mk_StringView.Size = new System.Drawing.Size(704, 256);
            this.mk_StringView.TabIndex = 0;
            this.mk_StringView.UseCompatibleStateImageBehavior = false;
            this.mk_StringView.View = System.Windows.Forms.View.Details;
            this.mk_StringView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.StringView_MouseDoubleClick);
            this.mk_StringView.ItemSelectionChanging += new Provisio.Controls.ListViewItemChangingHandler(this.StringView_ItemSelectionChanging);
            this.mk_StringView.SelectedIndexChanged += new System.EventHandler(this.mk_StringView_SelectedIndexChanged);
            this.mk_StringView.Enter += new System.EventHandler(this.StringView_Enter);
            this.mk_StringView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StringView_KeyDown);
            this.mk_StringView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.StringView_ItemSelectionChanged);
            this.mk_StringView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StringView_KeyPress);
            // 
            // mk_StringIdViewHeader
            // 
            this.mk_StringIdViewHeader.Name = "mk_StringIdViewHeader";
            this.mk_StringIdViewHeader.Text = global::StringTableEditor.Properties.Resources.Id;
            // 
            // mk_WellKnownNameHeader
            // 
            this.mk_WellKnownNameHeader.Text = "Well Known Name";
            this.mk_WellKnownNameHeader.Width = 130;
            // 
            // mk_StringViewNameHeader
            // 
            this.mk_StringViewNameHeader.Name = "mk_StringViewNameHeader";
            this.mk_StringViewNameHeader.Text = global::StringTableEditor.Properties.Resources.AText;
            this.mk_StringViewNameHeader.Width = 480;
            // 
            // mk_StringsContextMenu
            // 
            this.mk_StringsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_InsertStringContextMenu,
            this.mk_EditStringMenu,
            this.mk_DeleteStringStringContextMenu,
            this.toolStripMenuItem4,
            this.mk_TranslateStringContextMenu,
            this.mk_DeleteTranslationStringContextMenu,
            this.toolStripMenuItem2,
            this.mk_SelectAllStringContextMenu});
            this.mk_StringsContextMenu.Name = "mk_StringsContextMenu";
            this.mk_StringsContextMenu.Size = new System.Drawing.Size(198, 148);
            // 
            // mk_InsertStringContextMenu
            // 
            this.mk_InsertStringContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertStringContextMenu.Image")));
            this.mk_InsertStringContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertStringContextMenu.Name = "mk_InsertStringContextMenu";
            this.mk_InsertStringContextMenu.ShortcutKeyDisplayString = "Ins";
            this.mk_InsertStringContextMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_InsertStringContextMenu.Text = global::StringTableEditor.Properties.Resources.InsertString;
            this.mk_InsertStringContextMenu.Click += new System.EventHandler(this.InsertStringMenu_Click);
            // 
            // mk_EditStringMenu
            // 
            this.mk_EditStringMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_EditStringMenu.Image")));
            this.mk_EditStringMenu.Name = "mk_EditStringMenu";
            this.mk_EditStringMenu.ShortcutKeyDisplayString = "Enter";
            this.mk_EditStringMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_EditStringMenu.Text = "&Edit String";
            this.mk_EditStringMenu.Click += new System.EventHandler(this.EditStringMenu_Click);
            // 
            // mk_DeleteStringStringContextMenu
            // 
            this.mk_DeleteStringStringContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteStringStringContextMenu.Image")));
            this.mk_DeleteStringStringContextMenu.Name = "mk_DeleteStringStringContextMenu";
            this.mk_DeleteStringStringContextMenu.ShortcutKeyDisplayString = "Shift+Del";
            this.mk_DeleteStringStringContextMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_DeleteStringStringContextMenu.Text = global::StringTableEditor.Properties.Resources.DeleteString;
            this.mk_DeleteStringStringContextMenu.Click += new System.EventHandler(this.DeleteStringStringContextMenu_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(194, 6);
            // 
            // mk_TranslateStringContextMenu
            // 
            this.mk_TranslateStringContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_TranslateStringContextMenu.Image")));
            this.mk_TranslateStringContextMenu.Name = "mk_TranslateStringContextMenu";
            this.mk_TranslateStringContextMenu.ShortcutKeyDisplayString = "Enter";
            this.mk_TranslateStringContextMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_TranslateStringContextMenu.Text = global::StringTableEditor.Properties.Resources.TranslateString;
            this.mk_TranslateStringContextMenu.Click += new System.EventHandler(this.TranslateStringContextMenu_Click);
            // 
            // mk_DeleteTranslationStringContextMenu
            // 
            this.mk_DeleteTranslationStringContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteTranslationStringContextMenu.Image")));
            this.mk_DeleteTranslationStringContextMenu.Name = "mk_DeleteTranslationStringContextMenu";
            this.mk_DeleteTranslationStringContextMenu.ShortcutKeyDisplayString = "Del";
            this.mk_DeleteTranslationStringContextMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_DeleteTranslationStringContextMenu.Text = global::StringTableEditor.Properties.Resources.DeleteTranslation;
            this.mk_DeleteTranslationStringContextMenu.Click += new System.EventHandler(this.DeleteTranslationStringContextMenu_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(194, 6);
            // 
            // mk_SelectAllStringContextMenu
            // 
            this.mk_SelectAllStringContextMenu.Name = "mk_SelectAllStringContextMenu";
            this.mk_SelectAllStringContextMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_SelectAllStringContextMenu.Text = global::StringTableEditor.Properties.Resources.SelectAll;
            this.mk_SelectAllStringContextMenu.Click += new System.EventHandler(this.SelectAllStringContextMenu_Click);
            // 
            // mk_StringEditPanel
            // 
            this.mk_StringEditPanel.AutoScroll = true;
            this.mk_StringEditPanel.AutoScrollMinSize = new System.Drawing.Size(337, 0);
            this.mk_StringEditPanel.Controls.Add(this.mk_CancelBtn);
            this.mk_StringEditPanel.Controls.Add(this.mk_OkBtn);
            this.mk_StringEditPanel.Controls.Add(this.mk_NextFreeIdBtn);
            this.mk_StringEditPanel.Controls.Add(this.label5);
            this.mk_StringEditPanel.Controls.Add(this.mk_StringDescriptionEdt);
            this.mk_StringEditPanel.Controls.Add(this.label4);
            this.mk_StringEditPanel.Controls.Add(this.mk_StringText);
            this.mk_StringEditPanel.Controls.Add(this.label3);
            this.mk_StringEditPanel.Controls.Add(this.mk_StringTypeCombo);
            this.mk_StringEditPanel.Controls.Add(this.mk_StringWKNEdt);
            this.mk_StringEditPanel.Controls.Add(this.label2);
            this.mk_StringEditPanel.Controls.Add(this.mk_StringIdEdt);
            this.mk_StringEditPanel.Controls.Add(this.label1);
            this.mk_StringEditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mk_StringEditPanel.Location = new System.Drawing.Point(0, 0);
            this.mk_StringEditPanel.MinimumSize = new System.Drawing.Size(300, 150);
            this.mk_StringEditPanel.Name = "mk_StringEditPanel";
            this.mk_StringEditPanel.Size = new System.Drawing.Size(706, 234);
            this.mk_StringEditPanel.TabIndex = 0;
            // 
            // mk_CancelBtn
            // 
            this.mk_CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_CancelBtn.Location = new System.Drawing.Point(613, 189);
            this.mk_CancelBtn.Name = "mk_CancelBtn";
            this.mk_CancelBtn.Size = new System.Drawing.Size(75, 31);
            this.mk_CancelBtn.TabIndex = 13;
            this.mk_CancelBtn.Text = "&Cancel";
            this.mk_CancelBtn.UseVisualStyleBackColor = true;
            this.mk_CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // mk_OkBtn
            // 
            this.mk_OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_OkBtn.Location = new System.Drawing.Point(506, 189);
            this.mk_OkBtn.Name = "mk_OkBtn";
            this.mk_OkBtn.Size = new System.Drawing.Size(81, 31);
            this.mk_OkBtn.TabIndex = 12;
            this.mk_OkBtn.Text = global::StringTableEditor.Properties.Resources.Translate2;
            this.mk_OkBtn.UseVisualStyleBackColor = true;
            this.mk_OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // mk_NextFreeIdBtn
            // 
            this.mk_NextFreeIdBtn.Location = new System.Drawing.Point(249, 11);
            this.mk_NextFreeIdBtn.Name = "mk_NextFreeIdBtn";
            this.mk_NextFreeIdBtn.Size = new System.Drawing.Size(81, 21);
            this.mk_NextFreeIdBtn.TabIndex = 2;
            this.mk_NextFreeIdBtn.Text = "&Next free ID";
            this.mk_NextFreeIdBtn.UseVisualStyleBackColor = true;
            this.mk_NextFreeIdBtn.Click += new System.EventHandler(this.NextFreeIdBtn_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "&Description:";
            // 
            // mk_StringDescriptionEdt
            // 
            this.mk_StringDescriptionEdt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_StringDescriptionEdt.Location = new System.Drawing.Point(110, 147);
            this.mk_StringDescriptionEdt.Multiline = true;
            this.mk_StringDescriptionEdt.Name = "mk_StringDescriptionEdt";
            this.mk_StringDescriptionEdt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mk_StringDescriptionEdt.Size = new System.Drawing.Size(578, 36);
            this.mk_StringDescriptionEdt.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(74, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "&Text:";
            // 
            // mk_StringText
            // 
            this.mk_StringText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mk_StringText.Location = new System.Drawing.Point(111, 65);
            this.mk_StringText.Multiline = true;
            this.mk_StringText.Name = "mk_StringText";
            this.mk_StringText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mk_StringText.Size = new System.Drawing.Size(577, 76);
            this.mk_StringText.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "&String Type:";
            // 
            // mk_StringTypeCombo
            // 
            this.mk_StringTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mk_StringTypeCombo.FormattingEnabled = true;
            this.mk_StringTypeCombo.Location = new System.Drawing.Point(111, 38);
            this.mk_StringTypeCombo.Name = "mk_StringTypeCombo";
            this.mk_StringTypeCombo.Size = new System.Drawing.Size(132, 21);
            this.mk_StringTypeCombo.TabIndex = 7;
            // 
            // mk_StringWKNEdt
            // 
            this.mk_StringWKNEdt.Location = new System.Drawing.Point(457, 12);
            this.mk_StringWKNEdt.Name = "mk_StringWKNEdt";
            this.mk_StringWKNEdt.Size = new System.Drawing.Size(231, 20);
            this.mk_StringWKNEdt.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(353, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Well-Known Name:";
            // 
            // mk_StringIdEdt
            // 
            this.mk_StringIdEdt.Location = new System.Drawing.Point(111, 12);
            this.mk_StringIdEdt.Name = "mk_StringIdEdt";
            this.mk_StringIdEdt.Size = new System.Drawing.Size(132, 20);
            this.mk_StringIdEdt.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "String &ID:";
            // 
            // mk_MainMenu
            // 
            this.mk_MainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.mk_MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_FileMenu,
            this.mk_EditMenu,
            this.mk_ExtrasMenu,
            this.mk_InfoMenu});
            this.mk_MainMenu.Location = new System.Drawing.Point(0, 0);
            this.mk_MainMenu.Name = "mk_MainMenu";
            this.mk_MainMenu.Size = new System.Drawing.Size(1011, 24);
            this.mk_MainMenu.TabIndex = 0;
            // 
            // mk_FileMenu
            // 
            this.mk_FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_FileNewMenu,
            this.mk_FileOpenMenu,
            this.toolStripMenuItem8,
            this.mk_FileSaveMenu,
            this.mk_FileSaveAsMenu,
            this.toolStripMenuItem1,
            this.mk_FileExitMenu});
            this.mk_FileMenu.Name = "mk_FileMenu";
            this.mk_FileMenu.Size = new System.Drawing.Size(37, 20);
            this.mk_FileMenu.Text = global::StringTableEditor.Properties.Resources.File;
            // 
            // mk_FileNewMenu
            // 
            this.mk_FileNewMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_FileNewMenu.Image")));
            this.mk_FileNewMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_FileNewMenu.Name = "mk_FileNewMenu";
            this.mk_FileNewMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mk_FileNewMenu.Size = new System.Drawing.Size(146, 22);
            this.mk_FileNewMenu.Text = global::StringTableEditor.Properties.Resources.ANew;
            this.mk_FileNewMenu.Click += new System.EventHandler(this.FileNewMenu_Click);
            // 
            // mk_FileOpenMenu
            // 
            this.mk_FileOpenMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_FileOpenMenu.Image")));
            this.mk_FileOpenMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_FileOpenMenu.Name = "mk_FileOpenMenu";
            this.mk_FileOpenMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mk_FileOpenMenu.Size = new System.Drawing.Size(146, 22);
            this.mk_FileOpenMenu.Text = global::StringTableEditor.Properties.Resources.Open;
            this.mk_FileOpenMenu.Click += new System.EventHandler(this.FileOpenMenu_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(143, 6);
            // 
            // mk_FileSaveMenu
            // 
            this.mk_FileSaveMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_FileSaveMenu.Image")));
            this.mk_FileSaveMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_FileSaveMenu.Name = "mk_FileSaveMenu";
            this.mk_FileSaveMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mk_FileSaveMenu.Size = new System.Drawing.Size(146, 22);
            this.mk_FileSaveMenu.Text = global::StringTableEditor.Properties.Resources.Save;
            this.mk_FileSaveMenu.Click += new System.EventHandler(this.FileSaveMenu_Click);
            // 
            // mk_FileSaveAsMenu
            // 
            this.mk_FileSaveAsMenu.Name = "mk_FileSaveAsMenu";
            this.mk_FileSaveAsMenu.Size = new System.Drawing.Size(146, 22);
            this.mk_FileSaveAsMenu.Text = global::StringTableEditor.Properties.Resources.SaveAs;
            this.mk_FileSaveAsMenu.Click += new System.EventHandler(this.FileSaveAsMenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(143, 6);
            // 
            // mk_FileExitMenu
            // 
            this.mk_FileExitMenu.Name = "mk_FileExitMenu";
            this.mk_FileExitMenu.Size = new System.Drawing.Size(146, 22);
            this.mk_FileExitMenu.Text = global::StringTableEditor.Properties.Resources.AExit;
            this.mk_FileExitMenu.Click += new System.EventHandler(this.FileExitMenu_Click);
            // 
            // mk_EditMenu
            // 
            this.mk_EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableWordWrapToolStripMenuItem,
            this.toolStripMenuItem7,
            this.mk_InsertGroupMenu,
            this.mk_EditRenameMenu,
            this.mk_DeleteGroupMenu,
            this.toolStripMenuItem6,
            this.mk_InsertStringMenu,
            this.mk_EditEditStringMenu,
            this.mk_DeleteStringMenu,
            this.toolStripMenuItem3,
            this.mk_InsertTranslationMenu,
            this.mk_DeleteTranslationMenu});
            this.mk_EditMenu.Name = "mk_EditMenu";
            this.mk_EditMenu.Size = new System.Drawing.Size(39, 20);
            this.mk_EditMenu.Text = global::StringTableEditor.Properties.Resources.Edit;
            // 
            // enableWordWrapToolStripMenuItem
            // 
            this.enableWordWrapToolStripMenuItem.Checked = true;
            this.enableWordWrapToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableWordWrapToolStripMenuItem.Name = "enableWordWrapToolStripMenuItem";
            this.enableWordWrapToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.enableWordWrapToolStripMenuItem.Text = "Enable &WordWrap";
            this.enableWordWrapToolStripMenuItem.Click += new System.EventHandler(this.enableWordWrapToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(194, 6);
            // 
            // mk_InsertGroupMenu
            // 
            this.mk_InsertGroupMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertGroupMenu.Image")));
            this.mk_InsertGroupMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertGroupMenu.Name = "mk_InsertGroupMenu";
            this.mk_InsertGroupMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.mk_InsertGroupMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_InsertGroupMenu.Text = global::StringTableEditor.Properties.Resources.InsertGroup2;
            this.mk_InsertGroupMenu.Click += new System.EventHandler(this.InsertGroupMenu_Click);
            // 
            // mk_EditRenameMenu
            // 
            this.mk_EditRenameMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_EditRenameMenu.Image")));
            this.mk_EditRenameMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_EditRenameMenu.Name = "mk_EditRenameMenu";
            this.mk_EditRenameMenu.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mk_EditRenameMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_EditRenameMenu.Text = global::StringTableEditor.Properties.Resources.RenameGroupMenu;
            this.mk_EditRenameMenu.Click += new System.EventHandler(this.EditRenameMenu_Click);
            // 
            // mk_DeleteGroupMenu
            // 
            this.mk_DeleteGroupMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteGroupMenu.Image")));
            this.mk_DeleteGroupMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_DeleteGroupMenu.Name = "mk_DeleteGroupMenu";
            this.mk_DeleteGroupMenu.ShortcutKeyDisplayString = "Del";
            this.mk_DeleteGroupMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_DeleteGroupMenu.Text = global::StringTableEditor.Properties.Resources.DeleteGroup2;
            this.mk_DeleteGroupMenu.Click += new System.EventHandler(this.DeleteGroupMenu_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(194, 6);
            // 
            // mk_InsertStringMenu
            // 
            this.mk_InsertStringMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertStringMenu.Image")));
            this.mk_InsertStringMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertStringMenu.Name = "mk_InsertStringMenu";
            this.mk_InsertStringMenu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.mk_InsertStringMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_InsertStringMenu.Text = global::StringTableEditor.Properties.Resources.InsertString2;
            this.mk_InsertStringMenu.Click += new System.EventHandler(this.InsertStringMenu_Click);
            // 
            // mk_EditEditStringMenu
            // 
            this.mk_EditEditStringMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_EditEditStringMenu.Image")));
            this.mk_EditEditStringMenu.Name = "mk_EditEditStringMenu";
            this.mk_EditEditStringMenu.ShortcutKeyDisplayString = "Enter";
            this.mk_EditEditStringMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_EditEditStringMenu.Text = "&Edit String";
            this.mk_EditEditStringMenu.Click += new System.EventHandler(this.EditEditStringMenu_Click);
            // 
            // mk_DeleteStringMenu
            // 
            this.mk_DeleteStringMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteStringMenu.Image")));
            this.mk_DeleteStringMenu.Name = "mk_DeleteStringMenu";
            this.mk_DeleteStringMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
            this.mk_DeleteStringMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_DeleteStringMenu.Text = global::StringTableEditor.Properties.Resources.DeleteString;
            this.mk_DeleteStringMenu.Click += new System.EventHandler(this.DeleteStringMenu_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(194, 6);
            // 
            // mk_InsertTranslationMenu
            // 
            this.mk_InsertTranslationMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertTranslationMenu.Image")));
            this.mk_InsertTranslationMenu.Name = "mk_InsertTranslationMenu";
            this.mk_InsertTranslationMenu.ShortcutKeyDisplayString = "Enter";
            this.mk_InsertTranslationMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_InsertTranslationMenu.Text = global::StringTableEditor.Properties.Resources.TranslateString2;
            this.mk_InsertTranslationMenu.Click += new System.EventHandler(this.InsertTranslationMenu_Click);
            // 
            // mk_DeleteTranslationMenu
            // 
            this.mk_DeleteTranslationMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteTranslationMenu.Image")));
            this.mk_DeleteTranslationMenu.Name = "mk_DeleteTranslationMenu";
            this.mk_DeleteTranslationMenu.ShortcutKeyDisplayString = "Del";
            this.mk_DeleteTranslationMenu.Size = new System.Drawing.Size(197, 22);
            this.mk_DeleteTranslationMenu.Text = global::StringTableEditor.Properties.Resources.DeleteTranslation2;
            this.mk_DeleteTranslationMenu.Click += new System.EventHandler(this.DeleteTranslationMenu_Click);
            // 
            // mk_ExtrasMenu
            // 
            this.mk_ExtrasMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_ToolsOptionsMenu});
            this.mk_ExtrasMenu.Name = "mk_ExtrasMenu";
            this.mk_ExtrasMenu.Size = new System.Drawing.Size(61, 20);
            this.mk_ExtrasMenu.Text = global::StringTableEditor.Properties.Resources.Options;
            // 
            // mk_ToolsOptionsMenu
            // 
            this.mk_ToolsOptionsMenu.Image = ((System.Drawing.Image)(resources.GetObject("mk_ToolsOptionsMenu.Image")));
            this.mk_ToolsOptionsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_ToolsOptionsMenu.Name = "mk_ToolsOptionsMenu";
            this.mk_ToolsOptionsMenu.Size = new System.Drawing.Size(131, 22);
            this.mk_ToolsOptionsMenu.Text = global::StringTableEditor.Properties.Resources.Languages;
            this.mk_ToolsOptionsMenu.Click += new System.EventHandler(this.ToolsOptionsMenu_Click);
            // 
            // mk_InfoMenu
            // 
            this.mk_InfoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_OpenInfoMenu});
            this.mk_InfoMenu.Name = "mk_InfoMenu";
            this.mk_InfoMenu.Size = new System.Drawing.Size(24, 20);
            this.mk_InfoMenu.Text = global::StringTableEditor.Properties.Resources.InfoMenu;
            // 
            // mk_OpenInfoMenu
            // 
            this.mk_OpenInfoMenu.Name = "mk_OpenInfoMenu";
            this.mk_OpenInfoMenu.Size = new System.Drawing.Size(204, 22);
            this.mk_OpenInfoMenu.Text = global::StringTableEditor.Properties.Resources.About2;
            this.mk_OpenInfoMenu.Click += new System.EventHandler(this.OpenInfoMenu_Click);
            // 
            // mk_ToolStrip
            // 
            this.mk_ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mk_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mk_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mk_NewStringTableBtn,
            this.mk_OpenBtn,
            this.mk_SaveFileBtn,
            this.toolStripSeparator1,
            this.mk_InsertGroupBtn,
            this.mk_RenameGroupBtn,
            this.mk_DeleteGroupBtn,
            this.toolStripSeparator4,
            this.mk_InsertStringBtn,
            this.mk_EditStringBtn,
            this.mk_DeleteStringBtn,
            this.toolStripSeparator5,
            this.mk_TranslateStringBtn,
            this.mk_DeleteTranslationBtn,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.mk_LangCombo,
            this.mk_Options});
            this.mk_ToolStrip.Location = new System.Drawing.Point(3, 24);
            this.mk_ToolStrip.Name = "mk_ToolStrip";
            this.mk_ToolStrip.Size = new System.Drawing.Size(517, 25);
            this.mk_ToolStrip.TabIndex = 1;
            // 
            // mk_NewStringTableBtn
            // 
            this.mk_NewStringTableBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_NewStringTableBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_NewStringTableBtn.Image")));
            this.mk_NewStringTableBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_NewStringTableBtn.Name = "mk_NewStringTableBtn";
            this.mk_NewStringTableBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_NewStringTableBtn.Text = global::StringTableEditor.Properties.Resources.NewStringTableBtn;
            this.mk_NewStringTableBtn.Click += new System.EventHandler(this.FileNewMenu_Click);
            // 
            // mk_OpenBtn
            // 
            this.mk_OpenBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_OpenBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_OpenBtn.Image")));
            this.mk_OpenBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_OpenBtn.Name = "mk_OpenBtn";
            this.mk_OpenBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_OpenBtn.Text = global::StringTableEditor.Properties.Resources.OpenFileBtn;
            this.mk_OpenBtn.Click += new System.EventHandler(this.FileOpenMenu_Click);
            // 
            // mk_SaveFileBtn
            // 
            this.mk_SaveFileBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_SaveFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_SaveFileBtn.Image")));
            this.mk_SaveFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_SaveFileBtn.Name = "mk_SaveFileBtn";
            this.mk_SaveFileBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_SaveFileBtn.Text = global::StringTableEditor.Properties.Resources.SaveFileBtn;
            this.mk_SaveFileBtn.Click += new System.EventHandler(this.FileSaveMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mk_InsertGroupBtn
            // 
            this.mk_InsertGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_InsertGroupBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertGroupBtn.Image")));
            this.mk_InsertGroupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertGroupBtn.Name = "mk_InsertGroupBtn";
            this.mk_InsertGroupBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_InsertGroupBtn.Text = global::StringTableEditor.Properties.Resources.InsertNewGroupBtn;
            this.mk_InsertGroupBtn.Click += new System.EventHandler(this.InsertGroupMenu_Click);
            // 
            // mk_RenameGroupBtn
            // 
            this.mk_RenameGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_RenameGroupBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_RenameGroupBtn.Image")));
            this.mk_RenameGroupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_RenameGroupBtn.Name = "mk_RenameGroupBtn";
            this.mk_RenameGroupBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_RenameGroupBtn.Text = global::StringTableEditor.Properties.Resources.RenameGroup;
            this.mk_RenameGroupBtn.Click += new System.EventHandler(this.RenameGroupBtn_Click);
            // 
            // mk_DeleteGroupBtn
            // 
            this.mk_DeleteGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_DeleteGroupBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteGroupBtn.Image")));
            this.mk_DeleteGroupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_DeleteGroupBtn.Name = "mk_DeleteGroupBtn";
            this.mk_DeleteGroupBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_DeleteGroupBtn.Text = global::StringTableEditor.Properties.Resources.DeleteGroupsBtn;
            this.mk_DeleteGroupBtn.Click += new System.EventHandler(this.DeleteGroupBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // mk_InsertStringBtn
            // 
            this.mk_InsertStringBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_InsertStringBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_InsertStringBtn.Image")));
            this.mk_InsertStringBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_InsertStringBtn.Name = "mk_InsertStringBtn";
            this.mk_InsertStringBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_InsertStringBtn.Text = global::StringTableEditor.Properties.Resources.InsertNewStringBtn;
            this.mk_InsertStringBtn.Click += new System.EventHandler(this.InsertStringMenu_Click);
            // 
            // mk_EditStringBtn
            // 
            this.mk_EditStringBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_EditStringBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_EditStringBtn.Image")));
            this.mk_EditStringBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_EditStringBtn.Name = "mk_EditStringBtn";
            this.mk_EditStringBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_EditStringBtn.Text = "Edit String (Enter)";
            this.mk_EditStringBtn.Click += new System.EventHandler(this.EditStringBtn_Click);
            // 
            // mk_DeleteStringBtn
            // 
            this.mk_DeleteStringBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_DeleteStringBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteStringBtn.Image")));
            this.mk_DeleteStringBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_DeleteStringBtn.Name = "mk_DeleteStringBtn";
            this.mk_DeleteStringBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_DeleteStringBtn.Text = global::StringTableEditor.Properties.Resources.DeleteStringBtn;
            this.mk_DeleteStringBtn.Click += new System.EventHandler(this.DeleteStringBtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // mk_TranslateStringBtn
            // 
            this.mk_TranslateStringBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_TranslateStringBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_TranslateStringBtn.Image")));
            this.mk_TranslateStringBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_TranslateStringBtn.Name = "mk_TranslateStringBtn";
            this.mk_TranslateStringBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_TranslateStringBtn.Text = global::StringTableEditor.Properties.Resources.TranslateString3;
            this.mk_TranslateStringBtn.Click += new System.EventHandler(this.TranslateStringBtn_Click);
            // 
            // mk_DeleteTranslationBtn
            // 
            this.mk_DeleteTranslationBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_DeleteTranslationBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_DeleteTranslationBtn.Image")));
            this.mk_DeleteTranslationBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_DeleteTranslationBtn.Name = "mk_DeleteTranslationBtn";
            this.mk_DeleteTranslationBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_DeleteTranslationBtn.Text = global::StringTableEditor.Properties.Resources.DeleteTransBtn;
            this.mk_DeleteTranslationBtn.Click += new System.EventHandler(this.DeleteTranslationBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel3.Text = "&Translate to:";
            // 
            // mk_LangCombo
            // 
            this.mk_LangCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mk_LangCombo.Name = "mk_LangCombo";
            this.mk_LangCombo.Size = new System.Drawing.Size(140, 25);
            // 
            // mk_Options
            // 
            this.mk_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_Options.Image = ((System.Drawing.Image)(resources.GetObject("mk_Options.Image")));
            this.mk_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_Options.Name = "mk_Options";
            this.mk_Options.Size = new System.Drawing.Size(23, 22);
            this.mk_Options.Text = global::StringTableEditor.Properties.Resources.ShowOptionsBtn;
            this.mk_Options.Click += new System.EventHandler(this.ToolsOptionsMenu_Click);
            // 
            // mk_SearchStrip
            // 
            this.mk_SearchStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mk_SearchStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mk_SearchStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.mk_SearchEdt,
            this.mk_FilterGroupBtn,
            this.mk_ResetSearchBtn,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.mk_GotoIdEdt,
            this.mk_GotoIdBtn});
            this.mk_SearchStrip.Location = new System.Drawing.Point(527, 24);
            this.mk_SearchStrip.Name = "mk_SearchStrip";
            this.mk_SearchStrip.Size = new System.Drawing.Size(411, 25);
            this.mk_SearchStrip.TabIndex = 2;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel1.Text = global::StringTableEditor.Properties.Resources.Filter;
            // 
            // mk_SearchEdt
            // 
            this.mk_SearchEdt.Name = "mk_SearchEdt";
            this.mk_SearchEdt.Size = new System.Drawing.Size(130, 25);
            this.mk_SearchEdt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mk_SearchEdt_KeyUp);
            // 
            // mk_FilterGroupBtn
            // 
            this.mk_FilterGroupBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_FilterGroupBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_FilterGroupBtn.Image")));
            this.mk_FilterGroupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_FilterGroupBtn.Name = "mk_FilterGroupBtn";
            this.mk_FilterGroupBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_FilterGroupBtn.Text = global::StringTableEditor.Properties.Resources.FilterGroup;
            this.mk_FilterGroupBtn.Click += new System.EventHandler(this.FilterGroupBtn_Click);
            // 
            // mk_ResetSearchBtn
            // 
            this.mk_ResetSearchBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_ResetSearchBtn.Image")));
            this.mk_ResetSearchBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_ResetSearchBtn.Name = "mk_ResetSearchBtn";
            this.mk_ResetSearchBtn.Size = new System.Drawing.Size(55, 22);
            this.mk_ResetSearchBtn.Text = global::StringTableEditor.Properties.Resources.Reset;
            this.mk_ResetSearchBtn.Click += new System.EventHandler(this.ResetSearchBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel2.Text = "&Goto ID:";
            // 
            // mk_GotoIdEdt
            // 
            this.mk_GotoIdEdt.Name = "mk_GotoIdEdt";
            this.mk_GotoIdEdt.Size = new System.Drawing.Size(50, 25);
            this.mk_GotoIdEdt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GotoIdEdt_KeyPress);
            // 
            // mk_GotoIdBtn
            // 
            this.mk_GotoIdBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mk_GotoIdBtn.Image = ((System.Drawing.Image)(resources.GetObject("mk_GotoIdBtn.Image")));
            this.mk_GotoIdBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mk_GotoIdBtn.Name = "mk_GotoIdBtn";
            this.mk_GotoIdBtn.Size = new System.Drawing.Size(23, 22);
            this.mk_GotoIdBtn.Text = global::StringTableEditor.Properties.Resources.AGo;
            this.mk_GotoIdBtn.Click += new System.EventHandler(this.GotoIdBtn_Click);
            // 
            // mk_OpenFile
            // 
            this.mk_OpenFile.Filter = "String Table|*.strings|All Files|*.*";
            // 
            // mk_SaveFile
            // 
            this.mk_SaveFile.Filter = "String Table - \"One File\" Format|*.strings|String Table - \"Each File\" Format|*.st" +
                "rings";
            // 
            // StringTableEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 591);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mk_MainMenu;
            this.MinimumSize = new System.Drawing.Size(830, 570);
            this.Name = "StringTableEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StringTableEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StringTableEditor_FormClosing);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mk_GroupsContextMenu.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.mk_StringsContextMenu.ResumeLayout(false);
            this.mk_StringEditPanel.ResumeLayout(false);
            this.mk_StringEditPanel.PerformLayout();
            this.mk_MainMenu.ResumeLayout(false);
            this.mk_MainMenu.PerformLayout();
            this.mk_ToolStrip.ResumeLayout(false);
            this.mk_ToolStrip.PerformLayout();
            this.mk_SearchStrip.ResumeLayout(false);
            this.mk_SearchStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip mk_MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_FileMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_FileOpenMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mk_FileSaveMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_FileSaveAsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mk_FileExitMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_EditMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_ExtrasMenu;
        private System.Windows.Forms.ToolStrip mk_ToolStrip;
        private System.Windows.Forms.ToolStripMenuItem mk_ToolsOptionsMenu;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripMenuItem mk_InfoMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_OpenInfoMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ColumnHeader mk_GroupIdHeader;
        private System.Windows.Forms.ColumnHeader mk_GroupNameHeader;
        private System.Windows.Forms.ColumnHeader mk_StringIdViewHeader;
        private System.Windows.Forms.ColumnHeader mk_StringViewNameHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label mk_GroupLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label mk_StringLabel;
        private System.Windows.Forms.OpenFileDialog mk_OpenFile;
        private System.Windows.Forms.ToolStripMenuItem mk_FileNewMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_EditRenameMenu;
        private System.Windows.Forms.SaveFileDialog mk_SaveFile;
        private System.Windows.Forms.ContextMenuStrip mk_StringsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_InsertStringContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mk_SelectAllStringContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteTranslationStringContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteStringStringContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip mk_GroupsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_InsertGroupsContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mk_RenameGroupsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteGroupsContextMenu;
        private System.Windows.Forms.ToolStripButton mk_NewStringTableBtn;
        private System.Windows.Forms.ToolStripButton mk_OpenBtn;
        private System.Windows.Forms.ToolStripButton mk_SaveFileBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mk_InsertGroupBtn;
        private System.Windows.Forms.ToolStripButton mk_InsertStringBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox mk_LangCombo;
        private System.Windows.Forms.ToolStripButton mk_Options;
        private System.Windows.Forms.ToolStripButton mk_DeleteGroupBtn;
        private System.Windows.Forms.ToolStrip mk_SearchStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox mk_SearchEdt;
        private System.Windows.Forms.ToolStripButton mk_ResetSearchBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox mk_GotoIdEdt;
        private System.Windows.Forms.ToolStripButton mk_GotoIdBtn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripMenuItem mk_TranslateStringContextMenu;
        private System.Windows.Forms.ToolStripButton mk_FilterGroupBtn;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteStringMenu;
        private System.Windows.Forms.ToolStripButton mk_DeleteTranslationBtn;
        private System.Windows.Forms.ToolStripButton mk_DeleteStringBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel mk_StringEditPanel;
        private System.Windows.Forms.Button mk_NextFreeIdBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mk_StringDescriptionEdt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mk_StringText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox mk_StringTypeCombo;
        private System.Windows.Forms.TextBox mk_StringWKNEdt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mk_StringIdEdt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button mk_OkBtn;
        private System.Windows.Forms.ToolStripMenuItem mk_InsertStringMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteTranslationMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_InsertGroupMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_DeleteGroupMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_InsertTranslationMenu;
        private System.Windows.Forms.ToolStripButton mk_RenameGroupBtn;
        private System.Windows.Forms.ToolStripButton mk_TranslateStringBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.Button mk_CancelBtn;
        private Provisio.Controls.k_ListViewEx mk_GroupView;
        private Provisio.Controls.k_ListViewEx mk_StringView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mk_EditStringMenu;
        private System.Windows.Forms.ToolStripMenuItem mk_EditEditStringMenu;
        private System.Windows.Forms.ToolStripButton mk_EditStringBtn;
        private System.Windows.Forms.ToolStripMenuItem enableWordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripStatusLabel mk_StatusLbl;
        private System.Windows.Forms.ColumnHeader mk_WellKnownNameHeader;
    }
}
