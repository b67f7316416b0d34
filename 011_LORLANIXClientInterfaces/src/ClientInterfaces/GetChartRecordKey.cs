/*
 * Finds the record key of a stored chart that matches an incoming transmission. FindRecordKey
 * rejects a null record or an empty chart layout with NoMatchFound. Otherwise CreateQuery turns
 * key set 1 of the chart layout into search filters, with values read from the transmission, and
 * the first key the API finds is returned.
 */
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces;

internal class GetChartRecordKey
{
    private readonly IWinRecsApi _api;
    private readonly ILayout _chartLayout;

    /// <summary>
    /// Both dependencies are required; a null for either throws ArgumentNullException, so later
    /// methods never check them again.
    /// </summary>
    public GetChartRecordKey(IWinRecsApi api, ILayout chartLayout)
    {
        if (api == null) throw new System.ArgumentNullException(nameof(api));

        if (chartLayout == null) throw new System.ArgumentNullException(nameof(chartLayout));

        _api = api;
        _chartLayout = chartLayout;
    }

    public RecordKey FindRecordKey(IWinRecsRecord record, ITransmission transmission)
    {
        if (!CheckArgs(record, _chartLayout)) return RecordKey.NoMatchFound;

        var query = CreateQuery(record, transmission);

        // If nothing is found, FindRecordKeys yields 0, which the cast turns into NoMatchFound.
        return (RecordKey)_api.FindRecordKeys(query).FirstOrDefault();
    }

    /// <summary>
    /// The caller passes _chartLayout here, so the check really compares the chart layout held by
    /// this instance against Layout.Empty.
    /// </summary>
    private bool CheckArgs(IWinRecsRecord record, ILayout layout)
    {
        if (record == null || layout == Layout.Empty) return false;

        return true;
    }

    private IWinRecsSearchQuery CreateQuery(IWinRecsRecord record, ITransmission transmission)
    {
        var query = _api.CreateSearchQuery(record);
        var chartLayoutElements = _chartLayout.LayoutElements;

        // Only key set 1 of the chart layout is used; each key field names both the layout element
        // to read and the field to filter on.
        foreach (LayoutKeyField keyField in chartLayoutElements.KeyFields.GetLayoutKeySet(1))
        {
            var fieldKey = keyField.IndexOrFieldKey;
            var value = chartLayoutElements[fieldKey].GetValue(transmission);

            // A blank value on a field flagged IgnoreIfBlank becomes a blank-search filter. Any
            // other value, blank or not, must match exactly.
            if (keyField.IgnoreIfBlank && string.IsNullOrEmpty(value))
            {
                query.AddBlankSearchFilter(fieldKey);
            }
            else
            {
                query.AddEqualsFilter(fieldKey, value);
            }
        }

        return query;
    }
}
