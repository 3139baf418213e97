namespace Lorleno
{
    partial class BnApkMngrForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BnApkMngrForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbApkInstall = new System.Windows.Forms.ToolStripButton();
            this.tsbApkUninstall = new System.Windows.Forms.ToolStripButton();
            this.tsbApkInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tsbListSelectAll = new System.Windows.Forms.ToolStripButton();
            this.tsbListSelectNone = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbOptForwardLock = new System.Windows.Forms.ToolStripButton();
            this.tsbOptReinstall = new System.Windows.Forms.ToolStripButton();
            this.tsbOptSdCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbListAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbListDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbListClearAll = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lvApkList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chApkName = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.chMDate = new System.Windows.Forms.ColumnHeader();
            this.chPackName = new System.Windows.Forms.ColumnHeader();
            this.chPackVer = new System.Windows.Forms.ColumnHeader();
            this.chAppName = new System.Windows.Forms.ColumnHeader();
            this.chPath = new System.Windows.Forms.ColumnHeader();
            this.cmenuApkList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuApkInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.menuApkUninstall = new System.Windows.Forms.ToolStripMenuItem();
            this.menuApkDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuApkDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ucHelpTextBox1 = new FenmeTec.ucHelpTextBox();
            this.bgwReader = new System.ComponentModel.BackgroundWorker();
            this.loadingCircle = new FenmeTec.LoadingCircle();
            this.toolStrip1.SuspendLayout();
            this.cmenuApkList.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbApkInstall,
            this.tsbApkUninstall,
            this.tsbApkInfo,
            this.toolStripSeparator3,
            this.toolStripLabel4,
            this.tsbListSelectAll,
            this.tsbListSelectNone,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.tsbOptForwardLock,
            this.tsbOptReinstall,
            this.tsbOptSdCard,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tsbListAdd,
            this.tsbListDelete,
            this.tsbListClearAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(981, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(31, 28);
            this.toolStripLabel2.Text = "Apk:";
            // 
            // tsbApkInstall
            // 
            this.tsbApkInstall.Image = global::Lorleno.Properties.Resources.apk_install;
            this.tsbApkInstall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApkInstall.Name = "tsbApkInstall";
            this.tsbApkInstall.Size = new System.Drawing.Size(59, 28);
            this.tsbApkInstall.Text = "설치";
            this.tsbApkInstall.ToolTipText = "Install Selected APKs";
            this.tsbApkInstall.Click += new System.EventHandler(this.tsbApkInstall_Click);
            // 
            // tsbApkUninstall
            // 
            this.tsbApkUninstall.Image = global::Lorleno.Properties.Resources.apk_uninstall;
            this.tsbApkUninstall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApkUninstall.Name = "tsbApkUninstall";
            this.tsbApkUninstall.Size = new System.Drawing.Size(59, 28);
            this.tsbApkUninstall.Text = "제거";
            this.tsbApkUninstall.ToolTipText = "Uninstall";
            this.tsbApkUninstall.Click += new System.EventHandler(this.tsbApkUninstall_Click);
            // 
            // tsbApkInfo
            // 
            this.tsbApkInfo.Image = global::Lorleno.Properties.Resources.apk_property;
            this.tsbApkInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApkInfo.Name = "tsbApkInfo";
            this.tsbApkInfo.Size = new System.Drawing.Size(56, 28);
            this.tsbApkInfo.Text = "Info";
            this.tsbApkInfo.Click += new System.EventHandler(this.tsbApkInfo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(38, 28);
            this.toolStripLabel4.Text = "체크 :";
            // 
            // tsbListSelectAll
            // 
            this.tsbListSelectAll.Image = global::Lorleno.Properties.Resources.select_all;
            this.tsbListSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListSelectAll.Name = "tsbListSelectAll";
            this.tsbListSelectAll.Size = new System.Drawing.Size(59, 28);
            this.tsbListSelectAll.Text = "전부";
            this.tsbListSelectAll.ToolTipText = "Select All";
            this.tsbListSelectAll.Click += new System.EventHandler(this.tsbListSelectAll_Click);
            // 
            // tsbListSelectNone
            // 
            this.tsbListSelectNone.Image = global::Lorleno.Properties.Resources.select_none;
            this.tsbListSelectNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListSelectNone.Name = "tsbListSelectNone";
            this.tsbListSelectNone.Size = new System.Drawing.Size(59, 28);
            this.tsbListSelectNone.Text = "해제";
            this.tsbListSelectNone.ToolTipText = "Select None";
            this.tsbListSelectNone.Click += new System.EventHandler(this.tsbListSelectNone_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(34, 28);
            this.toolStripLabel3.Text = "옵션:";
            // 
            // tsbOptForwardLock
            // 
            this.tsbOptForwardLock.CheckOnClick = true;
            this.tsbOptForwardLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOptForwardLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbOptForwardLock.Image")));
            this.tsbOptForwardLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptForwardLock.Name = "tsbOptForwardLock";
            this.tsbOptForwardLock.Size = new System.Drawing.Size(23, 28);
            this.tsbOptForwardLock.Text = "FL";
            this.tsbOptForwardLock.ToolTipText = "Forward Lock(-l)";
            // 
            // tsbOptReinstall
            // 
            this.tsbOptReinstall.CheckOnClick = true;
            this.tsbOptReinstall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOptReinstall.Image = ((System.Drawing.Image)(resources.GetObject("tsbOptReinstall.Image")));
            this.tsbOptReinstall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptReinstall.Name = "tsbOptReinstall";
            this.tsbOptReinstall.Size = new System.Drawing.Size(24, 28);
            this.tsbOptReinstall.Text = "RE";
            this.tsbOptReinstall.ToolTipText = "Reinstall(-r)";
            // 
            // tsbOptSdCard
            // 
            this.tsbOptSdCard.CheckOnClick = true;
            this.tsbOptSdCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOptSdCard.Image = ((System.Drawing.Image)(resources.GetObject("tsbOptSdCard.Image")));
            this.tsbOptSdCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptSdCard.Name = "tsbOptSdCard";
            this.tsbOptSdCard.Size = new System.Drawing.Size(27, 28);
            this.tsbOptSdCard.Text = "SD";
            this.tsbOptSdCard.ToolTipText = "install into SD Card(-s)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(28, 28);
            this.toolStripLabel1.Text = "List:";
            // 
            // tsbListAdd
            // 
            this.tsbListAdd.Image = global::Lorleno.Properties.Resources.apk_add;
            this.tsbListAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListAdd.Name = "tsbListAdd";
            this.tsbListAdd.Size = new System.Drawing.Size(57, 28);
            this.tsbListAdd.Text = "Add";
            this.tsbListAdd.ToolTipText = "목록에 추가";
            this.tsbListAdd.Click += new System.EventHandler(this.tsbListAdd_Click);
            // 
            // tsbListDelete
            // 
            this.tsbListDelete.Image = global::Lorleno.Properties.Resources.apk_delete;
            this.tsbListDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListDelete.Name = "tsbListDelete";
            this.tsbListDelete.Size = new System.Drawing.Size(69, 28);
            this.tsbListDelete.Text = "Delete";
            this.tsbListDelete.ToolTipText = "목록에서 제거";
            this.tsbListDelete.Click += new System.EventHandler(this.tsbListDelete_Click);
            // 
            // tsbListClearAll
            // 
            this.tsbListClearAll.Image = global::Lorleno.Properties.Resources.apk_delete_all;
            this.tsbListClearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListClearAll.Name = "tsbListClearAll";
            this.tsbListClearAll.Size = new System.Drawing.Size(80, 28);
            this.tsbListClearAll.Text = "Clear All";
            this.tsbListClearAll.ToolTipText = "Clear All Apk List";
            this.tsbListClearAll.Click += new System.EventHandler(this.tsbListClearAll_Click);
            // 
            // lvApkList
            // 
            this.lvApkList.AllowDrop = true;
            this.lvApkList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvApkList.CheckBoxes = true;
            this.lvApkList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chApkName,
            this.chSize,
            this.chMDate,
            this.chPackName,
            this.chPackVer,
            this.chAppName,
            this.chPath});
            this.lvApkList.ContextMenuStrip = this.cmenuApkList;
            this.lvApkList.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvApkList.FullRowSelect = true;
            this.lvApkList.LabelEdit = true;
            this.lvApkList.Location = new System.Drawing.Point(0, 34);
            this.lvApkList.MultiSelect = false;
            this.lvApkList.Name = "lvApkList";
            this.lvApkList.Size = new System.Drawing.Size(981, 540);
            this.lvApkList.SmallImageList = this.imageList;
            this.lvApkList.TabIndex = 2;
            this.lvApkList.UseCompatibleStateImageBehavior = false;
            this.lvApkList.View = System.Windows.Forms.View.Details;
            this.lvApkList.Resize += new System.EventHandler(this.lvApkList_Resize);
            this.lvApkList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvApkList_MouseClick);
            this.lvApkList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvApkList_AfterLabelEdit);
            this.lvApkList.SelectedIndexChanged += new System.EventHandler(this.lvApkList_SelectedIndexChanged);
            this.lvApkList.DoubleClick += new System.EventHandler(this.lvApkList_DoubleClick);
            this.lvApkList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvApkList_DragDrop);
            this.lvApkList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvApkList_ColumnClick);
            this.lvApkList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvApkList_DragEnter);
            this.lvApkList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvApkList_KeyDown);
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 300;
            // 
            // chApkName
            // 
            this.chApkName.Text = "Apk 파일";
            this.chApkName.Width = 250;
            // 
            // chSize
            // 
            this.chSize.Text = "크기";
            this.chSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSize.Width = 62;
            // 
            // chMDate
            // 
            this.chMDate.Text = "수정한 날짜";
            this.chMDate.Width = 134;
            // 
            // chPackName
            // 
            this.chPackName.Text = "Package";
            this.chPackName.Width = 121;
            // 
            // chPackVer
            // 
            this.chPackVer.Text = "버전";
            this.chPackVer.Width = 75;
            // 
            // chAppName
            // 
            this.chAppName.Text = "App Name";
            this.chAppName.Width = 117;
            // 
            // chPath
            // 
            this.chPath.Text = "파일 경로";
            this.chPath.Width = 115;
            // 
            // cmenuApkList
            // 
            this.cmenuApkList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuApkInstall,
            this.menuApkUninstall,
            this.menuApkDetail,
            this.menuApkDelete});
            this.cmenuApkList.Name = "cmenuApkList";
            this.cmenuApkList.Size = new System.Drawing.Size(151, 92);
            this.cmenuApkList.Opening += new System.ComponentModel.CancelEventHandler(this.cmenuApkList_Opening);
            // 
            // menuApkInstall
            // 
            this.menuApkInstall.Image = global::Lorleno.Properties.Resources.apk_install;
            this.menuApkInstall.Name = "menuApkInstall";
            this.menuApkInstall.Size = new System.Drawing.Size(150, 22);
            this.menuApkInstall.Text = "apk 설치";
            this.menuApkInstall.Click += new System.EventHandler(this.menuApkInstall_Click);
            // 
            // menuApkUninstall
            // 
            this.menuApkUninstall.Image = global::Lorleno.Properties.Resources.apk_uninstall;
            this.menuApkUninstall.Name = "menuApkUninstall";
            this.menuApkUninstall.Size = new System.Drawing.Size(150, 22);
            this.menuApkUninstall.Text = "package 제거";
            this.menuApkUninstall.Click += new System.EventHandler(this.menuApkUninstall_Click);
            // 
            // menuApkDetail
            // 
            this.menuApkDetail.Image = global::Lorleno.Properties.Resources.apk_property;
            this.menuApkDetail.Name = "menuApkDetail";
            this.menuApkDetail.Size = new System.Drawing.Size(150, 22);
            this.menuApkDetail.Text = "apk 정보";
            this.menuApkDetail.Click += new System.EventHandler(this.tsbApkInfo_Click);
            // 
            // menuApkDelete
            // 
            this.menuApkDelete.Image = global::Lorleno.Properties.Resources.apk_delete;
            this.menuApkDelete.Name = "menuApkDelete";
            this.menuApkDelete.Size = new System.Drawing.Size(150, 22);
            this.menuApkDelete.Text = "목록에서 삭제";
            this.menuApkDelete.Click += new System.EventHandler(this.tsbListDelete_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "apk_favorite_off.png");
            this.imageList.Images.SetKeyName(1, "apk_favorite_on.png");
            // 
            // ucHelpTextBox1
            // 
            this.ucHelpTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucHelpTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucHelpTextBox1.Location = new System.Drawing.Point(12, 349);
            this.ucHelpTextBox1.Name = "ucHelpTextBox1";
            this.ucHelpTextBox1.Size = new System.Drawing.Size(668, 186);
            this.ucHelpTextBox1.TabIndex = 3;
            this.ucHelpTextBox1.TextBackColor = System.Drawing.Color.White;
            // 
            // bgwReader
            // 
            this.bgwReader.WorkerReportsProgress = true;
            this.bgwReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReader_DoWork);
            this.bgwReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReader_RunWorkerCompleted);
            this.bgwReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwReader_ProgressChanged);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new System.Drawing.Point(747, 5);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 10;
            this.loadingCircle.OuterCircleRadius = 10;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new System.Drawing.Size(53, 23);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.StylePreset = FenmeTec.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 4;
            this.loadingCircle.Text = "loadingCircle1";
            this.loadingCircle.Visible = false;
            // 
            // BnApkMngrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 575);
            this.Controls.Add(this.loadingCircle);
            this.Controls.Add(this.ucHelpTextBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lvApkList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BnApkMngrForm";
            this.Text = "APK Bowl";
            this.Load += new System.EventHandler(this.BnApkMngrForm_Load);
            this.Shown += new System.EventHandler(this.BnApkMngrForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BnApkMngrForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmenuApkList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbApkInstall;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbListAdd;
        private System.Windows.Forms.ToolStripButton tsbListDelete;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbListClearAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbOptForwardLock;
        private System.Windows.Forms.ToolStripButton tsbOptReinstall;
        private System.Windows.Forms.ToolStripButton tsbOptSdCard;
        private System.Windows.Forms.ToolStripButton tsbApkUninstall;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ListView lvApkList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chApkName;
        private System.Windows.Forms.ColumnHeader chPath;
        private System.Windows.Forms.ColumnHeader chSize;
        private System.Windows.Forms.ColumnHeader chMDate;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader chPackName;
        private System.Windows.Forms.ColumnHeader chPackVer;
        private System.Windows.Forms.ColumnHeader chAppName;
        private System.Windows.Forms.ContextMenuStrip cmenuApkList;
        private System.Windows.Forms.ToolStripMenuItem menuApkDetail;
        private System.Windows.Forms.ToolStripMenuItem menuApkInstall;
        private System.Windows.Forms.ToolStripMenuItem menuApkUninstall;
        private System.Windows.Forms.ToolStripMenuItem menuApkDelete;
        private System.Windows.Forms.ToolStripButton tsbApkInfo;
        private FenmeTec.ucHelpTextBox ucHelpTextBox1;
        private System.ComponentModel.BackgroundWorker bgwReader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbListSelectAll;
        private System.Windows.Forms.ToolStripButton tsbListSelectNone;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private FenmeTec.LoadingCircle loadingCircle;
    }
}
