/*
 * Runs the Newfoundland previous-therapeutic-abortions edit, variant A, with the record's Version
 * setting and two field values, using the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        /// <summary>
        /// Registers the edit with cEdit under "18 04 05 NL"; the code string carries no A suffix.
        /// </summary>
        public DAD_NL_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence)
                : base (module, "18 04 05 NL", externalOccurrence)     
        { }

        /// <summary>
        /// Arguments go by position, FK10014, Version, then FK11905; if Create returns null, none
        /// of them is read and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NL_PreviousTherapeuticAbortions_18_04_05_A(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                            Module.Fields["FK11905"].FieldEdit(1));

    }
}
