/*
 * Validates ancillary field 11 under edit "03 11 08 NS" by passing it, with the institution edit,
 * to the rule method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_11_08 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_11_08(IModule module, bool externalOccurrence) : base(module, "03 11 08 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for that year, the edit is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_11_08(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField11].FieldEdit());
        }
        #endregion
    }
}
