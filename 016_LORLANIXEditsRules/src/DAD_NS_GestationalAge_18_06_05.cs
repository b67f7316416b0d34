/*
 * Runs the Nova Scotia gestational-age edit with the record's Version setting and two field
 * values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_GestationalAge_18_06_05 : cEdit
    {
        public DAD_NS_GestationalAge_18_06_05(IModule module, bool externalOccurrence)
                : base(module, "18 06 05 NS", externalOccurrence) 
        { }

        /// <summary>
        /// It reads the same FK11907 field as the Newfoundland gestational-age edit but calls the
        /// NS method; a null from Create skips it silently.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_GestationalAge_18_06_05(messages,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                            Module.Fields["FK11907"].FieldEdit(1));

    }
}
