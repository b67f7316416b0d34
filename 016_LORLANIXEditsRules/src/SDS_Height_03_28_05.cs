/*
 * Edit rule 03 28 05 forwards FK20119, read at occurrence 1, to the Height_03_28_05 check of the
 * method set chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 28 05 - Effective 01/04/2014
    /// </summary>
    public class SDS_Height_03_28_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_Height_03_28_05(IModule module,  bool externalOccurrence) :
                    base(module, "03 28 05", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null method set from the factory skips the check; the occurrence number given to
            // Validate is ignored.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Height_03_28_05(messages,
                Module.Fields["FK20119"].FieldEdit(1));
        }
    }
}
