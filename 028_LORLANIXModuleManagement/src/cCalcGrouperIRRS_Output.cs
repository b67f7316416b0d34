/*
 * Holds the aSRI result for a module: the constructor stores the module and calls Clear, and each
 * Execute call runs Clear and then Calculate_aSRI, after which callers read the public aSRI
 * property.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This class is used to manage aSRI preperation
    /// </summary>
    public class cCalcGrouperIRRS_Output
    {
        #region Fields

        #endregion

        #region Constructors

        internal cCalcGrouperIRRS_Output(IModule module)
        {
            //set the parameters
            Module = module;

            Clear();
        }

        #endregion

        #region Properties

        private IModule Module { get; set; }

        public string aSRI { get; set; }

        #endregion

        #region Methods

        public void Execute(IModule module)
        {
            Clear();

            // Runs after Clear so that every Execute call ends with aSRI freshly assigned.
            Calculate_aSRI();
        }

        private void Clear()
        {
        }

        private void Calculate_aSRI()
        {
            // Assigns an empty string, so aSRI is never null after Execute.
            aSRI = "";
        }

        #endregion

    }

}
