namespace Lorleno
{
	/// <summary>
	/// One parsed log line. id is one-based; the text fields start empty so lines a parser fills
	/// only in part can still be shown and filtered.
	/// </summary>
	public class BnLogPussItem
	{
		public int id;
		public string date = "", time = "", pid = "", tid = "", pri = "", tag = "", msg = "", orgStr = "";
		public bool visible = true;
	}
}
