/*
 * Edit "16 18 16 NS" checks project data field 1 with fields 18, 19 and 20 and the project number,
 * all through FieldEdits() plus the occurrence number. Single institution and patient service
 * edits go with them to the rule method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField1_16_18_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_18_16(IModule module, bool externalOccurrence) : base(module, "16 18 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs are those of "16 01 16 NS"; only the rule method differs. With
            // ExternalOccurrence set, the occurrence is forced to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_18_16(messages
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
