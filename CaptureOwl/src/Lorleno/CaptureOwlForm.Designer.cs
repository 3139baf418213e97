using FenmeTec;

namespace Lorleno
{
    public partial class CaptureOwlForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureOwlForm));
            this.imageListCmd = new System.Windows.Forms.ImageList(this.components);
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.tbCmds = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.btnDoit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.pbScreen = new System.Windows.Forms.PictureBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.lbRotated = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCopyPic = new System.Windows.Forms.Button();
            this.btnSavePic = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.loadingCircle = new FenmeTec.LoadingCircle();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTextInput = new FenmeTec.ComboBoxEx();
            this.btnKeyVolDown = new System.Windows.Forms.Button();
            this.btnKeyVolUp = new System.Windows.Forms.Button();
            this.btnKeyPower = new System.Windows.Forms.Button();
            this.btnKeyAppSwitch = new System.Windows.Forms.Button();
            this.btnKeyMenu = new System.Windows.Forms.Button();
            this.btnKeyBack = new System.Windows.Forms.Button();
            this.btnKeyHome = new System.Windows.Forms.Button();
            this.btnTextInput = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbScreenH = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnGetScrSize = new System.Windows.Forms.Button();
            this.tbScreenW = new System.Windows.Forms.TextBox();
            this.btnScrSizeApply = new System.Windows.Forms.Button();
            this.btnRooting = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tscbDevices = new System.Windows.Forms.ToolStripComboBox();
            this.tsbConnect = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerShareware = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScreen)).BeginInit();
            this.panelControl.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListCmd
            // 
            this.imageListCmd.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCmd.ImageStream")));
            this.imageListCmd.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCmd.Images.SetKeyName(0, "debug_favorite_on.png");
            this.imageListCmd.Images.SetKeyName(1, "debug_favorite_off.png");
            this.imageListCmd.Images.SetKeyName(2, "debug_adb_16.png");
            this.imageListCmd.Images.SetKeyName(3, "debug_shell_16.png");
            // 
            // tbDesc
            // 
            this.tbDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDesc.Location = new System.Drawing.Point(10, 452);
            this.tbDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ReadOnly = true;
            this.tbDesc.Size = new System.Drawing.Size(382, 45);
            this.tbDesc.TabIndex = 0;
            // 
            // tbCmds
            // 
            this.tbCmds.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCmds.Location = new System.Drawing.Point(12, 330);
            this.tbCmds.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbCmds.Multiline = true;
            this.tbCmds.Name = "tbCmds";
            this.tbCmds.Size = new System.Drawing.Size(378, 75);
            this.tbCmds.TabIndex = 0;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(202, 413);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(82, 27);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // rtbText
            // 
            this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbText.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rtbText.Location = new System.Drawing.Point(0, 0);
            this.rtbText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rtbText.Name = "rtbText";
            this.rtbText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtbText.Size = new System.Drawing.Size(752, 124);
            this.rtbText.TabIndex = 5;
            this.rtbText.Text = "";
            // 
            // btnDoit
            // 
            this.btnDoit.Location = new System.Drawing.Point(114, 413);
            this.btnDoit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDoit.Name = "btnDoit";
            this.btnDoit.Size = new System.Drawing.Size(82, 27);
            this.btnDoit.TabIndex = 0;
            this.btnDoit.Text = "Start";
            this.btnDoit.UseVisualStyleBackColor = true;
            this.btnDoit.Click += new System.EventHandler(this.btnDoIt_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelScreen);
            this.splitContainer1.Panel1.Controls.Add(this.panelControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtbText);
            this.splitContainer1.Size = new System.Drawing.Size(752, 635);
            this.splitContainer1.SplitterDistance = 507;
            this.splitContainer1.TabIndex = 7;
            // 
            // panelScreen
            // 
            this.panelScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScreen.Controls.Add(this.pbScreen);
            this.panelScreen.Location = new System.Drawing.Point(0, 0);
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Size = new System.Drawing.Size(346, 504);
            this.panelScreen.TabIndex = 15;
            // 
            // pbScreen
            // 
            this.pbScreen.BackgroundImage = global::Lorleno.Properties.Resources.checkerboard;
            this.pbScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbScreen.Location = new System.Drawing.Point(10, 10);
            this.pbScreen.Name = "pbScreen";
            this.pbScreen.Size = new System.Drawing.Size(240, 427);
            this.pbScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbScreen.TabIndex = 11;
            this.pbScreen.TabStop = false;
            this.toolTip1.SetToolTip(this.pbScreen, "Touch & Swipe");
            this.pbScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbScreen_MouseMove);
            this.pbScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbScreen_MouseDown);
            this.pbScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbScreen_MouseUp);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.lbRotated);
            this.panelControl.Controls.Add(this.groupBox2);
            this.panelControl.Controls.Add(this.loadingCircle);
            this.panelControl.Controls.Add(this.groupBox3);
            this.panelControl.Controls.Add(this.groupBox1);
            this.panelControl.Controls.Add(this.btnStop);
            this.panelControl.Controls.Add(this.btnDoit);
            this.panelControl.Controls.Add(this.tbCmds);
            this.panelControl.Controls.Add(this.tbDesc);
            this.panelControl.Controls.Add(this.btnRooting);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl.Location = new System.Drawing.Point(352, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(400, 507);
            this.panelControl.TabIndex = 14;
            // 
            // lbRotated
            // 
            this.lbRotated.AutoSize = true;
            this.lbRotated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRotated.ForeColor = System.Drawing.Color.Red;
            this.lbRotated.Location = new System.Drawing.Point(320, 41);
            this.lbRotated.Name = "lbRotated";
            this.lbRotated.Size = new System.Drawing.Size(60, 17);
            this.lbRotated.TabIndex = 15;
            this.lbRotated.Text = "ROTATED";
            this.lbRotated.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCopyPic);
            this.groupBox2.Controls.Add(this.btnSavePic);
            this.groupBox2.Controls.Add(this.btnRotate);
            this.groupBox2.Controls.Add(this.btnRefresh);
            this.groupBox2.Location = new System.Drawing.Point(10, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(382, 54);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "화면 캡쳐";
            // 
            // btnCopyPic
            // 
            this.btnCopyPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyPic.Location = new System.Drawing.Point(300, 21);
            this.btnCopyPic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCopyPic.Name = "btnCopyPic";
            this.btnCopyPic.Size = new System.Drawing.Size(67, 23);
            this.btnCopyPic.TabIndex = 6;
            this.btnCopyPic.Text = "Copy";
            this.toolTip1.SetToolTip(this.btnCopyPic, "Copy to clipboard");
            this.btnCopyPic.Click += new System.EventHandler(this.btnCopyPic_Click);
            // 
            // btnSavePic
            // 
            this.btnSavePic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePic.Location = new System.Drawing.Point(212, 21);
            this.btnSavePic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSavePic.Name = "btnSavePic";
            this.btnSavePic.Size = new System.Drawing.Size(67, 23);
            this.btnSavePic.TabIndex = 6;
            this.btnSavePic.Text = "Save";
            this.toolTip1.SetToolTip(this.btnSavePic, "Save image");
            this.btnSavePic.Click += new System.EventHandler(this.btnSavePic_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.Enabled = false;
            this.btnRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRotate.Location = new System.Drawing.Point(124, 21);
            this.btnRotate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(67, 23);
            this.btnRotate.TabIndex = 6;
            this.btnRotate.Text = "Rotate";
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = global::Lorleno.Properties.Resources.camera_20;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(19, 21);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(84, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "    Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefreshScreen_Click);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new System.Drawing.Point(14, 10);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 24;
            this.loadingCircle.OuterCircleRadius = 9;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new System.Drawing.Size(44, 30);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.StylePreset = FenmeTec.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 12;
            this.loadingCircle.Text = "loadingCircle1";
            this.loadingCircle.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.tbTextInput);
            this.groupBox3.Controls.Add(this.btnKeyVolDown);
            this.groupBox3.Controls.Add(this.btnKeyVolUp);
            this.groupBox3.Controls.Add(this.btnKeyPower);
            this.groupBox3.Controls.Add(this.btnKeyAppSwitch);
            this.groupBox3.Controls.Add(this.btnKeyMenu);
            this.groupBox3.Controls.Add(this.btnKeyBack);
            this.groupBox3.Controls.Add(this.btnKeyHome);
            this.groupBox3.Controls.Add(this.btnTextInput);
            this.groupBox3.Location = new System.Drawing.Point(10, 202);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(382, 94);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "키 입력";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Text:";
            // 
            // tbTextInput
            // 
            this.tbTextInput.Category = "";
            this.tbTextInput.ControlName = "";
            this.tbTextInput.Location = new System.Drawing.Point(49, 59);
            this.tbTextInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTextInput.MaxLength = 2000;
            this.tbTextInput.MRU_MAX_NUM = 20;
            this.tbTextInput.Name = "tbTextInput";
            this.tbTextInput.Size = new System.Drawing.Size(247, 23);
            this.tbTextInput.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbTextInput, "텍스트 입력");
            this.tbTextInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTextInput_KeyDown);
            // 
            // btnKeyVolDown
            // 
            this.btnKeyVolDown.BackColor = System.Drawing.Color.White;
            this.btnKeyVolDown.BackgroundImage = global::Lorleno.Properties.Resources.key_down;
            this.btnKeyVolDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyVolDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyVolDown.Location = new System.Drawing.Point(263, 24);
            this.btnKeyVolDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyVolDown.Name = "btnKeyVolDown";
            this.btnKeyVolDown.Size = new System.Drawing.Size(25, 25);
            this.btnKeyVolDown.TabIndex = 6;
            this.btnKeyVolDown.Tag = "KEYCODE_VOLUME_DOWN";
            this.toolTip1.SetToolTip(this.btnKeyVolDown, "VOLUME_DOWN");
            this.btnKeyVolDown.UseVisualStyleBackColor = false;
            this.btnKeyVolDown.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyVolUp
            // 
            this.btnKeyVolUp.BackColor = System.Drawing.Color.White;
            this.btnKeyVolUp.BackgroundImage = global::Lorleno.Properties.Resources.key_up;
            this.btnKeyVolUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyVolUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyVolUp.Location = new System.Drawing.Point(222, 24);
            this.btnKeyVolUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyVolUp.Name = "btnKeyVolUp";
            this.btnKeyVolUp.Size = new System.Drawing.Size(25, 25);
            this.btnKeyVolUp.TabIndex = 6;
            this.btnKeyVolUp.Tag = "KEYCODE_VOLUME_UP";
            this.toolTip1.SetToolTip(this.btnKeyVolUp, "VOLUME_UP");
            this.btnKeyVolUp.UseVisualStyleBackColor = false;
            this.btnKeyVolUp.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyPower
            // 
            this.btnKeyPower.BackColor = System.Drawing.Color.White;
            this.btnKeyPower.BackgroundImage = global::Lorleno.Properties.Resources.key_power;
            this.btnKeyPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyPower.Location = new System.Drawing.Point(181, 24);
            this.btnKeyPower.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyPower.Name = "btnKeyPower";
            this.btnKeyPower.Size = new System.Drawing.Size(25, 25);
            this.btnKeyPower.TabIndex = 6;
            this.btnKeyPower.Tag = "KEYCODE_POWER";
            this.toolTip1.SetToolTip(this.btnKeyPower, "POWER");
            this.btnKeyPower.UseVisualStyleBackColor = false;
            this.btnKeyPower.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyAppSwitch
            // 
            this.btnKeyAppSwitch.BackColor = System.Drawing.Color.White;
            this.btnKeyAppSwitch.BackgroundImage = global::Lorleno.Properties.Resources.key_app_switch;
            this.btnKeyAppSwitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyAppSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyAppSwitch.Location = new System.Drawing.Point(140, 24);
            this.btnKeyAppSwitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyAppSwitch.Name = "btnKeyAppSwitch";
            this.btnKeyAppSwitch.Size = new System.Drawing.Size(25, 25);
            this.btnKeyAppSwitch.TabIndex = 6;
            this.btnKeyAppSwitch.Tag = "KEYCODE_APP_SWITCH";
            this.toolTip1.SetToolTip(this.btnKeyAppSwitch, "APP_SWITCH");
            this.btnKeyAppSwitch.UseVisualStyleBackColor = false;
            this.btnKeyAppSwitch.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyMenu
            // 
            this.btnKeyMenu.BackColor = System.Drawing.Color.White;
            this.btnKeyMenu.BackgroundImage = global::Lorleno.Properties.Resources.key_menu;
            this.btnKeyMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyMenu.Location = new System.Drawing.Point(99, 24);
            this.btnKeyMenu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyMenu.Name = "btnKeyMenu";
            this.btnKeyMenu.Size = new System.Drawing.Size(25, 25);
            this.btnKeyMenu.TabIndex = 6;
            this.btnKeyMenu.Tag = "KEYCODE_MENU";
            this.toolTip1.SetToolTip(this.btnKeyMenu, "MENU");
            this.btnKeyMenu.UseVisualStyleBackColor = false;
            this.btnKeyMenu.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyBack
            // 
            this.btnKeyBack.BackColor = System.Drawing.Color.White;
            this.btnKeyBack.BackgroundImage = global::Lorleno.Properties.Resources.key_back;
            this.btnKeyBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyBack.Location = new System.Drawing.Point(58, 24);
            this.btnKeyBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyBack.Name = "btnKeyBack";
            this.btnKeyBack.Size = new System.Drawing.Size(25, 25);
            this.btnKeyBack.TabIndex = 6;
            this.btnKeyBack.Tag = "KEYCODE_BACK";
            this.toolTip1.SetToolTip(this.btnKeyBack, "BACK");
            this.btnKeyBack.UseVisualStyleBackColor = false;
            this.btnKeyBack.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyHome
            // 
            this.btnKeyHome.BackColor = System.Drawing.Color.White;
            this.btnKeyHome.BackgroundImage = global::Lorleno.Properties.Resources.key_home;
            this.btnKeyHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnKeyHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyHome.Location = new System.Drawing.Point(17, 24);
            this.btnKeyHome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKeyHome.Name = "btnKeyHome";
            this.btnKeyHome.Size = new System.Drawing.Size(25, 25);
            this.btnKeyHome.TabIndex = 6;
            this.btnKeyHome.Tag = "KEYCODE_HOME";
            this.toolTip1.SetToolTip(this.btnKeyHome, "HOME");
            this.btnKeyHome.UseVisualStyleBackColor = false;
            this.btnKeyHome.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnTextInput
            // 
            this.btnTextInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextInput.Location = new System.Drawing.Point(310, 58);
            this.btnTextInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTextInput.Name = "btnTextInput";
            this.btnTextInput.Size = new System.Drawing.Size(58, 23);
            this.btnTextInput.TabIndex = 6;
            this.btnTextInput.Text = "Input";
            this.btnTextInput.Click += new System.EventHandler(this.btnTextInput_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbScreenH);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btnGetScrSize);
            this.groupBox1.Controls.Add(this.tbScreenW);
            this.groupBox1.Controls.Add(this.btnScrSizeApply);
            this.groupBox1.Location = new System.Drawing.Point(10, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 59);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Screen Size";
            // 
            // tbScreenH
            // 
            this.tbScreenH.Location = new System.Drawing.Point(138, 21);
            this.tbScreenH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbScreenH.Name = "tbScreenH";
            this.tbScreenH.Size = new System.Drawing.Size(64, 23);
            this.tbScreenH.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbScreenH, "Screen Height");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "W:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(111, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "H:";
            // 
            // btnGetScrSize
            // 
            this.btnGetScrSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetScrSize.Location = new System.Drawing.Point(237, 21);
            this.btnGetScrSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetScrSize.Name = "btnGetScrSize";
            this.btnGetScrSize.Size = new System.Drawing.Size(67, 23);
            this.btnGetScrSize.TabIndex = 6;
            this.btnGetScrSize.Text = "Update";
            this.toolTip1.SetToolTip(this.btnGetScrSize, "Read from device");
            this.btnGetScrSize.Click += new System.EventHandler(this.btnGetScrSize_Click);
            // 
            // tbScreenW
            // 
            this.tbScreenW.Location = new System.Drawing.Point(38, 23);
            this.tbScreenW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbScreenW.Name = "tbScreenW";
            this.tbScreenW.Size = new System.Drawing.Size(64, 23);
            this.tbScreenW.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbScreenW, "Screen Width");
            // 
            // btnScrSizeApply
            // 
            this.btnScrSizeApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrSizeApply.Location = new System.Drawing.Point(310, 21);
            this.btnScrSizeApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScrSizeApply.Name = "btnScrSizeApply";
            this.btnScrSizeApply.Size = new System.Drawing.Size(58, 23);
            this.btnScrSizeApply.TabIndex = 6;
            this.btnScrSizeApply.Text = "Apply";
            this.btnScrSizeApply.Click += new System.EventHandler(this.btnScrSizeApply_Click);
            // 
            // btnRooting
            // 
            this.btnRooting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRooting.ForeColor = System.Drawing.Color.Red;
            this.btnRooting.Location = new System.Drawing.Point(47, 415);
            this.btnRooting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRooting.Name = "btnRooting";
            this.btnRooting.Size = new System.Drawing.Size(54, 24);
            this.btnRooting.TabIndex = 6;
            this.btnRooting.Text = "루팅";
            this.btnRooting.Visible = false;
            this.btnRooting.Click += new System.EventHandler(this.btnRooting_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 666);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(752, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(39, 17);
            this.tslStatus.Text = "Ready";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbRefresh,
            this.tscbDevices,
            this.tsbConnect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(752, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel1.Text = "Device : ";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::Lorleno.Properties.Resources.file_refresh_16;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.ToolTipText = "Refresh device list";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefreshDevices_Click);
            // 
            // tscbDevices
            // 
            this.tscbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbDevices.Items.AddRange(new object[] {
            "ADB device list"});
            this.tscbDevices.Name = "tscbDevices";
            this.tscbDevices.Size = new System.Drawing.Size(150, 25);
            this.tscbDevices.Tag = "ADB 장치 목록";
            this.tscbDevices.ToolTipText = "ADB 장치 목록";
            // 
            // tsbConnect
            // 
            this.tsbConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConnect.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbConnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbConnect.Image")));
            this.tsbConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConnect.Name = "tsbConnect";
            this.tsbConnect.Size = new System.Drawing.Size(58, 22);
            this.tsbConnect.Text = "Connect";
            this.tsbConnect.Click += new System.EventHandler(this.tsbConnect_Click);
            // 
            // timerShareware
            // 
            this.timerShareware.Interval = 60000;
            this.timerShareware.Tick += new System.EventHandler(this.timerShareware_Tick);
            // 
            // CaptureOwlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 688);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CaptureOwlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Screen Capture & Input";
            this.Load += new System.EventHandler(this.CaptureOwlForm_Load);
            this.Shown += new System.EventHandler(this.CaptureOwlForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CaptureOwlForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelScreen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbScreen)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Button btnDoit;
        private System.Windows.Forms.RichTextBox rtbText;
        private System.Windows.Forms.ImageList imageListCmd;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TextBox tbCmds;
        private System.Windows.Forms.TextBox tbDesc;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripComboBox tscbDevices;
        private System.Windows.Forms.ToolStripButton tsbConnect;
        private System.Windows.Forms.PictureBox pbScreen;
        private System.Windows.Forms.ToolStripStatusLabel tslStatus;
        private FenmeTec.LoadingCircle loadingCircle;
        private System.Windows.Forms.TextBox tbScreenH;
        private System.Windows.Forms.TextBox tbScreenW;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnGetScrSize;
        private System.Windows.Forms.Button btnScrSizeApply;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelScreen;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCopyPic;
        private System.Windows.Forms.Button btnSavePic;
        private System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private FenmeTec.ComboBoxEx tbTextInput;
        private System.Windows.Forms.Button btnTextInput;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnKeyHome;
        private System.Windows.Forms.Button btnKeyAppSwitch;
        private System.Windows.Forms.Button btnKeyMenu;
        private System.Windows.Forms.Button btnKeyBack;
        private System.Windows.Forms.Button btnKeyVolDown;
        private System.Windows.Forms.Button btnKeyVolUp;
        private System.Windows.Forms.Button btnKeyPower;
        private System.Windows.Forms.Button btnRooting;
        private System.Windows.Forms.Label lbRotated;
        private System.Windows.Forms.Timer timerShareware;
    }
}
