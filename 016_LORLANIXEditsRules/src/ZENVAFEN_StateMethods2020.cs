/*
 * Keeps every 2014 state rule and changes only the analytic case flag, which stays enabled on
 * FK400224 but now passes false as the final constructor argument.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_StateMethods2020 : LORLANIX.EditsRules.ZENVAFEN_StateMethods2014
    {
        internal ZENVAFEN_StateMethods2020() : base() 
        {

        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_AnalyticCaseFlag() { 
            return new cStateResult("FK400224", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }
    }
}
