using System.Collections;
using System.Windows.Forms;

namespace Lorleno
{
	/// <summary>
	/// ListView item comparers for one column: NormalSorter compares the text ignoring case,
	/// NumberSorter compares it as numbers (text that is not a number counts as 0).
	/// </summary>
	public abstract class LvColumnSorter : IComparer
	{
		public int SortColumn = 0;
		public SortOrder Order = SortOrder.None;

		protected abstract int CompareText(string x, string y);

		public int Compare(object x, object y)
		{
			int result = CompareText(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
			if (Order == SortOrder.Ascending) return result;
			if (Order == SortOrder.Descending) return -result;
			return 0;
		}

		public class NormalSorter : LvColumnSorter
		{
			protected override int CompareText(string x, string y)
			{
				return string.Compare(x, y, true);
			}
		}

		public class NumberSorter : LvColumnSorter
		{
			protected override int CompareText(string x, string y)
			{
				double dx, dy;
				double.TryParse(x, out dx);
				double.TryParse(y, out dy);
				return dx.CompareTo(dy);
			}
		}
	}
}
