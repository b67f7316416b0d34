/*
 * Looks up the key of a stored record that matches the layout's chart key fields from key set 1.
 * FindRecordKey returns 0 when any argument is null or when the search yields no key; otherwise it
 * returns the first key found.
 */
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    internal static class cGetChartRecordKey
    {
        public static long FindRecordKey(IWinRecsApi api, IWinRecsRecord record, ILayout layout)
        {
            if (!CheckArgs(api, record, layout)) return 0;
            var searchQuery = CreateQuery(api, record, layout);
            return api.FindRecordKeys(searchQuery).FirstOrDefault();
        }

        private static bool CheckArgs(IWinRecsApi api, IWinRecsRecord record, ILayout layout)
        {
            return api != null && record != null && layout != null;
        }

        private static IWinRecsSearchQuery CreateQuery(IWinRecsApi api, IWinRecsRecord record, ILayout layout)
        {
            var searchQuery = api.CreateSearchQuery(record);
            foreach (var keyField in layout.ChartLayoutElements.KeyFields.GetLayoutKeySet(1))
            {
                var fieldKey = keyField.FieldKey;
                var value = layout.ChartLayoutElements[fieldKey].GetValue(layout);
                // A null or empty value on a field flagged IgnoreIfBlank adds a blank filter;
                // every other case, including blank unflagged fields, adds an equals filter with
                // the value.
                if (keyField.IgnoreIfBlank && string.IsNullOrEmpty(value))
                    searchQuery.AddBlankSearchFilter(fieldKey);
                else
                    searchQuery.AddEqualsFilter(fieldKey, value);
            }

            return searchQuery;
        }
    }
}
