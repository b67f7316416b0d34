/*
 * Holds one OCAN_SetCurrentMedicationsOccCount on the given module, the same function that
 * OCAN_CurrentMedicationsOccCount_Functions holds.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_CurrentMedication_Functions : cFunctions
    {
        public OCAN_CurrentMedication_Functions(IModule module)
        {
            Include(new OCAN_SetCurrentMedicationsOccCount(module));
        }
    }
}
