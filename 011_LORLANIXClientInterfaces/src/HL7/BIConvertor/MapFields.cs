/*
 * Holds mapped fields keyed by field type, so each type resolves to at most one field. The
 * constructor loads the given sequence once, and lookups and enumeration read that dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.HL7;

namespace LORLANIX.HL7.BIConvertor;

public class MapFields : IEnumerable<MapField>
{
    private readonly Dictionary<MapFieldType, MapField> mapFields = new Dictionary<MapFieldType, MapField>();

    public MapFields(IEnumerable<MapField> fields)
    {
        ModuleID = LORLANIX.ClassInterfaces.eModuleID.None;
        AddRange(fields);
    }

    public LORLANIX.ClassInterfaces.eModuleID ModuleID { get; set; }

    public bool FieldExists(MapFieldType type)
    {
        return mapFields.ContainsKey(type);
    }

    public MapField this[MapFieldType key]
    {
        get
        {
            // An absent type yields null rather than an exception, which the extension accessors
            // pass on as a null value.
            return mapFields.TryGetValue(key, out var field) ? field : null;
        }
    }

    private void AddRange(IEnumerable<MapField> fields)
    {
        foreach (var field in fields)
        {
            // Assigning through the indexer means a later field with the same type replaces an
            // earlier one instead of throwing on the duplicate key.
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
