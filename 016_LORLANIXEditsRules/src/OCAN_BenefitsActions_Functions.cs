/*
 * Holds one OCAN_SetSumBenefitsActions, built on the given module, which the factory returns for
 * key FK607307.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_BenefitsActions_Functions : cFunctions
    {
        public OCAN_BenefitsActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumBenefitsActions(module));
        }
    }
}
