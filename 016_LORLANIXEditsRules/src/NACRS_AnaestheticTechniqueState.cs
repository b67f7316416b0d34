/*
 * Checks field FK30813 one occurrence at a time. The fiscal-year rule set gets the results
 * collection itself, the occurrence number, the province, the submit level and every value of
 * fields FK30806, FK30804, FK30802 and FK30813, and it records its findings directly instead of
 * returning one result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AnaestheticTechniqueState : cState
    {
        #region Constructors 

        public NACRS_AnaestheticTechniqueState(IModule module, bool externalOccurrence) : base(module, "FK30813", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // A state built for an external occurrence passes occurrence 0 in place of the
            // caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AnaestheticTechnique(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30804"].FieldEdits(), Module.Fields["FK30802"].FieldEdits(), Module.Fields["FK30813"].FieldEdits());
        }

        #endregion 
    }
}
