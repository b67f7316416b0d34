/*
 * Builds the mapping target for one layout row, choosing its kind from the layout type and copying
 * the matching row fields into it.
 */
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public class MappingTargetFactory
    {
        public MappingTarget Create(LayoutType type, LayoutDataRow row)
        {
            if (type == LayoutType.FixedVisitBO)
            {
                return MappingTarget.FixedWidth(row.IndexKey, row.Comments, row.FieldLen, row.Justification,
                    row.TextFormat);
            }

            if (type == LayoutType.DelimitVisitBO)
            {
                return MappingTarget.Delimitted(row.IndexKey, row.Comments, row.FieldLen, row.Justification,
                    row.TextFormat);
            }

            if (type == LayoutType.HL7BatchVisitBO)
            {
                // HL7 targets locate their field by a path built from the row's Segment, SetID,
                // FieldID, Repeat, Component and SubComponent.
                var path = new HPath(row.Segment, row.SetID, row.FieldID, row.Repeat, row.Component, row.SubComponent);
                return MappingTarget.HL7(row.IndexKey, row.Comments, path, row.FieldLen, row.Justification,
                    row.TextFormat);
            }

            // Any other incoming type gets a WinRecs target keyed by field and occurrence; every
            // remaining type yields null.
            return type.IsIncoming()
                ? MappingTarget.WinRecs(row.IndexKey, row.FieldKey, row.Occurrence, row.OccurrenceKey, row.Comments)
                : null;
        }
    }
}
