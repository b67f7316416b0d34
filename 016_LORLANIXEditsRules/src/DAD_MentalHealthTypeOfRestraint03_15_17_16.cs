/*
 * Forwards edit 15 17 16:03 with InstitutionType and the first values of two field pairs:
 * FK11620/FK11621 first, then FK11618/FK11619.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// "If entry exists [MD-9050] then 15.17.16 must not equal "[MD-3518]" 
    /// </summary>
    public class DAD_MentalHealthTypeOfRestraint03_15_17_16 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint03_15_17_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 17 16:03", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // The second pair is the one checked by the 02 edits. The 04 edit follows the same
            // pattern one step up.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthTypeOfRestraint03_15_17_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11620"].FieldEdit(1), Module.Fields["FK11621"].FieldEdit(1), Module.Fields["FK11618"].FieldEdit(1), Module.Fields["FK11619"].FieldEdit(1));
        }



    }
}
