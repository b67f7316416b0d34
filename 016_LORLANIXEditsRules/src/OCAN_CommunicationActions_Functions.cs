/*
 * Holds one OCAN_SetSumCommunicationActions, built on the given module, which the factory returns
 * for key FK606707.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_CommunicationActions_Functions : cFunctions
    {
        public OCAN_CommunicationActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumCommunicationActions(module));
        }
    }
}
