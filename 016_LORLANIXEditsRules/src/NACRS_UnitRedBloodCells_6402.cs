using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,NB_TYPE,PROCEDURE_CD,POSTAL_CD,PROCEDURE_DT
    /// </remarks>
    public class NACRS_UnitRedBloodCells_6402 : cEdit
    {
        public NACRS_UnitRedBloodCells_6402 (IModule module, bool externalOccurrence) : base(module, "6402", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The red cell unit field FK30905 is checked with the activity code. No occurrence
            // number is passed, so this is a record-level check. If the factory has no rule set
            // for the fiscal year, no message is raised at all.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitRedBloodCells_6402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30905"].FieldEdit());
        }
    }
}
