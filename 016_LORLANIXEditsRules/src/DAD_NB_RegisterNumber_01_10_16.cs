/*
 * Runs the New Brunswick register-number edit: Validate picks the method set for the record's
 * fiscal year and hands it four field values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Register-number edit 01 10 16 for New Brunswick, under its own code "01 10 16 NB".
    /// </summary>
    public class DAD_NB_RegisterNumber_01_10_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers may omit it; the module, the code and
        /// the flag all go straight to cEdit.
        /// </summary>
        public DAD_NB_RegisterNumber_01_10_16(IModule module, bool externalOccurrence = false)
                : base (module, "01 10 16 NB", externalOccurrence)     
        { }

        /// <summary>
        /// If Create returns null for the fiscal year, the ?. skips the call and the four field
        /// lookups, so no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NB_RegisterNumber_01_10_16(messages,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.Fields["FK10022"].FieldEdit(1),
                                            Module.Fields["FK10306"].FieldEdit(1),
                                            Module.Fields["FK10305"].FieldEdit(1));
    }
}
