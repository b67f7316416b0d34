/*
 * Forwards edit 15 17 16:04 to the fiscal-year method set with InstitutionType and the first
 * values of FK11622/FK11623, followed by FK11620/FK11621.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If entry exists [MD-9050] then 15.17.16 must not equal "[MD-3519]"
    /// </summary>
    public class DAD_MentalHealthTypeOfRestraint04_15_17_16 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint04_15_17_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 17 16:04", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Argument order matters: this edit's own pair comes first, then the 03 pair. Swapping
            // them would hand the method the wrong fields.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthTypeOfRestraint04_15_17_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11622"].FieldEdit(1), Module.Fields["FK11623"].FieldEdit(1), Module.Fields["FK11620"].FieldEdit(1), Module.Fields["FK11621"].FieldEdit(1));
        }

    }
}
