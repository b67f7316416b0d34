/*
 * Collection the factory builds for key FK40125. It includes four manufacturer states, for femoral
 * component, femoral head, acetabular component and acetabular insert liner, in that order. Unlike
 * the other collections in this code, it passes true as each constructor's externalOccurrence
 * argument.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_TypePrimaryProcedure_States : cStates
    {
        public CJRRH_TypePrimaryProcedure_States(
            IModule module)
        {
            Include(
                new CJRRH_FemoralComponentManufacturerState(
                    module,
                    true));

            Include(
                new CJRRH_FemoralHeadManufacturerState(
                    module,
                    true));

            Include(
                new CJRRH_AcetabularComponentManufacturerState(
                    module,
                    true));

            Include(
                new CJRRH_AcetabularInsertLinerManufacturerState(
                    module,
                    true));
        }
    }
}
