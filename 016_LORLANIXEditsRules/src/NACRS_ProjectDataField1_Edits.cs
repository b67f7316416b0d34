namespace LORLANIX.EditsRules;

/// <summary>
/// cEdits class for Project data field 1.
/// </summary>
public class NACRS_ProjectDataField1_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_ProjectDataField1_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Every field set from 1 to 17 starts with edit 145a06.
        Include(new NACRS_ProjectNumber_145a06(module, false));

        Include(new NACRS_ProjectField1_146a05(module, false));
        Include(new NACRS_ProjectField1_146a07(module, false));
        Include(new NACRS_ProjectField1_146a10(module, false));
        Include(new NACRS_ProjectField1_146a11(module, false));
        // Edits 146a12 and 146a14 are not in the combined project number set's field 1 group.
        // 146a12 appears there in the later region, and 146a14 does not appear there at all.
        Include(new NACRS_ProjectField1_146a12(module, false));
        Include(new NACRS_ProjectField1_146a14(module, false));

        #region Obstetrics module Edits to be included here

        // These ON edits include checks named for fields 7 and 9, so editing field 1 also runs
        // them.
        Include(new NACRS_ON_ProjectDataField1_146a08(module, false));
        Include(new NACRS_ON_ProjectDataField1_146a09(module, false));
        Include(new NACRS_ON_ProjectDataField7_152a06(module, false));
        // This set builds edit 154a06 with false, while NACRS_ProjectNumber_Edits builds it with
        // true.
        Include(new NACRS_ON_ProjectDataField9_154a06(module, false));

        #endregion
    }
}
