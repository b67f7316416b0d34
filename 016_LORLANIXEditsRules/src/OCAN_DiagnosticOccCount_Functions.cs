/*
 * Holds OCAN_SetDiagnosticOccCount on the given module; the factory returns it for FK603702,
 * alongside the FK603704 set.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_DiagnosticOccCount_Functions : cFunctions
    {
        public OCAN_DiagnosticOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetDiagnosticOccCount(module));
        }
    }
}
