/*
 * Groups BirthdateIsEstimated edits A and B, both built with false; B is also listed in
 * SDS_BirthDate_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_BirthDateEstimated_Edits : cEdits
{

    public SDS_BirthDateEstimated_Edits(IModule module)
    {
        Include(new SDS_BirthdateIsEstimated_03_09_05_A(module, false));
        Include(new SDS_BirthdateIsEstimated_03_09_05_B(module, false));
    }
}
