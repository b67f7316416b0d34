/*
 * Validates ancillary fields 26 and 27 as a pair for edit "03 26 08 NS". The institution edit goes
 * with them to the rule method picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_Ancillary_03_26_08 : cEdit
    {
        #region Constructors

        public SDS_NS_Ancillary_03_26_08(IModule module, bool externalOccurrence) : base(module, "03 26 08 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Runs only if Create returns a method set. occurrenceNumber is unused.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_Ancillary_03_26_08(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField26].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField27].FieldEdit());
        }
        #endregion
    }
}
