namespace NPC_mod
{
    partial class Form1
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

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.gBNPC = new System.Windows.Forms.GroupBox();
            this.splitContainer_Portrait_Other = new System.Windows.Forms.SplitContainer();
            this.btLoadExternalPortrait = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btAddNewPortrait = new System.Windows.Forms.Button();
            this.pBNewPortraits = new System.Windows.Forms.PictureBox();
            this.btResetImage = new System.Windows.Forms.Button();
            this.btNextPicture = new System.Windows.Forms.Button();
            this.pBCurrentPortrait = new System.Windows.Forms.PictureBox();
            this.btPreviousPicture = new System.Windows.Forms.Button();
            this.splitContainer_Description_others = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Mods_deleteMods = new System.Windows.Forms.SplitContainer();
            this.cB_deleteMOD = new System.Windows.Forms.CheckBox();
            this.cB_clearCustomPortrait = new System.Windows.Forms.CheckBox();
            this.cB_MeetNPCAtLowestLevel = new System.Windows.Forms.CheckBox();
            this.tBDescription = new System.Windows.Forms.TextBox();
            this.dGV_NPCs = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList_defaultPortraits = new System.Windows.Forms.ImageList(this.components);
            this.bt_installMOD = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.oFD_LoadExternalImage = new System.Windows.Forms.OpenFileDialog();
            this.gBNPC.SuspendLayout();
            this.splitContainer_Portrait_Other.Panel1.SuspendLayout();
            this.splitContainer_Portrait_Other.Panel2.SuspendLayout();
            this.splitContainer_Portrait_Other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBNewPortraits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBCurrentPortrait)).BeginInit();
            this.splitContainer_Description_others.Panel1.SuspendLayout();
            this.splitContainer_Description_others.Panel2.SuspendLayout();
            this.splitContainer_Description_others.SuspendLayout();
            this.splitContainer_Mods_deleteMods.Panel1.SuspendLayout();
            this.splitContainer_Mods_deleteMods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_NPCs)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBNPC
            // 
            this.gBNPC.BackColor = System.Drawing.Color.Transparent;
            this.gBNPC.Controls.Add(this.splitContainer_Portrait_Other);
            this.gBNPC.Location = new System.Drawing.Point(670, 40);
            this.gBNPC.Name = "gBNPC";
            this.gBNPC.Size = new System.Drawing.Size(436, 459);
            this.gBNPC.TabIndex = 0;
            this.gBNPC.TabStop = false;
            this.gBNPC.Text = "Name";
            // 
            // splitContainer_Portrait_Other
            // 
            this.splitContainer_Portrait_Other.BackColor = System.Drawing.Color.Gainsboro;
            this.splitContainer_Portrait_Other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Portrait_Other.Location = new System.Drawing.Point(3, 16);
            this.splitContainer_Portrait_Other.Name = "splitContainer_Portrait_Other";
            this.splitContainer_Portrait_Other.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Portrait_Other.Panel1
            // 
            this.splitContainer_Portrait_Other.Panel1.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.btLoadExternalPortrait);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.label2);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.label1);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.btAddNewPortrait);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.pBNewPortraits);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.btResetImage);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.btNextPicture);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.pBCurrentPortrait);
            this.splitContainer_Portrait_Other.Panel1.Controls.Add(this.btPreviousPicture);
            // 
            // splitContainer_Portrait_Other.Panel2
            // 
            this.splitContainer_Portrait_Other.Panel2.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Portrait_Other.Panel2.Controls.Add(this.splitContainer_Description_others);
            this.splitContainer_Portrait_Other.Size = new System.Drawing.Size(430, 440);
            this.splitContainer_Portrait_Other.SplitterDistance = 201;
            this.splitContainer_Portrait_Other.TabIndex = 0;
            // 
            // btLoadExternalPortrait
            // 
            this.btLoadExternalPortrait.Enabled = false;
            this.btLoadExternalPortrait.Location = new System.Drawing.Point(144, 159);
            this.btLoadExternalPortrait.Name = "btLoadExternalPortrait";
            this.btLoadExternalPortrait.Size = new System.Drawing.Size(139, 23);
            this.btLoadExternalPortrait.TabIndex = 16;
            this.btLoadExternalPortrait.Text = "load external image";
            this.btLoadExternalPortrait.UseVisualStyleBackColor = true;
            this.btLoadExternalPortrait.Click += new System.EventHandler(this.btLoadExternalPortrait_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(293, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Current Portrait";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(25, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Portrait mods";
            // 
            // btAddNewPortrait
            // 
            this.btAddNewPortrait.Enabled = false;
            this.btAddNewPortrait.Location = new System.Drawing.Point(144, 86);
            this.btAddNewPortrait.Name = "btAddNewPortrait";
            this.btAddNewPortrait.Size = new System.Drawing.Size(139, 23);
            this.btAddNewPortrait.TabIndex = 13;
            this.btAddNewPortrait.Text = "-->";
            this.btAddNewPortrait.UseVisualStyleBackColor = true;
            this.btAddNewPortrait.Click += new System.EventHandler(this.btAddNewPortrait_Click);
            // 
            // pBNewPortraits
            // 
            this.pBNewPortraits.BackColor = System.Drawing.Color.Transparent;
            this.pBNewPortraits.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pBNewPortraits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pBNewPortraits.Location = new System.Drawing.Point(28, 30);
            this.pBNewPortraits.Name = "pBNewPortraits";
            this.pBNewPortraits.Size = new System.Drawing.Size(101, 123);
            this.pBNewPortraits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBNewPortraits.TabIndex = 12;
            this.pBNewPortraits.TabStop = false;
            // 
            // btResetImage
            // 
            this.btResetImage.Enabled = false;
            this.btResetImage.Location = new System.Drawing.Point(296, 159);
            this.btResetImage.Name = "btResetImage";
            this.btResetImage.Size = new System.Drawing.Size(101, 23);
            this.btResetImage.TabIndex = 11;
            this.btResetImage.Text = "default image";
            this.btResetImage.UseVisualStyleBackColor = true;
            this.btResetImage.Click += new System.EventHandler(this.btResetImage_Click);
            // 
            // btNextPicture
            // 
            this.btNextPicture.Enabled = false;
            this.btNextPicture.Location = new System.Drawing.Point(81, 159);
            this.btNextPicture.Name = "btNextPicture";
            this.btNextPicture.Size = new System.Drawing.Size(48, 23);
            this.btNextPicture.TabIndex = 10;
            this.btNextPicture.Text = "->";
            this.btNextPicture.UseVisualStyleBackColor = true;
            this.btNextPicture.Click += new System.EventHandler(this.btNextPicture_Click);
            // 
            // pBCurrentPortrait
            // 
            this.pBCurrentPortrait.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pBCurrentPortrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pBCurrentPortrait.Location = new System.Drawing.Point(296, 30);
            this.pBCurrentPortrait.Name = "pBCurrentPortrait";
            this.pBCurrentPortrait.Size = new System.Drawing.Size(101, 123);
            this.pBCurrentPortrait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBCurrentPortrait.TabIndex = 7;
            this.pBCurrentPortrait.TabStop = false;
            // 
            // btPreviousPicture
            // 
            this.btPreviousPicture.Enabled = false;
            this.btPreviousPicture.Location = new System.Drawing.Point(28, 159);
            this.btPreviousPicture.Name = "btPreviousPicture";
            this.btPreviousPicture.Size = new System.Drawing.Size(47, 23);
            this.btPreviousPicture.TabIndex = 8;
            this.btPreviousPicture.Text = "<-";
            this.btPreviousPicture.UseVisualStyleBackColor = true;
            this.btPreviousPicture.Click += new System.EventHandler(this.btPreviousPicture_Click);
            // 
            // splitContainer_Description_others
            // 
            this.splitContainer_Description_others.BackColor = System.Drawing.Color.Gainsboro;
            this.splitContainer_Description_others.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Description_others.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Description_others.Name = "splitContainer_Description_others";
            // 
            // splitContainer_Description_others.Panel1
            // 
            this.splitContainer_Description_others.Panel1.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Description_others.Panel1.Controls.Add(this.splitContainer_Mods_deleteMods);
            // 
            // splitContainer_Description_others.Panel2
            // 
            this.splitContainer_Description_others.Panel2.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Description_others.Panel2.Controls.Add(this.tBDescription);
            this.splitContainer_Description_others.Size = new System.Drawing.Size(430, 235);
            this.splitContainer_Description_others.SplitterDistance = 215;
            this.splitContainer_Description_others.TabIndex = 0;
            // 
            // splitContainer_Mods_deleteMods
            // 
            this.splitContainer_Mods_deleteMods.BackColor = System.Drawing.Color.Gainsboro;
            this.splitContainer_Mods_deleteMods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Mods_deleteMods.IsSplitterFixed = true;
            this.splitContainer_Mods_deleteMods.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Mods_deleteMods.Name = "splitContainer_Mods_deleteMods";
            this.splitContainer_Mods_deleteMods.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Mods_deleteMods.Panel1
            // 
            this.splitContainer_Mods_deleteMods.Panel1.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Mods_deleteMods.Panel1.Controls.Add(this.cB_deleteMOD);
            this.splitContainer_Mods_deleteMods.Panel1.Controls.Add(this.cB_clearCustomPortrait);
            this.splitContainer_Mods_deleteMods.Panel1.Controls.Add(this.cB_MeetNPCAtLowestLevel);
            // 
            // splitContainer_Mods_deleteMods.Panel2
            // 
            this.splitContainer_Mods_deleteMods.Panel2.BackColor = System.Drawing.Color.Peru;
            this.splitContainer_Mods_deleteMods.Size = new System.Drawing.Size(215, 235);
            this.splitContainer_Mods_deleteMods.SplitterDistance = 85;
            this.splitContainer_Mods_deleteMods.TabIndex = 0;
            // 
            // cB_deleteMOD
            // 
            this.cB_deleteMOD.AutoSize = true;
            this.cB_deleteMOD.Enabled = false;
            this.cB_deleteMOD.Location = new System.Drawing.Point(16, 60);
            this.cB_deleteMOD.Name = "cB_deleteMOD";
            this.cB_deleteMOD.Size = new System.Drawing.Size(83, 17);
            this.cB_deleteMOD.TabIndex = 6;
            this.cB_deleteMOD.Text = "delete MOD";
            this.cB_deleteMOD.UseVisualStyleBackColor = true;
            this.cB_deleteMOD.CheckedChanged += new System.EventHandler(this.cB_deleteMOD_CheckedChanged);
            // 
            // cB_clearCustomPortrait
            // 
            this.cB_clearCustomPortrait.AutoSize = true;
            this.cB_clearCustomPortrait.Enabled = false;
            this.cB_clearCustomPortrait.Location = new System.Drawing.Point(16, 37);
            this.cB_clearCustomPortrait.Name = "cB_clearCustomPortrait";
            this.cB_clearCustomPortrait.Size = new System.Drawing.Size(113, 17);
            this.cB_clearCustomPortrait.TabIndex = 5;
            this.cB_clearCustomPortrait.Text = "clear Portrait mods";
            this.cB_clearCustomPortrait.UseVisualStyleBackColor = true;
            this.cB_clearCustomPortrait.CheckedChanged += new System.EventHandler(this.cB_clearCustomPortrait_CheckedChanged);
            // 
            // cB_MeetNPCAtLowestLevel
            // 
            this.cB_MeetNPCAtLowestLevel.AutoSize = true;
            this.cB_MeetNPCAtLowestLevel.Enabled = false;
            this.cB_MeetNPCAtLowestLevel.Location = new System.Drawing.Point(16, 12);
            this.cB_MeetNPCAtLowestLevel.Name = "cB_MeetNPCAtLowestLevel";
            this.cB_MeetNPCAtLowestLevel.Size = new System.Drawing.Size(101, 17);
            this.cB_MeetNPCAtLowestLevel.TabIndex = 4;
            this.cB_MeetNPCAtLowestLevel.Text = "NPC have 0 XP";
            this.cB_MeetNPCAtLowestLevel.UseVisualStyleBackColor = true;
            this.cB_MeetNPCAtLowestLevel.CheckedChanged += new System.EventHandler(this.cB_MeetNPCAtLevel1_CheckedChanged);
            // 
            // tBDescription
            // 
            this.tBDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBDescription.Location = new System.Drawing.Point(0, 0);
            this.tBDescription.Multiline = true;
            this.tBDescription.Name = "tBDescription";
            this.tBDescription.ReadOnly = true;
            this.tBDescription.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.tBDescription.Size = new System.Drawing.Size(211, 235);
            this.tBDescription.TabIndex = 0;
            // 
            // dGV_NPCs
            // 
            this.dGV_NPCs.AllowUserToAddRows = false;
            this.dGV_NPCs.AllowUserToDeleteRows = false;
            this.dGV_NPCs.AllowUserToResizeColumns = false;
            this.dGV_NPCs.AllowUserToResizeRows = false;
            this.dGV_NPCs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dGV_NPCs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_NPCs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column3,
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column6});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_NPCs.DefaultCellStyle = dataGridViewCellStyle1;
            this.dGV_NPCs.Location = new System.Drawing.Point(12, 40);
            this.dGV_NPCs.MultiSelect = false;
            this.dGV_NPCs.Name = "dGV_NPCs";
            this.dGV_NPCs.ReadOnly = true;
            this.dGV_NPCs.RowHeadersVisible = false;
            this.dGV_NPCs.RowTemplate.Height = 50;
            this.dGV_NPCs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_NPCs.Size = new System.Drawing.Size(630, 491);
            this.dGV_NPCs.TabIndex = 2;
            this.dGV_NPCs.SelectionChanged += new System.EventHandler(this.dGV_NPCs_SelectionChanged);
            // 
            // Column5
            // 
            this.Column5.HeaderText = "#";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 40;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MOD";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 40;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Picture";
            this.Column1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 70F;
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.HeaderText = "currently installed MODs";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 200;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.HeaderText = "MODs to install";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // imageList_defaultPortraits
            // 
            this.imageList_defaultPortraits.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_defaultPortraits.ImageStream")));
            this.imageList_defaultPortraits.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_defaultPortraits.Images.SetKeyName(0, "ajantis.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(1, "branwen.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(2, "coran.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(3, "dynaheir.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(4, "edwin.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(5, "eldoth.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(6, "faldorn.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(7, "garrick.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(8, "imoen.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(9, "jaheira.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(10, "kagain.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(11, "khalid.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(12, "kivan.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(13, "minsc.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(14, "montaron.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(15, "quayle.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(16, "safana.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(17, "sharteel.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(18, "skie.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(19, "tiax.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(20, "viconia.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(21, "xan.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(22, "xzar.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(23, "yeslick.gif");
            this.imageList_defaultPortraits.Images.SetKeyName(24, "alora.jpg");
            // 
            // bt_installMOD
            // 
            this.bt_installMOD.Enabled = false;
            this.bt_installMOD.Location = new System.Drawing.Point(670, 505);
            this.bt_installMOD.Name = "bt_installMOD";
            this.bt_installMOD.Size = new System.Drawing.Size(132, 26);
            this.bt_installMOD.TabIndex = 3;
            this.bt_installMOD.Text = "install slected mods";
            this.bt_installMOD.UseVisualStyleBackColor = true;
            this.bt_installMOD.Click += new System.EventHandler(this.bt_installMOD_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Please select your BG:EE install Folder (00766)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1126, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Open";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // oFD_LoadExternalImage
            // 
            this.oFD_LoadExternalImage.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Peru;
            this.ClientSize = new System.Drawing.Size(1126, 543);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.bt_installMOD);
            this.Controls.Add(this.dGV_NPCs);
            this.Controls.Add(this.gBNPC);
            this.Name = "Form1";
            this.Text = "BG:EE NPC MOD installer - crated by Jordan  (version: alpha 6)";
            this.gBNPC.ResumeLayout(false);
            this.splitContainer_Portrait_Other.Panel1.ResumeLayout(false);
            this.splitContainer_Portrait_Other.Panel1.PerformLayout();
            this.splitContainer_Portrait_Other.Panel2.ResumeLayout(false);
            this.splitContainer_Portrait_Other.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBNewPortraits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBCurrentPortrait)).EndInit();
            this.splitContainer_Description_others.Panel1.ResumeLayout(false);
            this.splitContainer_Description_others.Panel2.ResumeLayout(false);
            this.splitContainer_Description_others.Panel2.PerformLayout();
            this.splitContainer_Description_others.ResumeLayout(false);
            this.splitContainer_Mods_deleteMods.Panel1.ResumeLayout(false);
            this.splitContainer_Mods_deleteMods.Panel1.PerformLayout();
            this.splitContainer_Mods_deleteMods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_NPCs)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gBNPC;
        private System.Windows.Forms.DataGridView dGV_NPCs;
        private System.Windows.Forms.ImageList imageList_defaultPortraits;
        private System.Windows.Forms.SplitContainer splitContainer_Description_others;
        private System.Windows.Forms.Button btNextPicture;
        private System.Windows.Forms.Button btPreviousPicture;
        private System.Windows.Forms.PictureBox pBCurrentPortrait;
        private System.Windows.Forms.Button bt_installMOD;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox cB_MeetNPCAtLowestLevel;
        private System.Windows.Forms.SplitContainer splitContainer_Portrait_Other;
        private System.Windows.Forms.TextBox tBDescription;
        private System.Windows.Forms.Button btResetImage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.PictureBox pBNewPortraits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btAddNewPortrait;
        private System.Windows.Forms.Button btLoadExternalPortrait;
        private System.Windows.Forms.CheckBox cB_clearCustomPortrait;
        private System.Windows.Forms.OpenFileDialog oFD_LoadExternalImage;
        private System.Windows.Forms.SplitContainer splitContainer_Mods_deleteMods;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.CheckBox cB_deleteMOD;
    }
}
