/*
 * Checks field FK30403. The fiscal-year rule set judges it using the submitting province, the
 * institution submit level and the first entry of field FK30404, and the one result it returns
 * goes to the caller's collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationNumberState : cState
    {
        #region Constructors 

        /// <summary>
        /// The sequence state does the reverse: it is keyed FK30404 and reads FK30403, so the two
        /// fields are each checked against the other.
        /// </summary>
        public NACRS_AmbulatoryRegistrationNumberState(IModule module, bool externalOccurrence) : base(module, "FK30403", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulatoryRegistrationNumber(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel], Module.Fields["FK30404"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
