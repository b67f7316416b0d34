/*
 * Cross-checks ancillary fields 20, 21 and 22 under edit "03 20 16 NS". Their field edits go,
 * after the institution edit, to the rule method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_20_16 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_20_16(IModule module, bool externalOccurrence) : base(module, "03 20 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The "03 21 16 NS" edit receives the same four field edits in the same order; only
            // the rule method called differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_20_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField20].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField21].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField22].FieldEdit());
        }
        #endregion
    }
}
