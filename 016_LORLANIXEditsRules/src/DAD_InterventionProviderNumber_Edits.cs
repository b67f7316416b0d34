using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Rule set for the intervention provider number field. The generic rules by period come first,
  /// then one 11_06_54 class per province.
  /// </summary>
  public class DAD_InterventionProviderNumber_Edits : cEdits
  {
    public DAD_InterventionProviderNumber_Edits(IModule module)
    {
      // 11 - 2006      
      Include(new DAD_InterventionProviderNumber_11_06_16(module, false));
      // 11 - up to 2014 with isolated parts
      Include(new DAD_InterventionProviderNumber_11_06_05(module, false));

      // 11 - 2007
      Include(new DAD_InterventionProviderNumber_11_06_56(module, false));

      // 11 - 2008
      Include(new DAD_InterventionProviderNumber_11_06_57(module, false));

      // GENERIC + 06 - MB SEPARATED
      // 2007 up to 31/03/2015 (not for 2015)
      // Activated whenever further data is submitted
      // 2019 and further : if further data is submitted, then :
      //                     Apply 11.6
      Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 07 - SK SEPARATED
      // 2007 or later
      // Not used in 2014 - 2017, 2018
      // 2019: 11.6 APPLIES: 2019 or later if 11.11 is specified
      Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 09 - NL SEPARATED
      // 2007 or later
      // 09 - NL 2014 - 2017: Activated to include Anaesthetist
      Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 11 - NS SEPARATED
      // 2007 or later
      // 11 - NS 2014 - 2017: Activated to include Anaesthetist
      // Not used in 2019, 2020
      // NS 2023 - Reverted to ON ONLY
      Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 12 - NB SEPARATED
      // 2007 + 12 NB Level
      Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 15 - BC SEPARATED 2015
      // **2015 Record**
      Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false));

      // GENERIC + 16 - YT SEPARATED
      // 2014 - 2017
      Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false));

      // GENERIC + 17 - NT
      // 2014 - 2017 - 11.6 EDIT DOESN'T EXIST AFTERWARDS
      // 2018 : Activated to include Anaesthetist
      Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false));
    }
  }
}
