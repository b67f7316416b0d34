/*
 * Runs edit "03 03 05 NU" by passing FK10014 and FK10105, each read with FieldEdit(1), to
 * NU_ResidenceCode_03_03_05 on the rule set DAD_EditMethodFactory returns for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_ResidenceCode_03_03_05
    /// </summary>
    public class DAD_NU_ResidenceCode_03_03_05 : cEdit
    {
        /// <summary>
        /// DAD_NU_ResidenceCode_03_03_05
        /// </summary>
        public DAD_NU_ResidenceCode_03_03_05(IModule module, bool externalOccurrence)
            : base(module, "03 03 05 NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No record setting is passed here. If the factory yields null, neither field is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_ResidenceCode_03_03_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10105"].FieldEdit(1)
            );
        }
    }
}
