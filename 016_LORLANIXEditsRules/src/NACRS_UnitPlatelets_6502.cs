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
    public class NACRS_UnitPlatelets_6502 : cEdit
    {
        public NACRS_UnitPlatelets_6502 (IModule module, bool externalOccurrence) : base(module, "6502", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The platelet unit field FK30909 is checked together with the activity code. The same
            // field is paired with FK30907 in rule 6505, so changing this key affects both rules.
            // Without a rule set for the year, nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitPlatelets_6502(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30909"].FieldEdit());
        }

    }
}
