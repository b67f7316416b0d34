/*
 * Passes the institution edit and ancillary fields 20, 21 and 22 to the rule method for edit "03
 * 21 16 NS", selected by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_21_16 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_21_16(IModule module, bool externalOccurrence) : base(module, "03 21 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // These inputs match those of the "03 20 16 NS" edit; only the rule method called
            // separates the two.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_21_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField20].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField21].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField22].FieldEdit());
        }
        #endregion
    }
}
