namespace Lorleno
{
    partial class BnCmdCatcherForm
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

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstCommand = new System.Windows.Forms.ToolStripTextBox();
            this.tsbRun = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbCmdList = new System.Windows.Forms.ListBox();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tstCommand,
            this.tsbRun,
            this.tsbStop});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "adb";
            // 
            // tstCommand
            // 
            this.tstCommand.Name = "tstCommand";
            this.tstCommand.Size = new System.Drawing.Size(500, 25);
            // Mono lays a ToolStripTextBox out at its text box's preferred width, which is 0.
            this.tstCommand.TextBox.MinimumSize = this.tstCommand.Size;
            this.tstCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstCommand_KeyDown);
            // 
            // tsbRun
            // 
            this.tsbRun.Image = global::Lorleno.Properties.Resources.LogCatcher;
            this.tsbRun.Name = "tsbRun";
            this.tsbRun.Text = "Run";
            this.tsbRun.Click += new System.EventHandler(this.tsbRun_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Text = "Stop";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lbCmdList);
            this.splitContainer1.Panel2.Controls.Add(this.tbOutput);
            this.splitContainer1.Size = new System.Drawing.Size(1057, 631);
            this.splitContainer1.SplitterDistance = 300;
            // 
            // lbCmdList
            // 
            this.lbCmdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCmdList.IntegralHeight = false;
            this.lbCmdList.Name = "lbCmdList";
            this.lbCmdList.DoubleClick += new System.EventHandler(this.lbCmdList_DoubleClick);
            // 
            // tbOutput
            // 
            this.tbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOutput.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ReadOnly = true;
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOutput.WordWrap = false;
            // 
            // BnCmdCatcherForm
            // 
            this.ClientSize = new System.Drawing.Size(1057, 656);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "BnCmdCatcherForm";
            this.Text = "Cmd Catcher";
            this.Load += new System.EventHandler(this.BnCmdCatcherForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tstCommand;
        private System.Windows.Forms.ToolStripButton tsbRun;
        private System.Windows.Forms.ToolStripButton tsbStop;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox lbCmdList;
        private System.Windows.Forms.TextBox tbOutput;
    }
}
