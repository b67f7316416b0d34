/*
 * Holds one OCAN_SetSumBasicEdActions, built on the given module, which the factory returns for
 * key FK606507.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_BasicEdActions_Functions : cFunctions
    {
        public OCAN_BasicEdActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumBasicEdActions(module));
        }
    }
}
