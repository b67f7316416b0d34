/*
 * Validates project data fields 21 to 24 and the project number for edit "16 21 06 NS". They pass
 * through FieldEdits(), with the occurrence number and the institution edit, to the rule method
 * the factory picks by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField21_16_21_06 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField21_16_21_06(IModule module, bool externalOccurrence) : base(module, "16 21 06 NS", externalOccurrence)
        {
        }
        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always sent as 0, so a call with 5 reaches the rule method
            // as 0. No patient service is passed.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField21_16_21_06(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.ProjectDataField21].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField22].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField23].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField24].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
