/*
 * Read-only permission values for one hospital link: an indexer by module ID, named permissions
 * for submission, interfaces, edit engine, code finder and ten groupers, and CheckEditEngine,
 * which asks about a different hospital link.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileCDKey
    {
        long HospitalLink { get; }
        eCDKeyPermission this[eModuleID key] { get; }

        eCDKeyPermission SubmitIAR { get; }
        eCDKeyPermission BatchInterface { get; }
        eCDKeyPermission ProviderInterface { get; }
        eCDKeyPermission BatchGrouper { get; }
        eCDKeyPermission EditEngine { get; }
        eCDKeyPermission CodeFinder3M { get; }
        eCDKeyPermission CMG_Grouper { get; }
        eCDKeyPermission DPG_Grouper { get; }
        eCDKeyPermission CACS_Grouper { get; }
        eCDKeyPermission VALREFEN_Grouper { get; }
        eCDKeyPermission MHRS_Grouper { get; }
        eCDKeyPermission MDS_Grouper { get; }
        eCDKeyPermission HIG_Grouper { get; }
        eCDKeyPermission CACSON_Grouper { get; }

        eCDKeyPermission CheckEditEngine(long hospitalLink);
    }
}
