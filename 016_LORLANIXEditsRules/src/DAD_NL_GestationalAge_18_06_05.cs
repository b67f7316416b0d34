/*
 * Runs the Newfoundland gestational-age edit with the record's Version setting and two field
 * values, using the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_GestationalAge_18_06_05 : cEdit
    {
        /// <summary>
        /// Registers the edit under code "18 06 05 NL" with cEdit.
        /// </summary>
        public DAD_NL_GestationalAge_18_06_05(IModule module, bool externalOccurrence)
                : base (module, "18 06 05 NL", externalOccurrence)     
        { }

        /// <summary>
        /// Version is read from the record settings rather than from a field; when Create yields
        /// null for the fiscal year, no edit runs and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NL_GestationalAge_18_06_05(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                            Module.Fields["FK11907"].FieldEdit(1));

    }
}
