using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Tissue Code (11 08 06): Valid OHIP body tissue code in the format of 125.002
    /// Error Number: 30804
    /// MED W
    /// </summary>
    public class SDS_TissueCode_11_08_06 : cEdit
    {
        /// <summary>
        /// The rule ID "11 08 06" goes to the base class.
        /// </summary>
        public SDS_TissueCode_11_08_06(IModule module, bool externalOccurrence) :
            base(module, "11 08 06", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every FK21315 occurrence is passed with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TissueCode_11_08_06(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21315"].FieldEdits());
        }
    }
}
