/*
 * Edit "16 01 16 B NS" checks project data fields 1 and 2 and the project number, all via
 * FieldEdits(). It also passes single institution and patient service edits and the occurrence
 * number to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField1_16_01_16_B : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_01_16_B(IModule module, bool externalOccurrence) : base(module, "16 01 16 B NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Under ExternalOccurrence the occurrence passed on is always 0, whatever the caller
            // supplied; otherwise it is forwarded unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_01_16_B(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.ProjectDataField1].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField2].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
