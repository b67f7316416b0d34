/*
 * Passes the institution, patient service and entry code field edits to the "07 01 13 NS" rule
 * method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_MainPatientService_07_01_13 : cEdit
    {
        #region Constructors

        public SDS_NS_MainPatientService_07_01_13(IModule module, bool externalOccurrence) : base(module, "07 01 13 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored. When Create returns null, none of the field edits are
            // fetched.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_MainPatientService_07_01_13(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit());
        }
        #endregion
    }
}
