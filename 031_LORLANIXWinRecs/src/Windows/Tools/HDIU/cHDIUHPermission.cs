/*
 * Loads licence keys for the current user's hospitals or regions from the database and decrypts
 * each one. It checks the year and hospital ID embedded in each key against the stored row, then
 * records which of four file formats that hospital may produce. ProcessPermission has to run
 * before GetAllHospitalLink. Until then the cache is empty, and GetAllHospitalLink returns an
 * empty string.
 */
using System.Text;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Encryption.Legacy;

namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// This class provided the facility to check production permission
    /// </summary>
    internal class cHDIUHPermission
    {
        #region Multiple Variable declaration
        /// <summary>
        /// Cache filled by ProcessHospitalPermission, keyed by HospitalID * 10000 + GrouperYear;
        /// for example, hospital 42 with grouper year 1234 gives key 421234.
        /// </summary>
        private Dictionary<long, cHDIUHospitalPermission> HDIUPermissions { get; set; }
        private ICoreController CoreController { get; set; }
        public PermissionState RegionPermission_CMG { get; set; }
        public PermissionState RegionPermission_CACS { get; set; }
        public PermissionState RegionPermission_HIG { get; set; }

        public PermissionState RegionPermission_CACS_ON { get; set; }

        public bool MultiHospital { get; set; }

        /// <summary>
        /// Zero-based character positions in the decrypted key. The year and hospital ID fields are
        /// four characters each, matching the Substring(2, 4) and Substring(6, 4) calls, and
        /// positions 10 to 13 are one-digit format flags.
        /// </summary>
        private const int HDIU_YEAR = 2;
        private const int HDIU_HOSP_ID = 6;
        private const int HDIU_CMG = 10;
        private const int HDIU_CACS = 11;
        private const int HDIU_HIG = 12;
        private const int HDIU_CACS_ON = 13;
        #endregion

        #region Multiple Constructor/Destructor's
        public cHDIUHPermission(ICoreController coreController)
        {
            this.CoreController = coreController;
            this.HDIUPermissions = new Dictionary<long, cHDIUHospitalPermission>();
        }

        ~cHDIUHPermission()
        {
            this.HDIUPermissions = null;
        }
        #endregion

        #region Multiple Method Implementations

        /// <summary>
        /// Call before reloading, because ProcessHospitalPermission uses Add and would throw on
        /// keys already in the cache.
        /// </summary>
        public void Clear()
        {
            if (this.HDIUPermissions != null)
            {
                this.HDIUPermissions.Clear();
            }
        }

        /// <summary>
        /// This method used to return link of all hospital with permission
        /// </summary>
        /// <param name="GrouperYear">Grouper Year</param>
        /// <param name="fileFormat">File Format</param>
        /// <returns></returns>
        public string GetAllHospitalLink(int GrouperYear, FileFormats fileFormat)
        {
            // Counts granted hospitals so a comma goes only between IDs; hospitals 5 and 9 granted
            // gives "5,9".
            int count = 0;
            StringBuilder sb = new StringBuilder();
            bool grant = false;
            // Walks every cached entry and keeps only those for the requested grouper year; the
            // output order follows dictionary enumeration.
            foreach (cHDIUHospitalPermission objPermission in this.HDIUPermissions.Values)
            {
                if (objPermission.GrouperYear == GrouperYear)
                {
                    grant = false;
                    // Any format value not listed here leaves grant false, so that hospital is
                    // skipped.
                    switch (fileFormat)
                    {
                        case FileFormats.CMG:
                            if (objPermission.CMG)
                            {
                                grant = true;
                            }
                            break;
                        case FileFormats.CACS:
                            if (objPermission.CACS)
                            {
                                grant = true;
                            }
                            break;
                        case FileFormats.HIG:
                            if (objPermission.HIG)
                            {
                                grant = true;
                            }
                            break;
                        case FileFormats.CACSON:
                            if (objPermission.CACSON)
                            {
                                grant = true;
                            }
                            break;
                    }
                    if (grant)
                    {
                        if (count > 0)
                        {
                            sb.Append(",");
                        }
                        sb.Append(objPermission.HospitalID);
                        count = count + 1;
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// This method using to process the permission
        /// </summary>
        public void ProcessPermission()
        {
            ProcessHospitalPermission();
        }

        private void DecryptKeyHospital(cHDIUHospitalPermission permission)
        {
            // The -1 defaults survive when decryption or substring extraction throws, and act as
            // the signal that the new scheme failed.
            int grouperYear = -1;
            int hospitalId = -1;
            string decryptKey = "";
            try
            {
                decryptKey = cEncryptionNew.Decrypt(permission.CDKey);
                grouperYear = cCommonMethods.ParseInteger(decryptKey.Substring(2, 4));
                hospitalId = cCommonMethods.ParseInteger(decryptKey.Substring(6, 4));
            }
            catch { }

            // The old scheme is tried only when grouperYear still holds -1, for example when the
            // new-scheme attempt threw before assigning it. A new-scheme result with a wrong year
            // does not fall back.
            if (grouperYear == -1)
            {
                try
                {
                    decryptKey = cEncryptionOld.Decrypt(permission.CDKey);
                    grouperYear = cCommonMethods.ParseInteger(decryptKey.Substring(2, 4));
                    hospitalId = cCommonMethods.ParseInteger(decryptKey.Substring(6, 4));
                }
                catch { }
            }

            // A key that fails to decrypt, or that was issued for another hospital or year, leaves
            // mismatched values and clears all four format flags.
            if (grouperYear != permission.GrouperYear || hospitalId != permission.HospitalID)
            {
                permission.CMG = false;
                permission.CACS = false;
                permission.HIG = false;
                permission.CACSON = false;
                return;
            }
            // Each flag comes from one digit of the same decrypted key that passed the year and
            // hospital check.
            permission.CMG = CheckPermissionLevelHDIU(decryptKey, HDIU_CMG);
            permission.CACS = CheckPermissionLevelHDIU(decryptKey, HDIU_CACS);
            permission.HIG = CheckPermissionLevelHDIU(decryptKey, HDIU_HIG);
            permission.CACSON = CheckPermissionLevelHDIU(decryptKey, HDIU_CACS_ON);
        }

        /// <summary>
        /// Grants when the digit at position parses to an odd number, so '3' gives true and '4'
        /// gives false. A key too short to reach position throws in Substring, which is caught and
        /// treated as false.
        /// </summary>
        private bool CheckPermissionLevelHDIU(string decryptKey, int position)
        {
            try
            {
                if ((cCommonMethods.ParseInteger(decryptKey.Substring(position, 1)) % 2) == 1)
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a SQL query joining hospitals to their key rows, filtered by the user's profile
        /// links. It turns each row into a permission, validates that permission's key and adds it
        /// to the cache.
        /// </summary>
        private void ProcessHospitalPermission()
        {

            int hospCount = 0;
            int regCount = 0;
            StringBuilder objQuery = new StringBuilder("select a.RecordID, b.CDKey, b.GrouperYear, RegionID = isnull(a.RegionID, 0) from dbo.HOSP_LookUp a inner join dbo.HOSP_HDIU b on a.RecordID = b.RecordID ");
            StringBuilder sbHospIDs = new StringBuilder();
            // Starts with "0" so the region filter also matches rows whose null RegionID isnull
            // turns into 0; user regions 3 and 7 give "0,3,7".
            StringBuilder sbRegionIDs = new StringBuilder("0");

            if (CoreController.CoreControlDetail.User.RegionCount > 0)
            {
                foreach (IUserProfileLink objUPLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sbRegionIDs.Append(",");
                    sbRegionIDs.Append($"{objUPLink.LinkID.ToString()}");
                    regCount = regCount + 1;
                }
            }

            if (CoreController.CoreControlDetail.User.HospitalCount > 0)
            {
                foreach (IUserProfileLink objUPlLink in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    // The hospital list starts empty, so a comma is added only before the second
                    // and later IDs.
                    if (hospCount > 0)
                    {
                        sbHospIDs.Append(",");
                    }
                    sbHospIDs.Append($"{objUPlLink.LinkID.ToString()}");
                    hospCount = hospCount + 1;
                }
            }
            // When the user has no hospital or region links, no where clause is added and every
            // hospital row is loaded.
            if (hospCount > 0 || regCount > 0)
            {
                objQuery.Append("where ");
                // Hospital links take precedence: if the user has both, region IDs are ignored.
                if (hospCount > 0)
                {
                    objQuery.Append($"a.RecordID in ({sbHospIDs.ToString()}) ");
                }
                else if (regCount > 0)
                {
                    objQuery.Append($"isnull(a.RegionID, 0) in ({sbRegionIDs.ToString()}) ");
                }
            }
            using (DataSet objData = cHDIU_GetDateSet.Execute(objQuery.ToString()))
            {
                // Columns are read by ordinal in the select order: 0 RecordID, 1 CDKey, 2
                // GrouperYear, 3 RegionID.
                if (objData != null && objData.Tables[0].Rows.Count > 0)
                {
                    for (int count = 0; count < objData.Tables[0].Rows.Count; count++)
                    {
                        cHDIUHospitalPermission permission = new cHDIUHospitalPermission();
                        permission.HospitalID = cCommonMethods.ParseLong(objData.Tables[0].Rows[count][0].ToString());
                        permission.CDKey = objData.Tables[0].Rows[count][1].ToString();
                        permission.GrouperYear = cCommonMethods.ParseInteger(objData.Tables[0].Rows[count][2].ToString());
                        permission.RegionID = cCommonMethods.ParseInteger(objData.Tables[0].Rows[count][3].ToString());
                        // Decryption sets the format flags before the permission is cached, so
                        // GetAllHospitalLink sees only validated flags.
                        DecryptKeyHospital(permission);

                        // Dictionary.Add throws on a duplicate key, so two rows with the same
                        // hospital and grouper year stop the load partway.
                        this.HDIUPermissions.Add(permission.HospitalID * 10000 + permission.GrouperYear, permission);
                    }
                }
            }
        }
        #endregion
    }
}
