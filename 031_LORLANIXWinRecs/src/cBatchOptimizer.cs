using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cBatchOptimizer: clears the grouper result groups of a record before fBatchOptimizer writes its
    /// snapshot back (FormClosing). Declared nowhere: written from its caller. The groups are the ones
    /// fBatchOptimizer.CloneModuleGrouper snapshots; each is emptied down to one blank occurrence, as the
    /// restore writes occurrence 1 and adds the rest.
    /// </summary>
    internal static class cBatchOptimizer
    {
        public static void ClearCMGGrouperFields(IModule module)
        {
            module.Fields.GetFieldGroup(module.Fields["FK18002"].FieldDetail.GroupID).DeleteOccurrences();
            module.Fields.GetFieldGroup(module.Fields["FK18102"].FieldDetail.GroupID).DeleteOccurrences();
            module.Fields.GetFieldGroup(module.Fields["FK18152"].FieldDetail.GroupID).DeleteOccurrences();
        }

        public static void ClearCACS_SDS_GrouperFields(IModule module)
        {
            module.Fields.GetFieldGroup(module.Fields["FK28052"].FieldDetail.GroupID).DeleteOccurrences();
            module.Fields.GetFieldGroup(module.Fields["FK28102"].FieldDetail.GroupID).DeleteOccurrences();
        }

        public static void ClearCACS_NACRS_GrouperFields(IModule module)
        {
            module.Fields.GetFieldGroup(module.Fields["FK38002"].FieldDetail.GroupID).DeleteOccurrences();
            module.Fields.GetFieldGroup(module.Fields["FK38052"].FieldDetail.GroupID).DeleteOccurrences();
        }
    }
}
