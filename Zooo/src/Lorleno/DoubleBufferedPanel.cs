using System.Windows.Forms;

namespace Lorleno
{
	/// <summary>
	/// Panel painted through a back buffer, so frequent redraws do not flicker.
	/// </summary>
	public class DoubleBufferedPanel : Panel
	{
		public DoubleBufferedPanel()
		{
			this.DoubleBuffered = true;
		}
	}
}
