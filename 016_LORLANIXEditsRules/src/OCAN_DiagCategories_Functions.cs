/*
 * Holds OCAN_SetDiagnosticOccCount for key FK603704, the same function that the FK603702 set
 * includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_DiagCategories_Functions : cFunctions
    {
        public OCAN_DiagCategories_Functions(IModule module)
        {
            Include(new OCAN_SetDiagnosticOccCount(module));
        }
    }
}
