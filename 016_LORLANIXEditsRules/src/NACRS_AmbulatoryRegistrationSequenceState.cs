/*
 * Checks field FK30404 with the fiscal-year rule set's sequence-number method. That method gets
 * only the institution submit level and the first entry of field FK30403, and its result is added
 * to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationSequenceState : cState
    {
        #region Constructors 

        public NACRS_AmbulatoryRegistrationSequenceState(IModule module, bool externalOccurrence) : base(module, "FK30404", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30403 is the registration-number state's key, and that state reads this key back.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulatorySequenceNumber(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel], Module.Fields["FK30403"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
