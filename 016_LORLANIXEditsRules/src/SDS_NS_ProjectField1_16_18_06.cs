/*
 * Validates project data fields 18, 19 and 20 and the project number under edit "16 18 06 NS".
 * They are passed as FieldEdits(), with the occurrence number and the institution edit, to the
 * fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class SDS_NS_ProjectField1_16_18_06 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_18_06(IModule module, bool externalOccurrence) : base(module, "16 18 06 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike "16 18 16 NS", no patient service is passed here. The occurrence becomes 0
            // when ExternalOccurrence is set.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_18_06(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.ProjectDataField18].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField19].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField20].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
