/*
 * Validates the main patient service against the entry code under edit "07 01 52 NS". The
 * institution edit is passed along to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_MainPatientService_07_01_52 : cEdit
    {
        #region Constructors

        public SDS_NS_MainPatientService_07_01_52(IModule module, bool externalOccurrence) : base(module, "07 01 52 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional, so institution, service and entry code must stay in this
            // order. A null factory result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_MainPatientService_07_01_52(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit());
        }
        #endregion
    }
}
