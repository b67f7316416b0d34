/*
 * Runs edit 04 13 16 SK by handing the fiscal-year edit method set the institution number, the
 * IgnoreEdit_04_13_01_AndOr_04_15_16 record setting, the entry code and the date the patient left
 * ED.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 04 13 16 – Date patient left emergency does not fall within the emergency start and end dates.
    /// </summary>
    public class DAD_SK_DatePatientLeft_04_13_16 : cEdit
    {
        public DAD_SK_DatePatientLeft_04_13_16(IModule module, bool externalOccurrence) : base(module, "04 13 16 SK", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The entry code comes before the date here, which is the reverse of the order in the
            // MB edit with the same number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_DatePatientLeft_04_13_16(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_04_13_01_AndOr_04_15_16], Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1), Module.Fields[FieldKeysDAD.DatePatientLeftED].FieldEdit(1));
        }
    }
}
