using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// A collection of LayoutKeySets.<br />
    /// <br />
    /// Key:   KeySetId<br />
    /// Value: LayoutKeySet.
    /// </summary>
    public class LayoutKeyFields
    {
        private readonly Dictionary<int, LayoutKeySet> _keySetMap;

        public LayoutKeyFields(IEnumerable<LayoutKeyField> keyFields)
        {
            _keySetMap = new Dictionary<int, LayoutKeySet>();

            // Fields are grouped by KeySetId, one set per group, and keep their incoming order
            // inside each set.
            foreach (var keyField in keyFields.GroupBy(kf => kf.KeySetId))
            {
                var set = new LayoutKeySet(keyField, keyField.Key);

                _keySetMap[set.Id] = set;
            }
        }

        /// <summary>
        /// Defaults to key set 1; returns null when the field is not in the set.
        /// </summary>
        public LayoutKeyField GetKeyField(string fieldKey, int keySetId = 1)
        {
            var set = GetLayoutKeySet(keySetId);

            return set?.GetKeyField(fieldKey);
        }

        public int KeySetCount => _keySetMap.Count;

        /// <summary>
        /// Retrieves a LayoutKeySet using the supplied keySetId, or
        /// the LayoutKeySet.Empty, if no associated KeySetId was found.
        /// </summary>
        /// <param name="keySetId">Designated integer key for retrieving a LayoutKeySet.</param>
        /// <returns>a LayoutKeySet.</returns>
        public LayoutKeySet GetLayoutKeySet(int keySetId)
        {
            // A missing id gives the shared Empty set with id -1, never null, so callers can
            // enumerate without checks.
            if (!_keySetMap.TryGetValue(keySetId, out var layoutKeySet))
            {
                layoutKeySet = LayoutKeySet.Empty;
            }

            return layoutKeySet;
        }
    }
}
