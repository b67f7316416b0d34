/*
 * Holds MapField objects keyed by MapFieldType, with at most one field per type. A later field
 * with the same type replaces an earlier one, so the last one supplied wins. The indexer returns
 * null for a type that was never given.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public class MapFields : IEnumerable<MapField>
    {

        private readonly Dictionary<MapFieldType, MapField> mapFields = new Dictionary<MapFieldType, MapField>();

        public MapFields(IEnumerable<MapField> fields)
        {
            ModuleID = eModuleID.None;
            AddRange(fields);
        }

        public eModuleID ModuleID { get; set; }

        public MapField this[MapFieldType key]
        {
            get {
                if(mapFields.TryGetValue(key, out var field))
                    return field;
                return null;
            }

        }

        private void AddRange(IEnumerable<MapField> fields)
        {
            foreach(var field in fields)
            {
                mapFields[field.MapFieldType] = field;
            }
        }

        public IEnumerator<MapField> GetEnumerator()
        {
            return mapFields.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
