/*
 * Holds one OCAN_SetSumRelationActions, built on the given module, which the factory returns for
 * key FK605707.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_RelationActions_Functions : cFunctions
    {
        public OCAN_RelationActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumRelationActions(module));
        }
    }
}
