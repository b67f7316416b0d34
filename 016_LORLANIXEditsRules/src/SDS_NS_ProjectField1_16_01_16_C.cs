/*
 * Edit "16 01 16 C NS" validates project data field 1 and the project number, both as
 * FieldEdits(). The institution and patient service edits and the occurrence number go with them
 * to the rule method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField1_16_01_16_C : cEdit
    {
        #region Constructors


        public SDS_NS_ProjectField1_16_01_16_C(IModule module, bool externalOccurrence) : base(module, "16 01 16 C NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Resets the occurrence to 0 when ExternalOccurrence is set. A caller passing 4 then
            // has 0 forwarded.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_01_16_C(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.ProjectDataField1].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
