/*
 * Runs edit 03 01 09 SK by giving the fiscal-year edit method set the institution number, the
 * IgnoreEdit_03_01_01_AndOr_03_01_02 record setting, the health care number and HCNProvince,
 * without the entry code.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_HealthCareNumber_03_01_09 : cEdit
    {
        public DAD_SK_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence) : base(module,
            "03 01 09 SK", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored, and a null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_HealthCareNumber_03_01_09(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_03_01_01_AndOr_03_01_02], 
				 Module.Fields[FieldKeysDAD.HealthCareNumber].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.HCNProvince].FieldEdit(1));
        }
    }
}
