/*
 * Sends the institution and ancillary field 20 edits to the fiscal-year rule method for edit "03
 * 20 05 NS".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_20_05 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_20_05(IModule module, bool externalOccurrence) : base(module, "03 20 05 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field edits are fetched only when Create returns a method set, and
            // occurrenceNumber is not used, so the result depends on the record alone.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_20_05(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField20].FieldEdit());
        }
        #endregion
    }
}
