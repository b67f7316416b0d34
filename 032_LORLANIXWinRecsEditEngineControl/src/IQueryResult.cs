/*
 * A chosen query value, with its link tag and multiple index.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    public interface IQueryResult
    {
        string SelectValue { get; set; }

        string LinkTag { get; set; }

        string LinkMultipleIndex { get; set; }
    }
}
