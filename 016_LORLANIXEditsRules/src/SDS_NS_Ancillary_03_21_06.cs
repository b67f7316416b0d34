/*
 * Validates ancillary fields 21 and 22 together for edit "03 21 06 NS", passing both with the
 * institution edit to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_21_06 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_21_06(IModule module, bool externalOccurrence) : base(module, "03 21 06 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored, and a null Create result skips the call entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_21_06(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField21].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField22].FieldEdit());
        }
        #endregion
    }
}
