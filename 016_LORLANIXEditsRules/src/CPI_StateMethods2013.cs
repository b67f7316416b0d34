/*
 * Supplies the 2013 states for the region and hospital fields. Each call returns a new result that
 * disables field FK1012 or FK1013, whatever count or profile flag is passed in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CPI_StateMethods2013 : CPI_StateMethodsBase
    {
        internal CPI_StateMethods2013() { }

        public override IStateResult CPI_RegionID(int regionCount, bool isAbstractProfile)
        {
            return new cStateResult("FK1012", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        public override IStateResult CPI_HospitalID(int hospitalCount, bool isAbstractProfile)
        {
            return new cStateResult("FK1013", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
    }
}
