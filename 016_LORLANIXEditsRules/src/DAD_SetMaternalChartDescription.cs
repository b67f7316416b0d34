/*
 * Refreshes the FK10024 description through cGetChartDescription, passing the FK10024 System value
 * together with the FK10012 and FK10013 System values. The call is made only when at least one of
 * those two parses to a number above zero. Otherwise the existing description stays unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_SetMaternalChartDescription : cFunction
    {
        public DAD_SetMaternalChartDescription(IModule module) : base(module, "DAD_SetMaternalChartDescription")
        {
            Order = 96;
        }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.ParseLong(Module.Fields["FK10012"].FieldElements[1][eFieldValueKey.System]) > 0 ||
                    cCommonMethods.ParseLong(Module.Fields["FK10013"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Module.Fields["FK10024"].FieldElements[1][eFieldValueKey.Description] = cGetChartDescription.Execute(Module.Fields["FK10024"].FieldElements[1][eFieldValueKey.System],
                                                                                              Module.Fields["FK10012"].FieldElements[1][eFieldValueKey.System],
                                                                                              Module.Fields["FK10013"].FieldElements[1][eFieldValueKey.System]);
            }
        }
    }
}
