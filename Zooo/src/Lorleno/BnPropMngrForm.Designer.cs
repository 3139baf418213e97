namespace Lorleno
{
    partial class BnPropMngrForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BnPropMngrForm));
            this.lvPropList_L = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbDeviceNameLeft = new System.Windows.Forms.Label();
            this.toolStripLeft = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbRefreshL = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveFileL = new System.Windows.Forms.ToolStripButton();
            this.tsbLoadFileL = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPropEditL = new System.Windows.Forms.ToolStripButton();
            this.tsbPropAddL = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstFindTextL = new System.Windows.Forms.ToolStripTextBox();
            this.panelRegister = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbRegister = new System.Windows.Forms.TextBox();
            this.lbDeviceNameRight = new System.Windows.Forms.Label();
            this.toolStripRight = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbRefreshR = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveFileR = new System.Windows.Forms.ToolStripButton();
            this.tsbLoadFileR = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPropEditR = new System.Windows.Forms.ToolStripButton();
            this.tsbPropAddR = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tstFindTextR = new System.Windows.Forms.ToolStripTextBox();
            this.lvPropList_R = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripLeft.SuspendLayout();
            this.panelRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStripRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPropList_L
            // 
            this.lvPropList_L.AllowColumnReorder = true;
            this.lvPropList_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPropList_L.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chValue});
            this.lvPropList_L.FullRowSelect = true;
            this.lvPropList_L.GridLines = true;
            this.lvPropList_L.Location = new System.Drawing.Point(3, 59);
            this.lvPropList_L.MultiSelect = false;
            this.lvPropList_L.Name = "lvPropList_L";
            this.lvPropList_L.Size = new System.Drawing.Size(530, 592);
            this.lvPropList_L.TabIndex = 1;
            this.lvPropList_L.UseCompatibleStateImageBehavior = false;
            this.lvPropList_L.View = System.Windows.Forms.View.Details;
            this.lvPropList_L.Resize += new System.EventHandler(this.lvPropList_Resize);
            this.lvPropList_L.DoubleClick += new System.EventHandler(this.tsbEdit_Click);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 304;
            // 
            // chValue
            // 
            this.chValue.Text = "Value";
            this.chValue.Width = 320;
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 300;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1057, 656);
            this.panel2.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbDeviceNameLeft);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripLeft);
            this.splitContainer1.Panel1.Controls.Add(this.lvPropList_L);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelRegister);
            this.splitContainer1.Panel2.Controls.Add(this.lbDeviceNameRight);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripRight);
            this.splitContainer1.Panel2.Controls.Add(this.lvPropList_R);
            this.splitContainer1.Size = new System.Drawing.Size(1057, 656);
            this.splitContainer1.SplitterDistance = 538;
            this.splitContainer1.TabIndex = 2;
            // 
            // lbDeviceNameLeft
            // 
            this.lbDeviceNameLeft.AutoSize = true;
            this.lbDeviceNameLeft.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbDeviceNameLeft.Location = new System.Drawing.Point(4, 37);
            this.lbDeviceNameLeft.Name = "lbDeviceNameLeft";
            this.lbDeviceNameLeft.Size = new System.Drawing.Size(130, 17);
            this.lbDeviceNameLeft.TabIndex = 11;
            this.lbDeviceNameLeft.Text = "[ Current Device ]";
            // 
            // toolStripLeft
            // 
            this.toolStripLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLeft.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.tsbRefreshL,
            this.tsbSaveFileL,
            this.tsbLoadFileL,
            this.toolStripSeparator3,
            this.tsbPropEditL,
            this.tsbPropAddL,
            this.toolStripLabel1,
            this.tstFindTextL});
            this.toolStripLeft.Location = new System.Drawing.Point(0, 0);
            this.toolStripLeft.Name = "toolStripLeft";
            this.toolStripLeft.Size = new System.Drawing.Size(536, 31);
            this.toolStripLeft.TabIndex = 10;
            this.toolStripLeft.Text = "toolStrip2";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(63, 28);
            this.toolStripLabel3.Text = "Device1 : ";
            // 
            // tsbRefreshL
            // 
            this.tsbRefreshL.Image = global::Lorleno.Properties.Resources.PropRefresh;
            this.tsbRefreshL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefreshL.Name = "tsbRefreshL";
            this.tsbRefreshL.Size = new System.Drawing.Size(71, 28);
            this.tsbRefreshL.Text = "Reload";
            this.tsbRefreshL.ToolTipText = "Reload Property List";
            this.tsbRefreshL.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbSaveFileL
            // 
            this.tsbSaveFileL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFileL.Image = global::Lorleno.Properties.Resources.PropSave;
            this.tsbSaveFileL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFileL.Name = "tsbSaveFileL";
            this.tsbSaveFileL.Size = new System.Drawing.Size(28, 28);
            this.tsbSaveFileL.Text = "Save";
            this.tsbSaveFileL.ToolTipText = "Save to text file";
            this.tsbSaveFileL.Click += new System.EventHandler(this.tsbSaveFile_Click);
            // 
            // tsbLoadFileL
            // 
            this.tsbLoadFileL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoadFileL.Image = global::Lorleno.Properties.Resources.PropOpen;
            this.tsbLoadFileL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadFileL.Name = "tsbLoadFileL";
            this.tsbLoadFileL.Size = new System.Drawing.Size(28, 28);
            this.tsbLoadFileL.Text = "Load";
            this.tsbLoadFileL.ToolTipText = "Read from saved file";
            this.tsbLoadFileL.Click += new System.EventHandler(this.tsbLoadFile_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPropEditL
            // 
            this.tsbPropEditL.Image = global::Lorleno.Properties.Resources.PropEdit;
            this.tsbPropEditL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropEditL.Name = "tsbPropEditL";
            this.tsbPropEditL.Size = new System.Drawing.Size(55, 28);
            this.tsbPropEditL.Text = "Edit";
            this.tsbPropEditL.ToolTipText = "Edit Property";
            this.tsbPropEditL.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbPropAddL
            // 
            this.tsbPropAddL.Image = global::Lorleno.Properties.Resources.PropAdd;
            this.tsbPropAddL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropAddL.Name = "tsbPropAddL";
            this.tsbPropAddL.Size = new System.Drawing.Size(57, 28);
            this.tsbPropAddL.Text = "Add";
            this.tsbPropAddL.ToolTipText = "Add Property";
            this.tsbPropAddL.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(47, 28);
            this.toolStripLabel1.Text = " Filter :";
            // 
            // tstFindTextL
            // 
            this.tstFindTextL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstFindTextL.Name = "tstFindTextL";
            this.tstFindTextL.Size = new System.Drawing.Size(130, 31);
            // Mono lays a ToolStripTextBox out at its text box's preferred width, which is 0.
            this.tstFindTextL.TextBox.MinimumSize = this.tstFindTextL.Size;
            this.tstFindTextL.TextChanged += new System.EventHandler(this.tstFindText_TextChanged);
            // 
            // panelRegister
            // 
            this.panelRegister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRegister.Controls.Add(this.pictureBox1);
            this.panelRegister.Controls.Add(this.tbRegister);
            this.panelRegister.Location = new System.Drawing.Point(146, 212);
            this.panelRegister.Name = "panelRegister";
            this.panelRegister.Size = new System.Drawing.Size(312, 304);
            this.panelRegister.TabIndex = 13;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::Lorleno.Properties.Resources.unlock_128;
            this.pictureBox1.Location = new System.Drawing.Point(87, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tbRegister
            // 
            this.tbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRegister.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRegister.Location = new System.Drawing.Point(27, 227);
            this.tbRegister.Multiline = true;
            this.tbRegister.Name = "tbRegister";
            this.tbRegister.ReadOnly = true;
            this.tbRegister.Size = new System.Drawing.Size(262, 31);
            this.tbRegister.TabIndex = 0;
            this.tbRegister.Text = "정품 등록을 하시면 모든 기능을 \r\n사용하실 수 있습니다.";
            this.tbRegister.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbDeviceNameRight
            // 
            this.lbDeviceNameRight.AutoSize = true;
            this.lbDeviceNameRight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbDeviceNameRight.Location = new System.Drawing.Point(3, 37);
            this.lbDeviceNameRight.Name = "lbDeviceNameRight";
            this.lbDeviceNameRight.Size = new System.Drawing.Size(130, 17);
            this.lbDeviceNameRight.TabIndex = 12;
            this.lbDeviceNameRight.Text = "[ Current Device ]";
            // 
            // toolStripRight
            // 
            this.toolStripRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRight.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbRefreshR,
            this.tsbSaveFileR,
            this.tsbLoadFileR,
            this.toolStripSeparator4,
            this.tsbPropEditR,
            this.tsbPropAddR,
            this.toolStripLabel4,
            this.tstFindTextR});
            this.toolStripRight.Location = new System.Drawing.Point(0, 0);
            this.toolStripRight.Name = "toolStripRight";
            this.toolStripRight.Size = new System.Drawing.Size(513, 31);
            this.toolStripRight.TabIndex = 11;
            this.toolStripRight.Text = "toolStrip3";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(63, 28);
            this.toolStripLabel2.Text = "Device2 : ";
            // 
            // tsbRefreshR
            // 
            this.tsbRefreshR.Image = global::Lorleno.Properties.Resources.PropRefresh;
            this.tsbRefreshR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefreshR.Name = "tsbRefreshR";
            this.tsbRefreshR.Size = new System.Drawing.Size(71, 28);
            this.tsbRefreshR.Text = "Reload";
            this.tsbRefreshR.ToolTipText = "Reload Property List";
            this.tsbRefreshR.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbSaveFileR
            // 
            this.tsbSaveFileR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFileR.Image = global::Lorleno.Properties.Resources.PropSave;
            this.tsbSaveFileR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFileR.Name = "tsbSaveFileR";
            this.tsbSaveFileR.Size = new System.Drawing.Size(28, 28);
            this.tsbSaveFileR.Text = "Save";
            this.tsbSaveFileR.ToolTipText = "Save to text file";
            this.tsbSaveFileR.Click += new System.EventHandler(this.tsbSaveFile_Click);
            // 
            // tsbLoadFileR
            // 
            this.tsbLoadFileR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoadFileR.Image = global::Lorleno.Properties.Resources.PropOpen;
            this.tsbLoadFileR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadFileR.Name = "tsbLoadFileR";
            this.tsbLoadFileR.Size = new System.Drawing.Size(28, 28);
            this.tsbLoadFileR.Text = "Load";
            this.tsbLoadFileR.ToolTipText = "Read from saved file";
            this.tsbLoadFileR.Click += new System.EventHandler(this.tsbLoadFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPropEditR
            // 
            this.tsbPropEditR.Image = global::Lorleno.Properties.Resources.PropEdit;
            this.tsbPropEditR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropEditR.Name = "tsbPropEditR";
            this.tsbPropEditR.Size = new System.Drawing.Size(55, 28);
            this.tsbPropEditR.Text = "Edit";
            this.tsbPropEditR.ToolTipText = "Edit Property";
            this.tsbPropEditR.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbPropAddR
            // 
            this.tsbPropAddR.Image = global::Lorleno.Properties.Resources.PropAdd;
            this.tsbPropAddR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropAddR.Name = "tsbPropAddR";
            this.tsbPropAddR.Size = new System.Drawing.Size(57, 28);
            this.tsbPropAddR.Text = "Add";
            this.tsbPropAddR.ToolTipText = "Add Property";
            this.tsbPropAddR.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(47, 28);
            this.toolStripLabel4.Text = " Filter :";
            // 
            // tstFindTextR
            // 
            this.tstFindTextR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstFindTextR.Name = "tstFindTextR";
            this.tstFindTextR.Size = new System.Drawing.Size(130, 31);
            this.tstFindTextR.TextBox.MinimumSize = this.tstFindTextR.Size;
            this.tstFindTextR.TextChanged += new System.EventHandler(this.tstFindText_TextChanged);
            // 
            // lvPropList_R
            // 
            this.lvPropList_R.AllowColumnReorder = true;
            this.lvPropList_R.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPropList_R.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvPropList_R.FullRowSelect = true;
            this.lvPropList_R.GridLines = true;
            this.lvPropList_R.Location = new System.Drawing.Point(3, 59);
            this.lvPropList_R.MultiSelect = false;
            this.lvPropList_R.Name = "lvPropList_R";
            this.lvPropList_R.Size = new System.Drawing.Size(507, 592);
            this.lvPropList_R.TabIndex = 1;
            this.lvPropList_R.UseCompatibleStateImageBehavior = false;
            this.lvPropList_R.View = System.Windows.Forms.View.Details;
            this.lvPropList_R.Resize += new System.EventHandler(this.lvPropList_Resize);
            this.lvPropList_R.DoubleClick += new System.EventHandler(this.tsbEdit_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 304;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 320;
            // 
            // BnPropMngrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 656);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BnPropMngrForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Property Manager";
            this.Load += new System.EventHandler(this.BnPropertyMngrForm_Load);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripLeft.ResumeLayout(false);
            this.toolStripLeft.PerformLayout();
            this.panelRegister.ResumeLayout(false);
            this.panelRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStripRight.ResumeLayout(false);
            this.toolStripRight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvPropList_L;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvPropList_R;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolStripLeft;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton tsbRefreshL;
        private System.Windows.Forms.ToolStripButton tsbSaveFileL;
        private System.Windows.Forms.ToolStripButton tsbLoadFileL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbPropEditL;
        private System.Windows.Forms.ToolStripButton tsbPropAddL;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tstFindTextL;
        private System.Windows.Forms.Label lbDeviceNameLeft;
        private System.Windows.Forms.ToolStrip toolStripRight;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsbRefreshR;
        private System.Windows.Forms.ToolStripButton tsbSaveFileR;
        private System.Windows.Forms.ToolStripButton tsbLoadFileR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbPropEditR;
        private System.Windows.Forms.ToolStripButton tsbPropAddR;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox tstFindTextR;
        private System.Windows.Forms.Label lbDeviceNameRight;
        private System.Windows.Forms.Panel panelRegister;
        private System.Windows.Forms.TextBox tbRegister;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
