using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeTec
{
    /// <summary>
    /// A read-only box of help text; Text sets the text it shows.
    /// </summary>
    [ToolboxItem(true)]
    public class ucHelpTextBox : UserControl
    {
        private TextBox textBox = new TextBox();

        public ucHelpTextBox()
        {
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.BorderStyle = BorderStyle.None;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
        }

        [Browsable(true)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public Color TextBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }
    }
}
