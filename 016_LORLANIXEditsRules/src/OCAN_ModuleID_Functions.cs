/*
 * Includes OCAN_SetModuleLink and then OCAN_SetRecordType for key FK600003; OCAN_SetModuleLink
 * also appears in the FK600004 and FK600113 sets.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_ModuleID_Functions : cFunctions
    {
        public OCAN_ModuleID_Functions(IModule module)
        {
            Include(new OCAN_SetModuleLink(module));
            Include(new OCAN_SetRecordType(module));
        }
    }
}
