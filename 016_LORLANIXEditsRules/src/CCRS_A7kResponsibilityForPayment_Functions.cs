/*
 * Builds the function group for the payment-responsibility field by adding one
 * CCRS_Default_A7kResponsibilityForPayment bound to the given module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_A7kResponsibilityForPayment_Functions : cFunctions
    {
        public CCRS_A7kResponsibilityForPayment_Functions(IModule module)
        {
            Include(new CCRS_Default_A7kResponsibilityForPayment(module));
        }
    }
}
