/*
 * Checks field FK200132 with the fiscal-year CCRS AA5b method, handing it the module ID and the
 * HCN_TYPE record setting as is, without ToString. The HCNVersion rule reads this field's first
 * edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_HCNProvince_AA5b : cState
{
    public CCRS_HCNProvince_AA5b(IModule module, bool externalOccurrence) : base(module, "FK200132", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
             .CCRS_HCNProvince_AA5b(Module.ModuleElement.ModuleID,
             Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE]); 
        stateResults.Include(results);
    }
}
