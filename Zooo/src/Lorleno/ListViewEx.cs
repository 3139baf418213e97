using System.Reflection;
using System.Windows.Forms;

namespace Lorleno
{
	/// <summary>
	/// ListView that reports vertical scrolling through onScroll; ScrollPosition is the top row.
	/// </summary>
	public class ListViewEx : ListView
	{
		private const int WM_VSCROLL = 0x115;
		private const int WM_MOUSEWHEEL = 0x20A;

		public event ScrollEventHandler onScroll;

		public int ScrollPosition
		{
			get { return (TopItem == null) ? 0 : TopItem.Index; }
			set { if (value >= 0 && value < Items.Count) TopItem = Items[value]; }
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if ((m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL) && onScroll != null)
				onScroll(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, ScrollPosition));
		}
	}

	public static class ListViewHelper
	{
		/// <summary>
		/// DoubleBuffered is protected on Control, so it is set through reflection.
		/// </summary>
		public static void EnableDoubleBuffer(ListView lv)
		{
			typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lv, true, null);
		}
	}
}
