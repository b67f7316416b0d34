/*
 * Runs the New Brunswick residence-code edit by passing two field values to the method set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NB_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// Callers must supply externalOccurrence here; this constructor gives it no default.
        /// </summary>
        public DAD_NB_ResidenceCode_03_03_16(IModule module, bool externalOccurrence)
                : base(module, "03 03 16 NB", externalOccurrence)    
        { }

        /// <summary>
        /// The fields are passed by position, FK10014 then FK10105, so swapping them would feed
        /// each into the other's parameter.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NB_ResidenceCode_03_03_16(messages,
                                           Module.Fields["FK10014"].FieldEdit(1),
                                           Module.Fields["FK10105"].FieldEdit(1));
    }
}
