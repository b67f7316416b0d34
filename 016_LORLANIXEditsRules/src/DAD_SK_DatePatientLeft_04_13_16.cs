using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 04 13 16 – Date patient left emergency does not fall within the emergency start and end dates.
    /// </summary>
    public class DAD_SK_DatePatientLeft_04_13_16 : cEdit
    {
        /// <summary>
        /// The edit code "04 13 16 SK" identifies this check's messages.
        /// </summary>
        public DAD_SK_DatePatientLeft_04_13_16(IModule module, bool externalOccurrence) : base(module, "04 13 16 SK", externalOccurrence) { }
        /// <summary>
        /// The check is record-level and reads occurrence 1 of each date.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The date order is the reverse of the MB check: date came from first, then date left
            // ED. The ignore setting lets the year logic skip the check. A null factory result
            // raises nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_DatePatientLeft_04_13_16(messages, Module.Fields[DADConstants.FK_10014_FACILITY].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_04_13_01_AndOr_04_15_16], Module.Fields[DADConstants.FK_10306_DATE_CLIENT_CAME_FROM_03_15_16].FieldEdit(1), Module.Fields[DADConstants.FK_10309_DATE_PATIENT_LEFT_ED_04_11_16].FieldEdit(1));
        }
    }
}
