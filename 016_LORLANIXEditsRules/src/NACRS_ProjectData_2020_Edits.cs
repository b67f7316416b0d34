/*
 * Registers the checks for project data fields 18 to 24. Each constructor gives its module, with
 * false, to new check instances. Every set opens with the same seven checks: project number 145a06
 * and field 17 checks 162a02, 162a06, 162a08, 162a09, 162a10 and W162a07. Every set closes with
 * field 13 checks 158a09 and 158a10. In between, each set adds its own field's a01 check and
 * further field checks. The shared block is repeated in all seven constructors, so a change to it
 * has to be made in each.
 */
namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectDataField18_Edits : cEdits
    {
        /// <summary>
        /// Fields 18, 19 and 20 also carry field 13 checks 158a06, 158a07 and W158a08, which fields
        /// 21 to 24 do not.
        /// </summary>
        public NACRS_ProjectDataField18_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            // Field 18's own checks are 163a01 and 163a14; the latter is placed between 158a07 and
            // W158a08.
            Include(new NACRS_ProjectField18_163a01(module, false) );
            Include(new NACRS_ProjectField13_158a06(module, false) );
            Include(new NACRS_ProjectField13_158a07(module, false) );
            Include(new NACRS_ProjectField18_163a14(module, false) );
            Include(new NACRS_ProjectField13_W158a08(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField19_Edits : cEdits
    {
        /// <summary>
        /// Field 19 differs from field 18 only in using 164a01 and having no a14 check of its own,
        /// which gives it thirteen checks against field 18's fourteen.
        /// </summary>
        public NACRS_ProjectDataField19_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField19_164a01(module, false) );
            Include(new NACRS_ProjectField13_158a06(module, false) );
            Include(new NACRS_ProjectField13_158a07(module, false) );
            Include(new NACRS_ProjectField13_W158a08(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField20_Edits : cEdits
    {
        /// <summary>
        /// Field 20 has the same layout as field 18, with 165a01 and 165a14 in place of 163a01 and
        /// 163a14.
        /// </summary>
        public NACRS_ProjectDataField20_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField20_165a01(module, false) );
            Include(new NACRS_ProjectField13_158a06(module, false) );
            Include(new NACRS_ProjectField13_158a07(module, false) );
            Include(new NACRS_ProjectField20_165a14(module, false) );
            Include(new NACRS_ProjectField13_W158a08(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField21_Edits : cEdits
    {
        /// <summary>
        /// From field 21 onward, field 13 checks 158a06, 158a07 and W158a08 are replaced by
        /// NACRS_ON_ProjectField14_159a03, and 166a15 joins the list. Field 21 also has its own
        /// 166a01, 166a02 and 166a14.
        /// </summary>
        public NACRS_ProjectDataField21_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField21_166a01(module, false) );
            Include(new NACRS_ProjectField21_166a15(module, false) );
            Include(new NACRS_ProjectField21_166a02(module, false) );
            Include(new NACRS_ProjectField21_166a14(module, false) );
            Include(new NACRS_ON_ProjectField14_159a03(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField22_Edits : cEdits
    {
        /// <summary>
        /// Fields 22 to 24 reuse field 21's 166a15 check and then add their own a01 and a14 checks.
        /// </summary>
        public NACRS_ProjectDataField22_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField21_166a15(module, false) );
            Include(new NACRS_ProjectField22_167a01(module, false) );
            Include(new NACRS_ProjectField22_167a14(module, false) );
            Include(new NACRS_ON_ProjectField14_159a03(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField23_Edits : cEdits
    {
        /// <summary>
        /// Field 23 adds 168a03, which field 24 also includes, so that check is shared by exactly
        /// these two sets.
        /// </summary>
        public NACRS_ProjectDataField23_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField21_166a15(module, false) );
            Include(new NACRS_ProjectField23_168a01(module, false) );
            Include(new NACRS_ProjectField23_168a03(module, false) );
            Include(new NACRS_ProjectField23_168a14(module, false) );
            Include(new NACRS_ON_ProjectField14_159a03(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }

    public class NACRS_ProjectDataField24_Edits : cEdits
    {
        /// <summary>
        /// Field 24 matches field 23 apart from its own 169a01 and 169a14. Its set holds fourteen
        /// checks: the seven shared opening checks, then 166a15, 169a01, 168a03, 169a14, 159a03,
        /// 158a09 and 158a10.
        /// </summary>
        public NACRS_ProjectDataField24_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ProjectNumber_145a06(module, false) );
            Include(new NACRS_ProjectField17_162a02(module, false) );
            Include(new NACRS_ProjectField17_162a06(module, false) );
            Include(new NACRS_ProjectField17_162a08(module, false) );
            Include(new NACRS_ProjectField17_162a09(module, false) );
            Include(new NACRS_ProjectField17_162a10(module, false) );
            Include(new NACRS_ProjectField17_W162a07(module, false) );
            Include(new NACRS_ProjectField21_166a15(module, false) );
            Include(new NACRS_ProjectField24_169a01(module, false) );
            Include(new NACRS_ProjectField23_168a03(module, false) );
            Include(new NACRS_ProjectField24_169a14(module, false) );
            Include(new NACRS_ON_ProjectField14_159a03(module, false) );
            Include(new NACRS_ProjectField13_158a09(module, false) );
            Include(new NACRS_ProjectField13_158a10(module, false) );
        }
    }
}
