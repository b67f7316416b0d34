/*
 * Holds only OCAN_SetLookUpValues, built on the given module, which the factory returns for key
 * FK600012.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_UserDescription_Functions : cFunctions
    {
        public OCAN_UserDescription_Functions(IModule module)
        {
            Include(new OCAN_SetLookUpValues(module));
        }
    }
}
