/*
 * Checks project data fields 21 to 24 and the project number, and passes patient service through
 * FieldEdits() as well. As a result, every input except the institution edit goes through
 * FieldEdits(), with the occurrence number, to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField21_16_21_16_B : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField21_16_21_16_B(IModule module, bool externalOccurrence) : base(module, "16 21 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, occurrence 0 is forwarded regardless of the caller's
            // value; for example, 2 becomes 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField21_16_21_16_B(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField21].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField22].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField23].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField24].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
