/*
 * Copies, for each occurrence of the given occurrence field, the original values of every field in
 * that field's group into import buffers keyed by occurrence number. Each occurrence's buffers
 * also carry a file occurrence read from a second field when its key is given. Only fields with
 * group type NONE and a non-VarChar data type are copied.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Clones the field values of the specified occurrence field key.
    /// </summary>
    public static class cCloneFieldValues
    {        
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see>object.</param>
        /// <param name="occurrenceFieldKey">Field key for the occurrence field.</param>
        /// <param name="fileFieldKey">Field key for the file occurrence field.</param>
        /// <returns><see cref="cImportBufferOccurrences">cImportBufferOccurrences</see> object.</returns>
        public static cImportBufferOccurrences Execute(IModule module, string occurrenceFieldKey, string fileFieldKey)
        {
            cImportBufferOccurrences importBuffers = new cImportBufferOccurrences();
            
            foreach (IFieldElement occurance in module.Fields[occurrenceFieldKey].FieldElements)
            {
                int fileOccurrence = 0;
                // An empty file field key leaves the file occurrence at 0, which
                // GetImportBuffersByFileOccurrence never matches.
                if (fileFieldKey.Length > 0)
                {
                    // The file occurrence is read from the same occurrence number as the current
                    // element.
                    fileOccurrence = cCommonMethods.ParseInteger(module.Fields[fileFieldKey].FieldElements[occurance.OccurrenceNumber][eFieldValueKey.Original]);
                }
                cImportBuffers buffers = new cImportBuffers(occurance.OccurrenceNumber, fileOccurrence);
                                
                foreach (IField field in module.Fields.GetFieldGroup(module.Fields[occurrenceFieldKey].FieldDetail.GroupID))
                {
                    string fieldKey = field.FieldDetail.FieldKey;
                    string value = "";
                    // A missing element leaves the value as "", but the field still gets a buffer
                    // below, so every qualifying field has an entry.
                    if (field.FieldDetail.GroupType == eGroupType.NONE && field.FieldDetail.FieldDataType != eFieldDataType.VarChar && field.FieldElements[occurance.OccurrenceNumber] != null)
                    {
                        value = field.FieldElements[occurance.OccurrenceNumber][eFieldValueKey.Original];
                    }                    
                    if (field.FieldDetail.GroupType == eGroupType.NONE && field.FieldDetail.FieldDataType != eFieldDataType.VarChar)
                    {
                        buffers.Include(new cImportBuffer(fieldKey, value));
                    }
                }
                
                // Buffers are keyed by occurrence number, so a repeated occurrence number replaces
                // the earlier buffers.
                importBuffers.Include(buffers);
            }

            return importBuffers;
        }
    }
}
