/*
 * Groups five edits, each with externalOccurrence false: HealthCardNumber_A to _D and
 * ChartNumber_D. Every Include gets a new instance, so these share no state with other groups.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardNumber_Edits : cEdits
    {
        public CJRRK_HealthCardNumber_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_HealthCardNumber_A(module, false));
            this.Include(new CJRRK_HealthCardNumber_B(module, false));
            this.Include(new CJRRK_HealthCardNumber_C(module, false));
            this.Include(new CJRRK_HealthCardNumber_D(module, false));
            this.Include(new CJRRK_ChartNumber_D(module, false));
        }
    }
}
