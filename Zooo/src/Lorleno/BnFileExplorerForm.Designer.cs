namespace Lorleno
{
    partial class BnFileExplorerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BnFileExplorerForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.checkFastMode = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGoUp = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbNewFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbCatFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPull = new System.Windows.Forms.ToolStripButton();
            this.tsbPush = new System.Windows.Forms.ToolStripButton();
            this.btnGotoRoot = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvFolders = new System.Windows.Forms.TreeView();
            this.imageListFolder = new System.Windows.Forms.ImageList(this.components);
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chPermission = new System.Windows.Forms.ColumnHeader();
            this.chOwner = new System.Windows.Forms.ColumnHeader();
            this.chGroup = new System.Windows.Forms.ColumnHeader();
            this.chCnt = new System.Windows.Forms.ColumnHeader();
            this.cMenuListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCatFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPullFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListFiles = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cMenuListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.checkFastMode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.btnGotoRoot);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.tbPath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 68);
            this.panel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = global::Lorleno.Properties.Resources.file_refresh_16;
            this.btnRefresh.Location = new System.Drawing.Point(801, 36);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(21, 21);
            this.btnRefresh.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnRefresh, "Refresh");
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // checkFastMode
            // 
            this.checkFastMode.AutoSize = true;
            this.checkFastMode.Checked = true;
            this.checkFastMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFastMode.Location = new System.Drawing.Point(834, 38);
            this.checkFastMode.Name = "checkFastMode";
            this.checkFastMode.Size = new System.Drawing.Size(84, 16);
            this.checkFastMode.TabIndex = 6;
            this.checkFastMode.Text = "Fast Mode";
            this.toolTip1.SetToolTip(this.checkFastMode, "하위경로를 탐색하지 않도록 설정합니다.");
            this.checkFastMode.UseVisualStyleBackColor = true;
            this.checkFastMode.CheckedChanged += new System.EventHandler(this.checkFastMode_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "Path :";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbConnect,
            this.toolStripSeparator2,
            this.tsbGoUp,
            this.tsbRefresh,
            this.tsbDelete,
            this.tsbNewFolder,
            this.tsbRename,
            this.toolStripSeparator3,
            this.tsbPreview,
            this.tsbCatFile,
            this.toolStripSeparator1,
            this.tsbPull,
            this.tsbPush});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 31);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbConnect
            // 
            this.tsbConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbConnect.Image")));
            this.tsbConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConnect.Name = "tsbConnect";
            this.tsbConnect.Size = new System.Drawing.Size(66, 28);
            this.tsbConnect.Text = "CONNECT";
            this.tsbConnect.Click += new System.EventHandler(this.tsbConnect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbGoUp
            // 
            this.tsbGoUp.Image = global::Lorleno.Properties.Resources.UpDir;
            this.tsbGoUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGoUp.Name = "tsbGoUp";
            this.tsbGoUp.Size = new System.Drawing.Size(103, 28);
            this.tsbGoUp.Text = "한 수준 위로";
            this.tsbGoUp.ToolTipText = "Go to parents directory.";
            this.tsbGoUp.Click += new System.EventHandler(this.tsbGoUp_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::Lorleno.Properties.Resources.file_refresh_24;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(74, 28);
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.ToolTipText = "Refresh File List(F5)";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::Lorleno.Properties.Resources.file_delete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(59, 28);
            this.tsbDelete.Text = "삭제";
            this.tsbDelete.ToolTipText = "Delete selected files(Del)";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbNewFolder
            // 
            this.tsbNewFolder.Image = global::Lorleno.Properties.Resources.NewFolder1;
            this.tsbNewFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewFolder.Name = "tsbNewFolder";
            this.tsbNewFolder.Size = new System.Drawing.Size(71, 28);
            this.tsbNewFolder.Text = "새폴더";
            this.tsbNewFolder.ToolTipText = "Make new directory (F7)";
            this.tsbNewFolder.Click += new System.EventHandler(this.tsbNewFolder_Click);
            // 
            // tsbRename
            // 
            this.tsbRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRename.Name = "tsbRename";
            this.tsbRename.Size = new System.Drawing.Size(75, 28);
            this.tsbRename.Text = "이름 바꾸기";
            this.tsbRename.ToolTipText = "Rename (F2)";
            this.tsbRename.Click += new System.EventHandler(this.tsbRename_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = global::Lorleno.Properties.Resources.file_preview;
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(61, 28);
            this.tsbPreview.Text = "View";
            this.tsbPreview.ToolTipText = "Preview selected file";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbCatFile
            // 
            this.tsbCatFile.Image = global::Lorleno.Properties.Resources.file_cat;
            this.tsbCatFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCatFile.Name = "tsbCatFile";
            this.tsbCatFile.Size = new System.Drawing.Size(53, 28);
            this.tsbCatFile.Text = "Cat";
            this.tsbCatFile.ToolTipText = "'cat' this file";
            this.tsbCatFile.Click += new System.EventHandler(this.tsbCatFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPull
            // 
            this.tsbPull.Image = global::Lorleno.Properties.Resources.file_pull;
            this.tsbPull.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPull.Name = "tsbPull";
            this.tsbPull.Size = new System.Drawing.Size(60, 28);
            this.tsbPull.Text = "Save";
            this.tsbPull.ToolTipText = "Pull (Phone→PC) (Ctrl+S)";
            this.tsbPull.Click += new System.EventHandler(this.tsbPull_Click);
            // 
            // tsbPush
            // 
            this.tsbPush.Image = global::Lorleno.Properties.Resources.file_push;
            this.tsbPush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPush.Name = "tsbPush";
            this.tsbPush.Size = new System.Drawing.Size(61, 28);
            this.tsbPush.Text = "Push";
            this.tsbPush.ToolTipText = "Push (PC→Phone)";
            this.tsbPush.Click += new System.EventHandler(this.tsbPush_Click);
            // 
            // btnGotoRoot
            // 
            this.btnGotoRoot.BackColor = System.Drawing.Color.White;
            this.btnGotoRoot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGotoRoot.Image = global::Lorleno.Properties.Resources.file_root_16;
            this.btnGotoRoot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGotoRoot.Location = new System.Drawing.Point(60, 36);
            this.btnGotoRoot.Name = "btnGotoRoot";
            this.btnGotoRoot.Size = new System.Drawing.Size(45, 21);
            this.btnGotoRoot.TabIndex = 2;
            this.btnGotoRoot.Text = "/";
            this.btnGotoRoot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnGotoRoot, "Root Directory 탐색");
            this.btnGotoRoot.UseVisualStyleBackColor = false;
            this.btnGotoRoot.Click += new System.EventHandler(this.btnGotoRoot_Click);
            // 
            // btnGo
            // 
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Location = new System.Drawing.Point(114, 36);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(48, 21);
            this.btnGo.TabIndex = 2;
            this.btnGo.Text = "GO";
            this.toolTip1.SetToolTip(this.btnGo, "해당 경로 탐색");
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // tbPath
            // 
            this.tbPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPath.Location = new System.Drawing.Point(161, 36);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(641, 21);
            this.tbPath.TabIndex = 1;
            this.tbPath.Text = "/";
            this.toolTip1.SetToolTip(this.tbPath, "탐색중인 경로");
            this.tbPath.WordWrap = false;
            this.tbPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPath_KeyDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 68);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvFolders);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvFiles);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 569);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 1;
            // 
            // tvFolders
            // 
            this.tvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolders.ImageIndex = 0;
            this.tvFolders.ImageList = this.imageListFolder;
            this.tvFolders.Location = new System.Drawing.Point(0, 0);
            this.tvFolders.Name = "tvFolders";
            this.tvFolders.SelectedImageIndex = 0;
            this.tvFolders.Size = new System.Drawing.Size(340, 569);
            this.tvFolders.TabIndex = 0;
            this.tvFolders.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFolders_BeforeExpand);
            this.tvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterSelect);
            // 
            // imageListFolder
            // 
            this.imageListFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFolder.ImageStream")));
            this.imageListFolder.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFolder.Images.SetKeyName(0, "file_folder.png");
            this.imageListFolder.Images.SetKeyName(1, "file_folder_close.png");
            this.imageListFolder.Images.SetKeyName(2, "file_link.png");
            this.imageListFolder.Images.SetKeyName(3, "file_folder_open.png");
            // 
            // lvFiles
            // 
            this.lvFiles.AllowDrop = true;
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chSize,
            this.chType,
            this.chDate,
            this.chPermission,
            this.chOwner,
            this.chGroup,
            this.chCnt});
            this.lvFiles.ContextMenuStrip = this.cMenuListView;
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.Location = new System.Drawing.Point(0, 0);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(680, 569);
            this.lvFiles.SmallImageList = this.imageListFiles;
            this.lvFiles.TabIndex = 0;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.DoubleClick += new System.EventHandler(this.lvFiles_DoubleClick);
            this.lvFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvFiles_DragDrop);
            this.lvFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseDown);
            this.lvFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvFiles_DragEnter);
            this.lvFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvFiles_KeyDown);
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 352;
            // 
            // chSize
            // 
            this.chSize.Text = "크기";
            this.chSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSize.Width = 80;
            // 
            // chType
            // 
            this.chType.Text = "종류";
            this.chType.Width = 84;
            // 
            // chDate
            // 
            this.chDate.Text = "수정한 날짜";
            this.chDate.Width = 99;
            // 
            // chPermission
            // 
            this.chPermission.Text = "퍼미션";
            this.chPermission.Width = 81;
            // 
            // chOwner
            // 
            this.chOwner.Text = "ID";
            this.chOwner.Width = 52;
            // 
            // chGroup
            // 
            this.chGroup.Text = "Group";
            this.chGroup.Width = 54;
            // 
            // chCnt
            // 
            this.chCnt.Text = "Cnt";
            this.chCnt.Width = 40;
            // 
            // cMenuListView
            // 
            this.cMenuListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPreview,
            this.menuCatFile,
            this.menuNewDirectory,
            this.menuPullFiles,
            this.menuRename,
            this.menuDelete,
            this.menuRefresh});
            this.cMenuListView.Name = "cMenuListView";
            this.cMenuListView.Size = new System.Drawing.Size(171, 158);
            // 
            // menuPreview
            // 
            this.menuPreview.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.menuPreview.Image = global::Lorleno.Properties.Resources.file_preview;
            this.menuPreview.Name = "menuPreview";
            this.menuPreview.Size = new System.Drawing.Size(170, 22);
            this.menuPreview.Text = "미리보기";
            this.menuPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // menuCatFile
            // 
            this.menuCatFile.Image = global::Lorleno.Properties.Resources.file_cat;
            this.menuCatFile.Name = "menuCatFile";
            this.menuCatFile.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menuCatFile.Size = new System.Drawing.Size(170, 22);
            this.menuCatFile.Text = "Text 보기";
            this.menuCatFile.Click += new System.EventHandler(this.tsbCatFile_Click);
            // 
            // menuNewDirectory
            // 
            this.menuNewDirectory.Image = global::Lorleno.Properties.Resources.NewFolder1;
            this.menuNewDirectory.Name = "menuNewDirectory";
            this.menuNewDirectory.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.menuNewDirectory.Size = new System.Drawing.Size(170, 22);
            this.menuNewDirectory.Text = "새 폴더";
            this.menuNewDirectory.Click += new System.EventHandler(this.tsbNewFolder_Click);
            // 
            // menuPullFiles
            // 
            this.menuPullFiles.Image = global::Lorleno.Properties.Resources.save;
            this.menuPullFiles.Name = "menuPullFiles";
            this.menuPullFiles.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuPullFiles.Size = new System.Drawing.Size(170, 22);
            this.menuPullFiles.Text = "PC로 저장";
            this.menuPullFiles.Click += new System.EventHandler(this.tsbPull_Click);
            // 
            // menuRename
            // 
            this.menuRename.Name = "menuRename";
            this.menuRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.menuRename.Size = new System.Drawing.Size(170, 22);
            this.menuRename.Text = "이름 바꾸기";
            this.menuRename.Click += new System.EventHandler(this.tsbRename_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Image = global::Lorleno.Properties.Resources.file_delete;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuDelete.Size = new System.Drawing.Size(170, 22);
            this.menuDelete.Text = "삭제";
            this.menuDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // menuRefresh
            // 
            this.menuRefresh.Image = global::Lorleno.Properties.Resources.file_refresh_16;
            this.menuRefresh.Name = "menuRefresh";
            this.menuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuRefresh.Size = new System.Drawing.Size(170, 22);
            this.menuRefresh.Text = "새로고침";
            this.menuRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // imageListFiles
            // 
            this.imageListFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFiles.ImageStream")));
            this.imageListFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFiles.Images.SetKeyName(0, "file_normal.png");
            this.imageListFiles.Images.SetKeyName(1, "file_folder.png");
            this.imageListFiles.Images.SetKeyName(2, "file_link.png");
            this.imageListFiles.Images.SetKeyName(3, "file_cdev.png");
            this.imageListFiles.Images.SetKeyName(4, "file_pipe.png");
            // 
            // BnFileExplorerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 637);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BnFileExplorerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Explorer";
            this.Load += new System.EventHandler(this.BnFileExplorerForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cMenuListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvFolders;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbNewFolder;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chSize;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.ColumnHeader chPermission;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton tsbGoUp;
        private System.Windows.Forms.ColumnHeader chOwner;
        private System.Windows.Forms.ColumnHeader chGroup;
        private System.Windows.Forms.ImageList imageListFiles;
        private System.Windows.Forms.Button btnGotoRoot;
        private System.Windows.Forms.ToolStripButton tsbPush;
        private System.Windows.Forms.ToolStripButton tsbPull;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageListFolder;
        private System.Windows.Forms.ToolStripButton tsbConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox checkFastMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip cMenuListView;
        private System.Windows.Forms.ToolStripMenuItem menuNewDirectory;
        private System.Windows.Forms.ToolStripMenuItem menuPullFiles;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuRename;
        private System.Windows.Forms.ToolStripButton tsbRename;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripMenuItem menuPreview;
        private System.Windows.Forms.ToolStripButton tsbCatFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuCatFile;
        private System.Windows.Forms.ColumnHeader chCnt;
    }
}
