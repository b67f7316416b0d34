/*
 * Checks ancillary field 23 under edit "03 23 08 NS", handing it with the institution edit to the
 * fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_23_08 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_23_08(IModule module, bool externalOccurrence) : base(module, "03 23 08 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns no method set for the fiscal year, the check is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_23_08(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField23].FieldEdit());
        }
        #endregion
    }

}
