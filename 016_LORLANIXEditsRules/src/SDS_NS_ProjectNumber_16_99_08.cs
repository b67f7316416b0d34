/*
 * Validates the project number alone for edit "16 99 08 NS". Its FieldEdits(), the occurrence
 * number and the institution edit go to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectNumber_16_99_08 : cEdit
    {
        #region Constructors
        public SDS_NS_ProjectNumber_16_99_08(IModule module, bool externalOccurrence) : base(module, "16 99 08 NS", externalOccurrence)
        {
        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are forwarded as 0. Any other call passes its own number, for
            // example 3.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectNumber_16_99_08(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits());//used for sv[X]
        }
        #endregion
    }
}
