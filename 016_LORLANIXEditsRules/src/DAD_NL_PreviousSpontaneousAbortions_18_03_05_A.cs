/*
 * Runs the Newfoundland previous-spontaneous-abortions edit, variant A, by handing the record's
 * Version setting and two field values to the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        /// <summary>
        /// The code "18 03 05 NL" passed to cEdit has no A suffix, although the class name has one.
        /// </summary>
        public DAD_NL_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence)
                : base (module, "18 03 05 NL", externalOccurrence)     
        { }

        /// <summary>
        /// Argument order matters: FK10014, then Version, then FK11904; a null from Create skips
        /// the whole call, including those lookups.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NL_PreviousSpontaneousAbortions_18_03_05_A(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                            Module.Fields["FK11904"].FieldEdit(1));

    }
}
