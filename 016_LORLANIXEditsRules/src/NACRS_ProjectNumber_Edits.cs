/*
 * Builds a broad edit collection covering the project number and a wide span of project data
 * fields, all inside the constructor. Each edit is created from the module argument and passed to
 * Include from cEdits, one call per line. The calls are grouped roughly by field number and
 * followed by separately labelled blocks. Every edit here gets a false flag except the last
 * obstetrics entry, which gets true.
 */
namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for project numbers
/// </summary>
public class NACRS_ProjectNumber_Edits : cEdits
{
    /// <summary>
    /// NACRS_ProjectNumber_Edits
    /// </summary>
    /// <param name="module"></param>
    public NACRS_ProjectNumber_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // The three 145a edits head the list, and 145a02, another project-number edit, is added
        // later in the labelled block.
        Include(new NACRS_ProjectNumber_145a05(module, false));
        Include(new NACRS_ProjectNumber_145a06(module, false));
        Include(new NACRS_ProjectNumber_145a07(module, false));

        Include(new NACRS_ProjectField1_146a05(module, false));
        Include(new NACRS_ProjectField1_146a07(module, false));
        Include(new NACRS_ProjectField1_146a10(module, false));
        Include(new NACRS_ProjectField1_146a11(module, false));

        Include(new NACRS_ProjectField2_80a01(module, false));
        Include(new NACRS_ProjectField2_80a02(module, false));
        Include(new NACRS_ProjectField2_80a06(module, false));
        Include(new NACRS_ProjectField2_147a05(module, false));

        Include(new NACRS_ProjectField3_148a01(module, false));
        Include(new NACRS_ProjectField3_148a02(module, false));
        Include(new NACRS_ProjectField3_148a05(module, false));
        Include(new NACRS_ProjectField3_148a06(module, false));
        Include(new NACRS_ProjectField3_148a07(module, false));
        Include(new NACRS_ProjectField3_148a08(module, false));
        Include(new NACRS_ProjectField3_148a09(module, false));
        Include(new NACRS_ProjectField3_148a10(module, false));
        Include(new NACRS_ProjectField3_148a11(module, false));
        Include(new NACRS_ProjectField3_148a12(module, false));

        // W149a15 sits next to field 4's 149a05 here, while each field set that lists it places it
        // last.
        Include(new NACRS_ProjectField4_149a05(module, false));
        Include(new NACRS_ProjectField04_W149a15(module, false));

        Include(new NACRS_ProjectField5_150a05(module, false));
        Include(new NACRS_ProjectField5_150a06(module, false));

        Include(new NACRS_ProjectField6_151a05(module, false));
        Include(new NACRS_ProjectField6_151a10(module, false));
        Include(new NACRS_ProjectField6_151a11(module, false));

        Include(new NACRS_ProjectField8_153a10(module, false));
        Include(new NACRS_ProjectField8_153a11(module, false));

        Include(new NACRS_ProjectField9_154a05(module, false));

        Include(new NACRS_ProjectField10_155a05(module, false));
        Include(new NACRS_ProjectField10_155a06(module, false));

        Include(new NACRS_ProjectField11_156a01(module, false));
        Include(new NACRS_ProjectField11_156a02(module, false));
        Include(new NACRS_ProjectField11_156a05(module, false));

        Include(new NACRS_ProjectField12_157a01(module, false));
        Include(new NACRS_ProjectField12_157a04(module, false));
        Include(new NACRS_ProjectField12_157a05(module, false));

        // W158a08 follows 158a05 in this set, while in the field 13 to 17 sets it comes just
        // before 158a09 and 158a10.
        Include(new NACRS_ProjectField13_158a05(module, false));
        Include(new NACRS_ProjectField13_W158a08(module, false));

        Include(new NACRS_ProjectField14_159a01(module, false));

        Include(new NACRS_ProjectField15_160a01(module, false));

        Include(new NACRS_ProjectField16_161a01(module, false));
        Include(new NACRS_ProjectField16_161a06(module, false));
        Include(new NACRS_ProjectField16_161a07(module, false));

        Include(new NACRS_ProjectField17_162a01(module, false));
        Include(new NACRS_ProjectField17_162a02(module, false));
        Include(new NACRS_ProjectField17_162a06(module, false));
        Include(new NACRS_ProjectField17_162a08(module, false));
        Include(new NACRS_ProjectField17_162a09(module, false));
        Include(new NACRS_ProjectField17_162a10(module, false));

        // Edits for fields 18 to 24 appear in no ProjectDataField set here, so changes to them are
        // made in this list alone.
        Include(new NACRS_ProjectField18_163a01(module, false));
        Include(new NACRS_ProjectField19_164a01(module, false));
        Include(new NACRS_ProjectField20_165a01(module, false));

        // Field 21 has 166a01 and 166a15 here, and 166a02 is added in the next block.
        Include(new NACRS_ProjectField21_166a01(module, false));
        Include(new NACRS_ProjectField21_166a15(module, false));

        Include(new NACRS_ProjectField22_167a01(module, false));
        Include(new NACRS_ProjectField23_168a01(module, false));
        Include(new NACRS_ProjectField24_169a01(module, false));

        #region Missing ED Edit W's

        // This labelled block adds edits kept apart from the field groups above. Several of them,
        // such as 147a01, 148a13 and 157a06, are also listed in the field 2, 3 and 12 sets.
        Include(new NACRS_ProjectNumber_145a02(module, false));
        Include(new NACRS_ProjectField2_147a01(module, false));
        Include(new NACRS_ProjectField2_147a02(module, false));
        Include(new NACRS_ProjectField2_147a06(module, false));
        Include(new NACRS_ProjectField1_146a12(module, false));
        Include(new NACRS_ProjectField2_147a07(module, false));
        Include(new NACRS_ProjectField3_148a13(module, false));
        Include(new NACRS_ProjectField4_149a06(module, false));
        Include(new NACRS_ProjectField6_151a12(module, false));
        Include(new NACRS_ProjectField8_153a12(module, false));
        Include(new NACRS_ProjectField10_155a07(module, false));
        Include(new NACRS_ProjectField12_157a06(module, false));
        Include(new NACRS_ProjectField12_157a07(module, false));
        Include(new NACRS_ProjectField13_158a06(module, false));
        Include(new NACRS_ProjectField13_158a07(module, false));
        Include(new NACRS_ProjectField21_166a02(module, false));
        Include(new NACRS_ProjectField23_168a03(module, false));

        #endregion

        #region Obstetrics module Edits moved from Project Number

        // The obstetrics edits here overlap with those in the field 1, 7, 8 and 9 sets, while
        // 145a08 appears only in this list.
        Include(new NACRS_ON_ProjectNumber_145a08(module, false));
        Include(new NACRS_ON_ProjectDataField1_146a08(module, false));
        Include(new NACRS_ON_ProjectDataField1_146a09(module, false));
        Include(new NACRS_ON_ProjectDataField7_152a06(module, false));
        Include(new NACRS_ON_ProjectDataField8_153a06(module, false));
        // Only this edit in the set receives true, while the field 1 and field 9 sets construct
        // the same type with false. Since each set creates its own object, the flag differs per
        // set.
        Include(new NACRS_ON_ProjectDataField9_154a06(module, true));

        #endregion
        
        // 158a09 and 158a10 close this list, the same final place they take in the field 13 to 17
        // sets.
        Include(new NACRS_ProjectField13_158a09(module, false));
        Include(new NACRS_ProjectField13_158a10(module, false));
    }
}
