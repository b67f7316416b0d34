/*
 * Declares the two state queries, for region and hospital, that a yearly CPI state class
 * overrides. Each returns an IStateResult computed from a count and a profile flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Base class for State Methods
    /// </summary>
    public abstract class CPI_StateMethodsBase
    {
        internal CPI_StateMethodsBase() { }

        #region Abstract States
        public abstract IStateResult CPI_RegionID(int regionCount, bool isChartProfile);
        public abstract IStateResult CPI_HospitalID(int hospitalCount, bool isChartProfile);
        #endregion
    }
}
