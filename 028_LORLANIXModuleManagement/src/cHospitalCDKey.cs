using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// The licence key of one hospital, read from its HOSP_CDKey rows (RecordID, CDKey, ProductKey).
    /// The licence check stays in force, but the key layout is not known from the code and no valid
    /// key can be made here: this class grants NO permission for any key. Every module, feature and
    /// grouper permission it reports is NONE ("not licensed"), whatever the rows hold.
    /// </summary>
    internal class cHospitalCDKey : IProfileCDKey
    {
        internal cHospitalCDKey(long hospitalLink, DataRow[] cdKey)
        {
            // Keyed by the hospital's RecordID (its key rows carry the same), so a hospital without rows still has its own link.
            HospitalLink = hospitalLink;
            if (cdKey != null && cdKey.Length > 0)
            {
                CDKey = cdKey[0]["CDKey"].ToString();
                ProductKey = cdKey[0]["ProductKey"].ToString();
            }
        }

        public long HospitalLink { get; private set; }
        internal string CDKey { get; private set; }
        internal string ProductKey { get; private set; }

        public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;

        public eCDKeyPermission SubmitIAR => eCDKeyPermission.NONE;
        public eCDKeyPermission BatchInterface => eCDKeyPermission.NONE;
        public eCDKeyPermission ProviderInterface => eCDKeyPermission.NONE;
        public eCDKeyPermission BatchGrouper => eCDKeyPermission.NONE;
        public eCDKeyPermission EditEngine => eCDKeyPermission.NONE;
        public eCDKeyPermission CodeFinder3M => eCDKeyPermission.NONE;
        public eCDKeyPermission CMG_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission DPG_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission CACS_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission VALREFEN_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission MHRS_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission MDS_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission HIG_Grouper => eCDKeyPermission.NONE;
        public eCDKeyPermission CACSON_Grouper => eCDKeyPermission.NONE;

        public eCDKeyPermission CheckEditEngine(long hospitalLink) => eCDKeyPermission.NONE;
    }
}
