/*
 * Holds three string values behind IQueryResult; they are set by the constructor and stay
 * changeable through public setters.
 */
namespace LORLANIX.WinRecs
{
	public class cQueryResult : IQueryResult
	{
		public cQueryResult(string selectValue, string linkTag, string linkMultipleIndex)
		{
            SelectValue = selectValue;
			LinkTag = linkTag;
			LinkMultipleIndex = linkMultipleIndex;
		}

		public string SelectValue { get; set; }
		public string LinkTag { get; set; }
		public string LinkMultipleIndex { get; set; }
    }
}
