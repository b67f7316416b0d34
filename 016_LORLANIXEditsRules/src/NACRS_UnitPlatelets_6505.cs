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
    public class NACRS_UnitPlatelets_6505 : cEdit
    {
        public NACRS_UnitPlatelets_6505 (IModule module, bool externalOccurrence) : base(module, "6505", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK30909 is the checked field and FK30907 is its partner, in that order. Both are
            // read through FieldEdit, which gives one value per field. Rules 6505 and 6305 both
            // rely on FK30907, so a key change must be made in both places.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitPlatelets_6505(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30909"].FieldEdit(), Module.Fields["FK30907"].FieldEdit());
        }
    }
}
