/*
 * Checks the project number together with patient service for edit "16 00 57 NS". Both go through
 * FieldEdits() with the occurrence number, and the institution edit is added, all via the rule
 * method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField_16_00_57 : cEdit
    {
        #region Constructors
        public SDS_NS_ProjectField_16_00_57(IModule module, bool externalOccurrence) : base(module, "16 00 57 NS", externalOccurrence)
        {
        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A set ExternalOccurrence flag replaces the occurrence with 0 before the call.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField_16_00_57(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdits()//used for Sv[X]
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits());
        }
        #endregion
    }
}
