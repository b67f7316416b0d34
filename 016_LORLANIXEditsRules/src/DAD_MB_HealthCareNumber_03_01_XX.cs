/*
 * Applies edit 03 01 XX MB by passing the fiscal-year edit method set the institution number, the
 * IgnoreEdit_03_01_01_AndOr_03_01_02 record setting, the health care number, HCNProvince and the
 * entry code.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
	/// 03 01 XX - The Health care number must contain nine (9) digits.
	/// </summary>
	public class DAD_MB_HealthCareNumber_03_01_XX : cEdit
    {
        public DAD_MB_HealthCareNumber_03_01_XX(IModule module, bool externalOccurrence) : base(module,
            "03 01 XX MB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used. The ignore flag comes from RecordElement settings
            // rather than from a field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_HealthCareNumber_03_01_XX(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_03_01_01_AndOr_03_01_02], 
				 Module.Fields[FieldKeysDAD.HealthCareNumber].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.HCNProvince].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1));
        }
    }
}
