/*
 * Registers the institution-to edits, among them warning W3901 and the ON- and AB-prefixed edits
 * 3910 and 3309. Edits 3903, 3906, W3901, 3911 and 3912 are also listed in the visit disposition
 * group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionTo_Edits : cEdits
    {
        public NACRS_InstitutionTo_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_InstitutionTo_3902(module, false));
            Include(new NACRS_InstitutionTo_3903(module, false));
            Include(new NACRS_InstitutionTo_3905(module, false));
            Include(new NACRS_InstitutionTo_3906(module, false));
            Include(new NACRS_InstitutionTo_3907(module, false));
            Include(new NACRS_InstitutionTo_W3901(module, false));
            Include(new NACRS_ON_InstitutionTo_3910(module, false));
            // The AB edit carries number 3309, outside the 39xx run of the others, and sits
            // between the ON edit and 3911.
            Include(new NACRS_AB_InstitutionTo_3309(module, false));
            Include(new NACRS_InstitutionTo_3911(module, false));
            Include(new NACRS_InstitutionTo_3912(module, false));
        }
    }
}
