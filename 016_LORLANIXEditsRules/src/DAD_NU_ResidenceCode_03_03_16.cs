/*
 * Runs edit "03 03 16 NU" by passing FK10014 and FK10105, each read with FieldEdit(1), to
 * NU_ResidenceCode_03_03_16 on the rule set DAD_EditMethodFactory returns for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_ResidenceCode_03_03_16
    /// </summary>
    public class DAD_NU_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// DAD_NU_ResidenceCode_03_03_16
        /// </summary>
        public DAD_NU_ResidenceCode_03_03_16(IModule module, bool externalOccurrence)
            : base(module, "03 03 16 NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the AB edit with the same code, no DAD setting is passed. A null rule set
            // skips both reads.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_ResidenceCode_03_03_16(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10105"].FieldEdit(1)
            );
        }
    }
}
