/*
 * Builds the manufacturer-other edits set from four rules in the order written; the revision
 * reason rule is the only one given true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ManufacturerOther_Edits : cEdits
    {
        public DAD_ManufacturerOther_Edits(IModule module)
        {
            // edits are used in CJRR Manufacturer - Manufacturer other
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_Manufacturer_20_08_16_A(module, false));
            // The manufacturer set also includes the 20_09_16 rule but not this 20_09_05 one.
            Include(new DAD_ManufacturerOther_20_09_05(module, false));
            Include(new DAD_ManufacturerOther_20_09_16(module, false));
        }
    }
}
