/*
 * Runs edit "15 08 05b" by passing NHSNumber, LocalPatientID, and FieldEdit(1) of fields FK11608
 * and FK10405 to the year-specific rule object from DAD_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthReferredTo_15_08_05_B : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so this edit can be built from a module alone.
        /// </summary>
        public DAD_MentalHealthReferredTo_15_08_05_B(IModule module, bool externalOccurrence = false) : base(module, "15 08 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for this FiscalYear, ?. skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthReferredTo_15_08_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11608"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
