using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

/// <summary>
/// Opens the find window only when the profile's ShowFindButton value reads as true.
/// </summary>
internal static class cShowQuickSearch
{
    public static cSearchResult Execute(ICoreController coreController, IModule module)
    {
        if (cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowFindButton)))
        { return cRecordFind.Execute(coreController, module); }

        return null;
    }
}
