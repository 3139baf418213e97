/*
 * Edits the log display's single font and per-style foreground and background colours, previews
 * them, and saves them to the registry only when OK is pressed. The constructor ties the dialog to
 * its main form and registry key. Load fills the font and colour fields from that form's theme
 * lookup, and Shown selects the first style row. Each row change stores the row in curItem and
 * calls updatePreview, which enables the right control groups and paints the sample text and
 * swatches from the fields. The colour and font handlers change only the fields for curItem's Tag
 * and then repaint through updatePreview. btnOK_Click writes every field back under the same value
 * names it was read from and sets bIsOK.
 */
using System;
using System.Windows.Forms;
using DreamyUtils;
using Microsoft.Win32;
using System.Drawing;
using System.ComponentModel;


namespace Lorleno
{
	/// <summary>
	/// Color 설정 대화상자
	/// </summary>
	public class ColorSettingForm : System.Windows.Forms.Form
	{
		/// <summary>디자이너 필수 변수입니다.</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvStyleList;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gboxFont;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gboxColor;
		private System.Windows.Forms.Label lbBg;
		private System.Windows.Forms.Label lbFg;
		private System.Windows.Forms.TextBox tbPreview;
		private System.Windows.Forms.Button btnColorFgDefault;
		/// <summary>
		/// Swatch button whose BackColor shows the foreground colour being edited; its click goes
		/// to the same handler as btnColorFg, so both open the colour dialog.
		/// </summary>
		private System.Windows.Forms.Button btnFg;
		private System.Windows.Forms.Button btnColorFg;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Button btnFontDefault;
		private System.Windows.Forms.Button btnColorBgDefault;
		/// <summary>
		/// Background swatch, wired to btnColorBg_Click like btnColorBg itself.
		/// </summary>
		private System.Windows.Forms.Button btnBg;
		private System.Windows.Forms.Button btnColorBg;
		// 부모창 포인터
		public bool bIsOK;
		/// <summary>
		/// Main form that supplies the theme colour lookups, their defaults, the list font used as
		/// a registry fallback, and the font used by the font reset buttons.
		/// </summary>
		private BnLogPussForm pMain;
		// Registry 핸들
		private RegistryKey regKey;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ColorDialog colorDlg;
		private System.Windows.Forms.Button btnDefault;
		// 폰트, 색상 데이터
		private Font fontLog;
		/// <summary>
		/// Bold copy of fontLog, used in the preview for Filter Keyword and the four Highlight
		/// rows.
		/// </summary>
		private Font fontLogBold;
		private Color colorNormal;
		private Color colorNormalBg;
		private Color colorFilter;
		private Color colorSelect;
		private Color colorSelectBg;
		private Color colorBookmarkBg;
		private Color colorMemoBg;
		private Color colorPriF;
		private Color colorPriE;
		private Color colorPriW;
		private Color colorPriI;
		private Color colorPriD;
		private Color colorPriV;
		private Color colorHilight1;
		private Color colorHilight2;
		private Color colorHilight3;
		private Color colorHilight4;
		private Color colorHilightBg1;
		private Color colorHilightBg2;
		private Color colorHilightBg3;
		private Color colorHilightBg4;
		/// <summary>
		/// Row whose style the colour buttons edit; null until a row change sets it, and the
		/// handlers that use it return early while it is null.
		/// </summary>
		private ListViewItem curItem;
	#region UI Part...
		/// <summary>
		/// 사용된 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Default Text");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("│Fatal");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("│Error");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("│Warning");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("│Info");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("│Debug");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("│Verbose");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Selected Line");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Filter Keyword");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("Bookmark");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("Memo");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("Highlight1");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("Highlight2");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("Highlight3");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("Highlight4");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSettingForm));
            this.lvStyleList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.gboxFont = new System.Windows.Forms.GroupBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnFontDefault = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gboxColor = new System.Windows.Forms.GroupBox();
            this.lbBg = new System.Windows.Forms.Label();
            this.lbFg = new System.Windows.Forms.Label();
            this.btnColorBgDefault = new System.Windows.Forms.Button();
            this.btnBg = new System.Windows.Forms.Button();
            this.btnColorFgDefault = new System.Windows.Forms.Button();
            this.btnColorBg = new System.Windows.Forms.Button();
            this.btnFg = new System.Windows.Forms.Button();
            this.btnColorFg = new System.Windows.Forms.Button();
            this.tbPreview = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDlg = new System.Windows.Forms.ColorDialog();
            this.btnDefault = new System.Windows.Forms.Button();
            this.gboxFont.SuspendLayout();
            this.gboxColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvStyleList
            // 
            this.lvStyleList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvStyleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
            this.lvStyleList.FullRowSelect = true;
            this.lvStyleList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvStyleList.HideSelection = false;
            listViewItem1.Tag = "DEFAULT_TEXT";
            listViewItem2.IndentCount = 1;
            listViewItem2.Tag = "PRI_F";
            listViewItem3.IndentCount = 1;
            listViewItem3.Tag = "PRI_E";
            listViewItem4.IndentCount = 1;
            listViewItem4.Tag = "PRI_W";
            listViewItem5.IndentCount = 1;
            listViewItem5.Tag = "PRI_I";
            listViewItem6.IndentCount = 1;
            listViewItem6.Tag = "PRI_D";
            listViewItem7.IndentCount = 1;
            listViewItem7.Tag = "PRI_V";
            listViewItem8.Tag = "SELECT";
            listViewItem9.Tag = "FILTER";
            listViewItem10.Tag = "BOOKMARK";
            listViewItem11.Tag = "MEMO";
            listViewItem12.Tag = "HILIGHT1";
            listViewItem13.Tag = "HILIGHT2";
            listViewItem14.Tag = "HILIGHT3";
            listViewItem15.Tag = "HILIGHT4";
            this.lvStyleList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.lvStyleList.Location = new System.Drawing.Point(10, 27);
            this.lvStyleList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvStyleList.MultiSelect = false;
            this.lvStyleList.Name = "lvStyleList";
            this.lvStyleList.Size = new System.Drawing.Size(216, 318);
            this.lvStyleList.TabIndex = 0;
            this.lvStyleList.UseCompatibleStateImageBehavior = false;
            this.lvStyleList.View = System.Windows.Forms.View.Details;
            this.lvStyleList.SelectedIndexChanged += new System.EventHandler(this.lvStyleList_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 210;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Font Name:";
            // 
            // gboxFont
            // 
            this.gboxFont.Controls.Add(this.label1);
            this.gboxFont.Controls.Add(this.btnFont);
            this.gboxFont.Controls.Add(this.btnFontDefault);
            this.gboxFont.Location = new System.Drawing.Point(239, 20);
            this.gboxFont.Name = "gboxFont";
            this.gboxFont.Size = new System.Drawing.Size(282, 78);
            this.gboxFont.TabIndex = 2;
            this.gboxFont.TabStop = false;
            this.gboxFont.Text = "글꼴";
            // 
            // btnFont
            // 
            this.btnFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFont.Location = new System.Drawing.Point(88, 27);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(117, 26);
            this.btnFont.TabIndex = 4;
            this.btnFont.Text = "...";
            this.toolTip1.SetToolTip(this.btnFont, "Set Font");
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFontDefault
            // 
            this.btnFontDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFontDefault.Location = new System.Drawing.Point(212, 27);
            this.btnFontDefault.Name = "btnFontDefault";
            this.btnFontDefault.Size = new System.Drawing.Size(54, 26);
            this.btnFontDefault.TabIndex = 4;
            this.btnFontDefault.Text = "default";
            this.toolTip1.SetToolTip(this.btnFontDefault, "기본값으로 설정");
            this.btnFontDefault.UseVisualStyleBackColor = true;
            this.btnFontDefault.Click += new System.EventHandler(this.btnFontDefault_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(529, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(529, 28);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gboxColor
            // 
            this.gboxColor.Controls.Add(this.lbBg);
            this.gboxColor.Controls.Add(this.lbFg);
            this.gboxColor.Controls.Add(this.btnColorBgDefault);
            this.gboxColor.Controls.Add(this.btnBg);
            this.gboxColor.Controls.Add(this.btnColorFgDefault);
            this.gboxColor.Controls.Add(this.btnColorBg);
            this.gboxColor.Controls.Add(this.btnFg);
            this.gboxColor.Controls.Add(this.btnColorFg);
            this.gboxColor.Location = new System.Drawing.Point(239, 116);
            this.gboxColor.Name = "gboxColor";
            this.gboxColor.Size = new System.Drawing.Size(282, 133);
            this.gboxColor.TabIndex = 2;
            this.gboxColor.TabStop = false;
            this.gboxColor.Text = "색상";
            // 
            // lbBg
            // 
            this.lbBg.AutoSize = true;
            this.lbBg.Location = new System.Drawing.Point(20, 80);
            this.lbBg.Name = "lbBg";
            this.lbBg.Size = new System.Drawing.Size(74, 15);
            this.lbBg.TabIndex = 1;
            this.lbBg.Text = "Background:";
            // 
            // lbFg
            // 
            this.lbFg.AutoSize = true;
            this.lbFg.Location = new System.Drawing.Point(20, 38);
            this.lbFg.Name = "lbFg";
            this.lbFg.Size = new System.Drawing.Size(72, 15);
            this.lbFg.TabIndex = 1;
            this.lbFg.Text = "Foreground:";
            // 
            // btnColorBgDefault
            // 
            this.btnColorBgDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorBgDefault.Location = new System.Drawing.Point(212, 74);
            this.btnColorBgDefault.Name = "btnColorBgDefault";
            this.btnColorBgDefault.Size = new System.Drawing.Size(54, 26);
            this.btnColorBgDefault.TabIndex = 4;
            this.btnColorBgDefault.Text = "default";
            this.toolTip1.SetToolTip(this.btnColorBgDefault, "기본값으로 설정");
            this.btnColorBgDefault.UseVisualStyleBackColor = true;
            this.btnColorBgDefault.Click += new System.EventHandler(this.btnColorBgDefault_Click);
            // 
            // btnBg
            // 
            this.btnBg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBg.Location = new System.Drawing.Point(103, 74);
            this.btnBg.Name = "btnBg";
            this.btnBg.Size = new System.Drawing.Size(26, 26);
            this.btnBg.TabIndex = 4;
            this.btnBg.UseVisualStyleBackColor = true;
            this.btnBg.Click += new System.EventHandler(this.btnColorBg_Click);
            // 
            // btnColorFgDefault
            // 
            this.btnColorFgDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorFgDefault.Location = new System.Drawing.Point(212, 32);
            this.btnColorFgDefault.Name = "btnColorFgDefault";
            this.btnColorFgDefault.Size = new System.Drawing.Size(54, 26);
            this.btnColorFgDefault.TabIndex = 4;
            this.btnColorFgDefault.Text = "default";
            this.toolTip1.SetToolTip(this.btnColorFgDefault, "기본값으로 설정");
            this.btnColorFgDefault.UseVisualStyleBackColor = true;
            this.btnColorFgDefault.Click += new System.EventHandler(this.btnColorFgDefault_Click);
            // 
            // btnColorBg
            // 
            this.btnColorBg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorBg.Location = new System.Drawing.Point(143, 74);
            this.btnColorBg.Name = "btnColorBg";
            this.btnColorBg.Size = new System.Drawing.Size(54, 26);
            this.btnColorBg.TabIndex = 4;
            this.btnColorBg.Text = "...";
            this.toolTip1.SetToolTip(this.btnColorBg, "배경색 설정");
            this.btnColorBg.UseVisualStyleBackColor = true;
            this.btnColorBg.Click += new System.EventHandler(this.btnColorBg_Click);
            // 
            // btnFg
            // 
            this.btnFg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFg.Location = new System.Drawing.Point(103, 32);
            this.btnFg.Name = "btnFg";
            this.btnFg.Size = new System.Drawing.Size(26, 26);
            this.btnFg.TabIndex = 4;
            this.btnFg.UseVisualStyleBackColor = true;
            this.btnFg.Click += new System.EventHandler(this.btnColorFg_Click);
            // 
            // btnColorFg
            // 
            this.btnColorFg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorFg.Location = new System.Drawing.Point(143, 32);
            this.btnColorFg.Name = "btnColorFg";
            this.btnColorFg.Size = new System.Drawing.Size(54, 26);
            this.btnColorFg.TabIndex = 4;
            this.btnColorFg.Text = "...";
            this.toolTip1.SetToolTip(this.btnColorFg, "글자색 설정");
            this.btnColorFg.UseVisualStyleBackColor = true;
            this.btnColorFg.Click += new System.EventHandler(this.btnColorFg_Click);
            // 
            // tbPreview
            // 
            this.tbPreview.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbPreview.Location = new System.Drawing.Point(239, 293);
            this.tbPreview.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.tbPreview.MaxLength = 2;
            this.tbPreview.Name = "tbPreview";
            this.tbPreview.Size = new System.Drawing.Size(282, 29);
            this.tbPreview.TabIndex = 3;
            this.tbPreview.Text = "Sample Text";
            this.tbPreview.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tbPreview, "Preview");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Styles :";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "apps_adobe.png");
            this.imgList.Images.SetKeyName(1, "apps_chrome.png");
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(529, 116);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(86, 41);
            this.btnDefault.TabIndex = 5;
            this.btnDefault.Text = "Restore\r\nDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // ColorSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 352);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPreview);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxColor);
            this.Controls.Add(this.gboxFont);
            this.Controls.Add(this.lvStyleList);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color Scheme";
            this.Load += new System.EventHandler(this.ColorSettingForm_Load);
            this.Shown += new System.EventHandler(this.ColorSettingForm_Shown);
            this.gboxFont.ResumeLayout(false);
            this.gboxFont.PerformLayout();
            this.gboxColor.ResumeLayout(false);
            this.gboxColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	#endregion	// UI Part

		/// <summary>
		/// The parent must be a BnLogPussForm. Any other form makes the cast throw here, and the
		/// color lookups and font defaults all go through it.
		/// </summary>
		public ColorSettingForm(Form pParent)
		{
			// Controls must exist before loadEnglishControl and the Load handler change their
			// captions and colours.
			InitializeComponent();
			pMain = (BnLogPussForm)pParent;
			// 1. Windows Registry Access
			regKey = Reg.GetRegistryKey();
		}
		
		private void ColorSettingForm_Load(object sender, EventArgs e)
		{
			// The order matters: the settings must be loaded before updateFontBtn can show the
			// font name. The list selection is set later, in Shown, which first triggers
			// updatePreview.
			loadEnglishControl();
			// The fields are empty until this runs, so updatePreview must not paint before it; the
			// Shown handler, which selects a row, runs after Load.
			RestoreSettings_ColorTheme();
			updateFontBtn();
		}
		/// <summary>
		/// Only the group captions and five tooltips are swapped; other labels are English in the
		/// designer already, and the Restore Default prompt is localised separately in
		/// btnDefault_Click.
		/// </summary>
		public void loadEnglishControl()
		{
			// This only replaces captions set in the designer, so it must run after
			// InitializeComponent.
			if (!Str.IsKoreanSystem())
			{
				gboxFont.Text = "Font";
				gboxColor.Text = "Color";

				toolTip1.SetToolTip(this.btnFontDefault, "Set as default");
				toolTip1.SetToolTip(this.btnColorFgDefault, "Set as default");
				toolTip1.SetToolTip(this.btnColorBgDefault, "Set as default");
				toolTip1.SetToolTip(this.btnColorFg, "Set font color");
				toolTip1.SetToolTip(this.btnColorBg, "Set background color");
			}
		}
		private void ColorSettingForm_Shown(object sender, EventArgs e)
		{
			lvStyleList.Focus();
			// Selecting the first row (Default Text) raises SelectedIndexChanged, which sets
			// curItem. Until then the colour buttons do nothing, because curItem is null.
			lvStyleList.Items[0].Selected = true;
			// lvStyleList_SelectedIndexChanged reads FocusedItem, not the selection, so the first
			// row is also given focus here.
			lvStyleList.Items[0].Focused = true;
		}
		// 사용자 글꼴 & 컬러 설정 -> 레지스트리 복구
		private void RestoreSettings_ColorTheme()
		{
			// The saved face and size fall back to the main list's font when the registry has no
			// value yet. The size is stored as an integer, so fractions are cut off: a 9.75pt font
			// becomes 9.
			fontLog = new Font((string)regKey.GetValue("SetPuss_FontFace", pMain.lvList.Font.FontFamily.Name),
										(int)regKey.GetValue("SetPuss_FontSize", (int)pMain.lvList.Font.Size));
			// The bold variant is rebuilt whenever fontLog changes. Filter matches and highlights
			// preview in bold, so the two fonts must stay in step.
			fontLogBold = new Font(fontLog.FontFamily.Name, fontLog.Size, FontStyle.Bold);
			// Each value name here must match the one btnOK_Click writes, or a saved colour would
			// never be read back.
			colorNormal = GetThemeColor("SetPuss_ColorNormal");
			colorNormalBg = GetThemeColor("SetPuss_ColorNormalBg");
			colorFilter = GetThemeColor("SetPuss_ColorFilter");
			colorSelect = GetThemeColor("SetPuss_ColorSelect");
			colorSelectBg = GetThemeColor("SetPuss_ColorSelectBg");
			colorBookmarkBg = GetThemeColor("SetPuss_ColorBookmarkBg");
			colorMemoBg = GetThemeColor("SetPuss_ColorMemoBg");
			colorPriF = GetThemeColor("SetPuss_ColorPriF");
			colorPriE = GetThemeColor("SetPuss_ColorPriE");
			colorPriW = GetThemeColor("SetPuss_ColorPriW");
			colorPriI = GetThemeColor("SetPuss_ColorPriI");
			colorPriD = GetThemeColor("SetPuss_ColorPriD");
			colorPriV = GetThemeColor("SetPuss_ColorPriV");
			colorHilight1 = GetThemeColor("SetPuss_ColorHilight1");
			colorHilight2 = GetThemeColor("SetPuss_ColorHilight2");
			colorHilight3 = GetThemeColor("SetPuss_ColorHilight3");
			colorHilight4 = GetThemeColor("SetPuss_ColorHilight4");
			colorHilightBg1 = GetThemeColor("SetPuss_ColorHilightBg1");
			colorHilightBg2 = GetThemeColor("SetPuss_ColorHilightBg2");
			colorHilightBg3 = GetThemeColor("SetPuss_ColorHilightBg3");
			colorHilightBg4 = GetThemeColor("SetPuss_ColorHilightBg4");
		}
		// 기본값으로 설정
		private void ResetAllSettingToDefault()
		{
			// The reset uses the main form's own font, not the list font that the registry
			// fallback uses, so the two defaults can differ.
			fontLog = pMain.Font;
			fontLogBold = new Font(fontLog.FontFamily.Name, fontLog.Size, FontStyle.Bold);

			// Defaults come from the main form under the same value names, so a name used here, in
			// the restore and in the save must be spelled the same in all three.
			colorNormal = GetThemeColorDefault("SetPuss_ColorNormal");
			colorNormalBg = GetThemeColorDefault("SetPuss_ColorNormalBg");
			colorFilter = GetThemeColorDefault("SetPuss_ColorFilter");
			colorSelect = GetThemeColorDefault("SetPuss_ColorSelect");
			colorSelectBg = GetThemeColorDefault("SetPuss_ColorSelectBg");
			colorBookmarkBg = GetThemeColorDefault("SetPuss_ColorBookmarkBg");
			colorMemoBg = GetThemeColorDefault("SetPuss_ColorMemoBg");
			colorPriF = GetThemeColorDefault("SetPuss_ColorPriF");
			colorPriE = GetThemeColorDefault("SetPuss_ColorPriE");
			colorPriW = GetThemeColorDefault("SetPuss_ColorPriW");
			colorPriI = GetThemeColorDefault("SetPuss_ColorPriI");
			colorPriD = GetThemeColorDefault("SetPuss_ColorPriD");
			colorPriV = GetThemeColorDefault("SetPuss_ColorPriV");
			colorHilight1 = GetThemeColorDefault("SetPuss_ColorHilight1");
			colorHilight2 = GetThemeColorDefault("SetPuss_ColorHilight2");
			colorHilight3 = GetThemeColorDefault("SetPuss_ColorHilight3");
			colorHilight4 = GetThemeColorDefault("SetPuss_ColorHilight4");
			colorHilightBg1 = GetThemeColorDefault("SetPuss_ColorHilightBg1");
			colorHilightBg2 = GetThemeColorDefault("SetPuss_ColorHilightBg2");
			colorHilightBg3 = GetThemeColorDefault("SetPuss_ColorHilightBg3");
			colorHilightBg4 = GetThemeColorDefault("SetPuss_ColorHilightBg4");

			// The preview is refreshed so the colour buttons and sample text show the reset values
			// at once. Nothing reaches the registry until OK is pressed.
			updatePreview();
		}

		/// <summary>
		/// Forwards to the main form so this dialog and the main form share one source for the
		/// stored theme colours.
		/// </summary>
		private Color GetThemeColor(string valueName)
		{
			return pMain.GetThemeColor(valueName);
		}

		/// <summary>
		/// Also forwards to the main form; used for the full reset and the per-row default buttons.
		/// </summary>
		public Color GetThemeColorDefault(string valueName)
		{
			return pMain.GetThemeColorDefault(valueName);
		}

		/// <summary>
		/// The size is truncated for display, so a 10.5pt font shows as "name, 10pt". fontLog is
		/// null only before the settings are restored, and then the button keeps its designer text.
		/// </summary>
		private void updateFontBtn()
		{
			if (fontLog != null)
				btnFont.Text = fontLog.FontFamily.Name + ", " + (int)fontLog.Size + "pt";
		}
		private void lvStyleList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The focused item is used rather than the selected one. When focus and selection are
			// cleared during a change, this returns early and keeps the previous curItem.
			if (lvStyleList.FocusedItem == null)
				return;

			curItem = lvStyleList.FocusedItem;
			updatePreview();
		}
		// 샘플스트링 출력
		private void updatePreview()
		{
			// This can run before any row is chosen, for example from Restore Default. In that
			// case there is nothing to show yet.
			if (curItem == null)
				return;

			// Tags are set on the rows in the designer, and every branch here and in the click
			// handlers compares against those exact strings; renaming a Tag means updating all of
			// them. Every row must carry a string Tag, because a null would reach StartsWith
			// below.
			string strType = (string)curItem.Tag;
			//------------------------------------------------------
			// 선택된 스타일에 따라 다이얼로그의 모양을 미리 갱신한다.
			//------------------------------------------------------
			if (strType == "DEFAULT_TEXT") {
				ctrlEnable(true, true, true);
				setPreview(fontLog, colorNormal, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_")) {
				ctrlEnable(false, true, false);
			}
			else if (strType == "SELECT") {
				ctrlEnable(true, true, true);
			}
			else if (strType == "FILTER") {
				ctrlEnable(false, true, false);
			}
			else if (strType == "BOOKMARK" || strType == "MEMO") {
				ctrlEnable(false, false, true);
			}
			else if (strType.StartsWith("HILIGHT")) {
				ctrlEnable(false, true, true);
			}
			else {
				ctrlEnable(false, false, false);
			}

			// 미리갱신......
			if (strType == "DEFAULT_TEXT") {
				setPreview(fontLog, colorNormal, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_F")) {
				setPreview(fontLog, colorPriF, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_E")) {
				setPreview(fontLog, colorPriE, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_W")) {
				setPreview(fontLog, colorPriW, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_I")) {
				setPreview(fontLog, colorPriI, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_D")) {
				setPreview(fontLog, colorPriD, colorNormalBg);
			}
			else if (strType.StartsWith("PRI_V")) {
				setPreview(fontLog, colorPriV, colorNormalBg);
			}
			else if (strType == "SELECT") {
				setPreview(fontLog, colorSelect, colorSelectBg);
			}
			else if (strType == "FILTER") {
				setPreview(fontLogBold, colorFilter, colorNormalBg);
			}
			else if (strType == "BOOKMARK") {
				setPreview(fontLog, colorNormal, colorBookmarkBg);
			}
			else if (strType == "MEMO") {
				setPreview(fontLog, colorNormal, colorMemoBg);
			}
			else if (strType.StartsWith("HILIGHT1")) {
				setPreview(fontLogBold, colorHilight1, colorHilightBg1);
			}
			else if (strType.StartsWith("HILIGHT2")) {
				setPreview(fontLogBold, colorHilight2, colorHilightBg2);
			}
			else if (strType.StartsWith("HILIGHT3")) {
				setPreview(fontLogBold, colorHilight3, colorHilightBg3);
			}
			else if (strType.StartsWith("HILIGHT4")) {
				// For example, Highlight4 shows fontLogBold with colorHilight4 on colorHilightBg4.
				setPreview(fontLogBold, colorHilight4, colorHilightBg4);
			}
			else {
				setPreview(fontLog, colorNormal, colorNormalBg);
			}
			// Runs last so the font button also reflects a font changed by the font buttons, which
			// reach here through updatePreview.
			updateFontBtn();
		}
		/// <summary>
		/// Font enabling is per row, but there is one font for all styles, so changing it on one
		/// row changes every preview.
		/// </summary>
		private void ctrlEnable(bool bFont, bool bFgColor, bool bBgColor)
		{
			gboxFont.Enabled = bFont;

			lbFg.Enabled = bFgColor;
			btnFg.Enabled = bFgColor;
			btnColorFg.Enabled = bFgColor;
			btnColorFgDefault.Enabled = bFgColor;

			lbBg.Enabled = bBgColor;
			btnBg.Enabled = bBgColor;
			btnColorBg.Enabled = bBgColor;
			btnColorBgDefault.Enabled = bBgColor;
		
			// Disabled colour swatches are greyed so they don't show a colour that is not used for
			// that style.
			if (!bFgColor) btnFg.BackColor = SystemColors.Control;
			if (!bBgColor) btnBg.BackColor = SystemColors.Control;
		}
		/// <summary>
		/// Only the controls change here; the colour fields are set by the callers before they
		/// repaint.
		/// </summary>
		private void setPreview(Font font, Color fg, Color bg)
		{
			// A null font keeps the current preview font; the colours are always applied.
			if (font !=null) tbPreview.Font = font;
			tbPreview.ForeColor = fg;
			// The small swatch buttons mirror the current colours. The colour dialogs start from
			// these swatches, so they must stay in step with the fields.
			btnFg.BackColor = fg;
			tbPreview.BackColor = bg;
			btnBg.BackColor = bg;
		}
		/// <summary>
		/// Resets only the font, to the main form's font, and leaves every colour alone; nothing is
		/// saved until OK.
		/// </summary>
		private void btnFontDefault_Click(object sender, System.EventArgs e)
		{
			fontLog = pMain.Font;
			fontLogBold = new Font(fontLog.FontFamily.Name, fontLog.Size, FontStyle.Bold);
			updatePreview();
		}
		/// <summary>
		/// Resets the foreground of the current row only. The chained assignment sets both the
		/// field and the swatch to the default before the repaint.
		/// </summary>
		private void btnColorFgDefault_Click(object sender, System.EventArgs e)
		{
			if (curItem == null)
				return;

			// Bookmark and Memo rows have no branch here, nor Severity and Filter rows in the
			// background handlers. Those buttons are disabled in ctrlEnable, so such clicks do not arrive.
			string strType = (string)curItem.Tag;
			if (strType == "DEFAULT_TEXT") {
				colorNormal = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorNormal");
			}
			else if (strType.StartsWith("PRI_F")) {
				colorPriF = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriF");
			}
			else if (strType.StartsWith("PRI_E")) {
				colorPriE = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriE");
			}
			else if (strType.StartsWith("PRI_W")) {
				colorPriW = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriW");
			}
			else if (strType.StartsWith("PRI_I")) {
				colorPriI = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriI");
			}
			else if (strType.StartsWith("PRI_D")) {
				colorPriD = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriD");
			}
			else if (strType.StartsWith("PRI_V")) {
				colorPriV = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorPriV");
			}
			else if (strType == "SELECT") {
				colorSelect = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorSelect");
			}
			else if (strType == "FILTER") {
				colorFilter = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorFilter");
			}
			else if (strType.StartsWith("HILIGHT1")) {
				colorHilight1 = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorHilight1");
			}
			else if (strType.StartsWith("HILIGHT2")) {
				colorHilight2 = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorHilight2");
			}
			else if (strType.StartsWith("HILIGHT3")) {
				colorHilight3 = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorHilight3");
			}
			else if (strType.StartsWith("HILIGHT4")) {
				colorHilight4 = btnFg.BackColor = GetThemeColorDefault("SetPuss_ColorHilight4");
			}
			updatePreview();
		}
		/// <summary>
		/// Only the background fields that belong to a row are reset here. Severity and Filter rows
		/// draw on colorNormalBg, which changes only from the Default Text row.
		/// </summary>
		private void btnColorBgDefault_Click(object sender, System.EventArgs e)
		{
			if (curItem == null)
				return;

			string strType = (string)curItem.Tag;
			if (strType == "DEFAULT_TEXT") {
				colorNormalBg = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorNormalBg");
			}
			else if (strType == "SELECT") {
				colorSelectBg = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorSelectBg");
			}
			else if (strType == "BOOKMARK") {
				colorBookmarkBg = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorBookmarkBg");
			}
			else if (strType == "MEMO") {
				colorMemoBg = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorMemoBg");
			}
			else if (strType.StartsWith("HILIGHT1")) {
				colorHilightBg1 = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorHilightBg1");
			}
			else if (strType.StartsWith("HILIGHT2")) {
				colorHilightBg2 = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorHilightBg2");
			}
			else if (strType.StartsWith("HILIGHT3")) {
				colorHilightBg3 = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorHilightBg3");
			}
			else if (strType.StartsWith("HILIGHT4")) {
				colorHilightBg4 = btnBg.BackColor = GetThemeColorDefault("SetPuss_ColorHilightBg4");
			}
			updatePreview();
		}
		// 폰트는 별도의 통일된 스타일만 설정해줌
		private void btnFont_Click(object sender, System.EventArgs e)
		{
			// There is a single font for all styles; the bold variant is derived from it.
			FontDialog dlg = new FontDialog();
			// The dialog starts from the current font, so cancelling leaves it as it was.
			dlg.Font = fontLog;
			dlg.ShowColor = false;
			// ShowEffects is off, so the dialog offers no underline or strikeout choice. A style
			// picked in it is kept in fontLog, but only the face name and whole-point size are
			// saved.
			dlg.ShowEffects = false;
			dlg.ShowHelp = false;
			if (dlg.ShowDialog() == DialogResult.OK) {
				fontLog = dlg.Font;
				// The bold copy is rebuilt from the new face and size so Filter and Highlight
				// previews follow the new font.
				fontLogBold = new Font(fontLog.FontFamily.Name, fontLog.Size, FontStyle.Bold);
				updatePreview();
			}
			// Runs whether the dialog was accepted or cancelled.
			dlg.Dispose();
		}
		// 색상은 각각의 스타일별로 설정해줌
		private void btnColorFg_Click(object sender, EventArgs e)
		{
			if (curItem == null)
				return;

			string strType = (string)curItem.Tag;
			// The dialog opens on the swatch colour. If it is cancelled, nothing changes.
			colorDlg.Color = btnFg.BackColor;
			// Cancelling the dialog leaves the field, swatch and preview unchanged.
			if (colorDlg.ShowDialog() == DialogResult.OK) {
				Color newColor = colorDlg.Color;
				if (strType == "DEFAULT_TEXT") {
					colorNormal = btnFg.BackColor = newColor;
					// Choosing the Default Text colour also sets the Verbose colour, so Verbose
					// lines follow the normal text colour until Verbose is changed again on its
					// own row.
					colorPriV = newColor;
				}
				else if (strType.StartsWith("PRI_F")) {
					colorPriF = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("PRI_E")) {
					colorPriE = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("PRI_W")) {
					colorPriW = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("PRI_I")) {
					colorPriI = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("PRI_D")) {
					colorPriD = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("PRI_V")) {
					colorPriV = btnFg.BackColor = newColor;
				}
				else if (strType == "SELECT") {
					colorSelect = btnFg.BackColor = newColor;
				}
				else if (strType == "FILTER") {
					colorFilter = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT1")) {
					colorHilight1 = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT2")) {
					colorHilight2 = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT3")) {
					colorHilight3 = btnFg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT4")) {
					colorHilight4 = btnFg.BackColor = newColor;
				}
				// Repaints the sample and swatches from the fields just set.
				updatePreview();
			}
		}
		/// <summary>
		/// Example: with Bookmark selected and a colour chosen, colorBookmarkBg and the swatch take
		/// it, and the repaint shows normal text on that background.
		/// </summary>
		private void btnColorBg_Click(object sender, EventArgs e)
		{
			if (curItem == null)
				return;

			string strType = (string)curItem.Tag;
			colorDlg.Color = btnBg.BackColor;
			// As in the foreground handler, the dialog opens on the swatch colour, and Cancel
			// changes nothing.
			if (colorDlg.ShowDialog() == DialogResult.OK) {
				Color newColor = colorDlg.Color;
				if (strType == "DEFAULT_TEXT") {
					colorNormalBg = btnBg.BackColor = newColor;
				}
				else if (strType == "SELECT") {
					colorSelectBg = btnBg.BackColor = newColor;
				}
				else if (strType == "BOOKMARK") {
					colorBookmarkBg = btnBg.BackColor = newColor;
				}
				else if (strType == "MEMO") {
					colorMemoBg = btnBg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT1")) {
					colorHilightBg1 = btnBg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT2")) {
					colorHilightBg2 = btnBg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT3")) {
					colorHilightBg3 = btnBg.BackColor = newColor;
				}
				else if (strType.StartsWith("HILIGHT4")) {
					colorHilightBg4 = btnBg.BackColor = newColor;
				}
				updatePreview();
			}
		}
		// 모든 설정 기본값으로 설정
		private void btnDefault_Click(object sender, EventArgs e)
		{
			string content = "모든 설정을 기본값으로 설정할까요?";
			// The prompt and the tooltips fall back to English on non-Korean systems. The Korean
			// strings are the designer defaults.
			if (!Str.IsKoreanSystem())
				content = "Restore all font and color setting as default, continue?";
			// Only Yes resets. The reset changes the fields and preview but not the registry, so
			// Cancel afterwards still keeps the stored theme.
			if (DialogResult.Yes == MessageBox.Show(content, "Warning", MessageBoxButtons.YesNo)) {
				ResetAllSettingToDefault();
			}
		}
		// 확인 버튼 클릭시 -> 레지스트리에 폰트와 색상 저장
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only OK writes the settings. Cancel and closing the window leave the registry
			// unchanged and bIsOK false. Colours are stored as 32-bit ARGB integers; the font size
			// is cast down to whole points.
			regKey.SetValue("SetPuss_FontFace", fontLog.FontFamily.Name);
			// Example: a 10.5pt font is stored as 10.
			regKey.SetValue("SetPuss_FontSize", (int)fontLog.Size);
			// An int value is stored as a 32-bit registry number. Opaque colours have the alpha
			// byte set, so ToArgb gives a negative number; opaque white is stored as -1.
			regKey.SetValue("SetPuss_ColorNormal", colorNormal.ToArgb());
			regKey.SetValue("SetPuss_ColorNormalBg", colorNormalBg.ToArgb());
			regKey.SetValue("SetPuss_ColorFilter", colorFilter.ToArgb());
			regKey.SetValue("SetPuss_ColorSelect", colorSelect.ToArgb());
			regKey.SetValue("SetPuss_ColorSelectBg", colorSelectBg.ToArgb());
			regKey.SetValue("SetPuss_ColorBookmarkBg", colorBookmarkBg.ToArgb());
			regKey.SetValue("SetPuss_ColorMemoBg", colorMemoBg.ToArgb());
			regKey.SetValue("SetPuss_ColorPriF", colorPriF.ToArgb());
			regKey.SetValue("SetPuss_ColorPriE", colorPriE.ToArgb());
			regKey.SetValue("SetPuss_ColorPriW", colorPriW.ToArgb());
			regKey.SetValue("SetPuss_ColorPriI", colorPriI.ToArgb());
			regKey.SetValue("SetPuss_ColorPriD", colorPriD.ToArgb());
			// This is written after the Default Text edit may have copied the normal colour into
			// it, so that copy is saved as well.
			regKey.SetValue("SetPuss_ColorPriV", colorPriV.ToArgb());
			regKey.SetValue("SetPuss_ColorHilight1", colorHilight1.ToArgb());
			regKey.SetValue("SetPuss_ColorHilight2", colorHilight2.ToArgb());
			regKey.SetValue("SetPuss_ColorHilight3", colorHilight3.ToArgb());
			regKey.SetValue("SetPuss_ColorHilight4", colorHilight4.ToArgb());
			regKey.SetValue("SetPuss_ColorHilightBg1", colorHilightBg1.ToArgb());
			regKey.SetValue("SetPuss_ColorHilightBg2", colorHilightBg2.ToArgb());
			regKey.SetValue("SetPuss_ColorHilightBg3", colorHilightBg3.ToArgb());
			regKey.SetValue("SetPuss_ColorHilightBg4", colorHilightBg4.ToArgb());
			// The caller reads this flag after the dialog closes to decide whether to reapply the
			// theme. OK has no DialogResult set in the designer, so the flag is the signal.
			bIsOK = true;
			// If the form was opened with ShowDialog, closing it without a DialogResult returns
			// Cancel even on this path, so callers must test bIsOK.
			Close();
		}
	}
}
