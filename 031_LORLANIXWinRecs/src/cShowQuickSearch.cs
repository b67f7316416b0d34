using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

/// <summary>
/// Opens the find window only when the profile's quick-search option (ShowQuickSearch, the
/// option Options > User Profile edits) reads as true.
/// </summary>
internal static class cShowQuickSearch
{
    public static cSearchResult Execute(ICoreController coreController, IModule module)
    {
        if (cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoSearch)))
        { return cRecordFind.Execute(coreController, module); }

        return null;
    }
}
