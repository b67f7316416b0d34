/*
 * Checks field FK30704 one occurrence at a time. It passes the module ID, every value of the same
 * field and the institution submit level, and the fiscal-year rule set records results itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCodeState : cState
    {
        #region Constructors 

        public NACRS_ProblemCodeState(IModule module, bool externalOccurrence) : base(module, "FK30704", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // A state built for an external occurrence checks occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK30704 is both this state's key and its input, and it is read by the coma-scale,
            // helmet, seatbelt, cluster and start-date states.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProblemCode(stateResults, occurrenceNumber, Module.ModuleElement.ModuleID, Module.Fields["FK30704"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel]);
        }

        #endregion 
    }
}
