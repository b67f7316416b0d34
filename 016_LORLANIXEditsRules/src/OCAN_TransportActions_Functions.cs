/*
 * Holds one OCAN_SetSumTransportActions, built on the given module, which the factory returns for
 * key FK606907.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_TransportActions_Functions : cFunctions
    {
        public OCAN_TransportActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumTransportActions(module));
        }
    }
}
