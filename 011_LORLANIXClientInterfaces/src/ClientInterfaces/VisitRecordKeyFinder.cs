using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces;

/// <summary>
/// Visit counterpart of GetChartRecordKey: searches the records by the visit layout's key sets.
/// Key set 1 is always used; the further sets (the schedule-id keys) only when useScheduleId is set (A08 updates).
/// </summary>
public class VisitRecordKeyFinder
{
    private readonly ILayout _visitLayout;
    private readonly ITransmission _transmission;

    private VisitRecordKeyFinder(ILayout visitLayout, ITransmission transmission)
    {
        _visitLayout = visitLayout;
        _transmission = transmission;
    }

    public static VisitRecordKeyFinder Create(ILayout visitLayout, ITransmission transmission) => new VisitRecordKeyFinder(visitLayout, transmission);

    public RecordKey FindRecordKey(bool useScheduleId, IWinRecsApi api, IWinRecsRecord record, ITransmission transmission)
    {
        if (api == null || record == null || _visitLayout == null || _visitLayout == Layout.Empty) return RecordKey.NoMatchFound;

        var elements = _visitLayout.LayoutElements;
        var result = RecordKey.NoMatchFound;
        for (int keySetId = 1; keySetId <= elements.KeyFields.KeySetCount; keySetId++)
        {
            if (keySetId > 1 && !useScheduleId) break;

            var query = api.CreateSearchQuery(record);
            bool missing = false;
            foreach (LayoutKeyField keyField in elements.KeyFields.GetLayoutKeySet(keySetId))
            {
                var fieldKey = keyField.IndexOrFieldKey;
                var value = elements[fieldKey]?.GetValue(transmission ?? _transmission);
                if (string.IsNullOrEmpty(value) && keyField.Properties.IsValueRequired) missing = true;

                if (keyField.IgnoreIfBlank && string.IsNullOrEmpty(value)) query.AddBlankSearchFilter(fieldKey);
                else query.AddEqualsFilter(fieldKey, value);
            }

            if (missing)
            {
                if (keySetId == 1) result = RecordKey.MissingMandatoryKeyFields;
                continue;
            }

            var keys = api.FindRecordKeys(query).Take(2).ToList();
            if (keys.Count == 1) return RecordKey.Create(keys[0]);
            if (keys.Count > 1) return RecordKey.MulipleMatchesFound;
        }

        return result;
    }
}
