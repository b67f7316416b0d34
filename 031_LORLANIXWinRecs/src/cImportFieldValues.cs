using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cImportFieldValues: writes one field of an occurrence of a field group from the import buffers
    /// (code finder / folio import, batch optimizer).
    /// Declared nowhere: written from its callers. The value is the imported buffer's own value for the
    /// field; when the import does not carry the field, the value comes from the second (cloned, pre-clear)
    /// buffers, which may be null (no row before the clear). The occurrence is the imported buffers' one.
    /// The two flags are passed through as the callers give them; the callers show no other effect of them.
    /// </summary>
    internal static class cImportFieldValues
    {
        public static void Execute(bool firstFlag, bool secondFlag, IFieldGroup fieldGroup, string fieldKey,
                                   cImportBuffers importBuffers, cImportBuffers valueBuffers)
        {
            cImportBuffer buffer = importBuffers[fieldKey];
            if (buffer == null && valueBuffers != null)
            {
                buffer = valueBuffers[fieldKey];
            }
            if (buffer == null)
            {
                return;
            }

            fieldGroup[fieldKey].FieldElements[importBuffers.OccurrenceNumber][eFieldValueKey.System] = buffer.FieldValue;
        }
    }
}
