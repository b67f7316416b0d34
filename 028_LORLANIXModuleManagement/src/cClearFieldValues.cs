using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Clears all field values of the specified occurrence field.
    /// </summary>
    public static class cClearFieldValues
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <param name="occurrenceFieldKey">Field key for occurrence field.</param>
        public static void Execute(IModule module, string occurrenceFieldKey)
        {
            // Clearing removes every occurrence of the whole group the field belongs to, not just
            // that field.
            long groupID = module.Fields[occurrenceFieldKey].FieldDetail.GroupID;
            module.Fields.GetFieldGroup(groupID).DeleteOccurrences();
        }
    }
}
