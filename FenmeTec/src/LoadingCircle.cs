using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenmeTec
{
    /// <summary>
    /// A ring of spokes; while Active, the dark spoke moves round every RotationSpeed ms.
    /// </summary>
    [ToolboxItem(true)]
    public class LoadingCircle : Control
    {
        public enum StylePresets
        {
            MacOSX,
            Custom
        }

        private Timer timer = new Timer();
        private int position = 0;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Color = Color.DarkGray;
            InnerCircleRadius = 8;
            OuterCircleRadius = 10;
            NumberSpoke = 10;
            SpokeThickness = 4;
            RotationSpeed = 100;
            timer.Tick += delegate
            {
                position = (position + 1) % Math.Max(1, NumberSpoke);
                Invalidate();
            };
        }

        public Color Color { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public StylePresets StylePreset { get; set; }

        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                double angle = 2 * Math.PI * i / NumberSpoke;
                int alpha = Active ? 255 - 200 * ((position - i + NumberSpoke) % NumberSpoke) / NumberSpoke : 55;
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        center.X + InnerCircleRadius * (float)Math.Cos(angle), center.Y + InnerCircleRadius * (float)Math.Sin(angle),
                        center.X + OuterCircleRadius * (float)Math.Cos(angle), center.Y + OuterCircleRadius * (float)Math.Sin(angle));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
