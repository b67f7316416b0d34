/*
 * Keeps a module for quality-indicator work; the constructor stores the module and calls Clear.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    public class cCalcGrouperIRRS_QualityIndicator
    {
        #region Fields

        #endregion

        #region Constructors

        internal cCalcGrouperIRRS_QualityIndicator(IModule module)
        {
            //set the parameters
            Module = module;

            Clear();
        }

        #endregion

        #region Properties

        private IModule Module { get; set; }

        #endregion

        #region Methods

        public void Execute(IModule module)
        {
            // Clear has an empty body, so Execute changes no state here.
            Clear();
        }

        private void Clear()
        {
        }

        #endregion


    }

}
