/*
 * Validates project data field 1 together with fields 18, 19 and 20 and the project number under
 * edit "16 01 16 NS". These go through FieldEdits() beside the occurrence number, while the
 * institution and patient service are passed as single FieldEdit() values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class SDS_NS_ProjectField1_16_01_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_01_16(IModule module, bool externalOccurrence) : base(module, "16 01 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A set ExternalOccurrence flag forces the occurrence to 0 before the call. For
            // example, occurrence 2 reaches the rule method as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_01_16(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.ProjectDataField1].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField18].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField19].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField20].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
