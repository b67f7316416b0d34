/*
 * Carries a selected value plus a link tag and a multiple-index, all as settable strings.
 */
namespace LORLANIX.WinRecs
{
	public interface IQueryResult
	{
		string SelectValue { get; set; }
		string LinkTag { get; set; }
		string LinkMultipleIndex { get; set; }
	}
}
