using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Represents a User Profile. Loaded and filled by the cUserFactory. 
    ///   
    //     USER_Profile  

	// 	RecordID              	int           	no               
    // 	RegionID              	int           	no               
    // 	HospitalID            	int           	no               
    // 	RoleID                	int           	no               
    // 	IsAdmin               	int           	no               
    // 	ChartPrefix           	varchar(15)   	yes              
    // 	SensitvityLevel       	int           	no               
    // 	LastName              	varchar(20)   	no   no          
    // 	MiddleName            	varchar(20)   	no   no          
    // 	FirstName             	varchar(20)   	no   no          
    // 	CoderNumber           	varchar(15)   	yes              
    // 	UserDescription       	varchar(60)   	no               
    // 	ValidFrom             	datetime      	yes              
    // 	ValidTo               	datetime      	no               
	// 	CreatedUser           	varchar(20)   	no               
	// 	CreatedDate           	datetime      	no               
	// 	CreatedHost           	varchar(20)   	no               
	// 	ModifiedUser          	varchar(20)   	yes              
	// 	ModifiedDate          	datetime      	yes              
	// 	ModifiedHost          	varchar(20)   	yes              
    // 	UUID                  	char(36)  
    /// </summary>

    internal class cUserProfile : IUserProfile
    {
        /// <summary>
        /// Builds the profile from the first row of the profile query; any further rows are
        /// ignored.
        /// </summary>
        internal cUserProfile(DataTable table) 
        {
            // The constructor takes over the table and disposes it on exit, so callers must not
            // use it afterwards.
            using (table)
            {
                // A null or empty table means no profile row for this user and always throws
                // CannnotFindUser.
                if (table == null || table.Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record to load user profile");
                RoleID = cCommonMethods.ParseLong (table.Rows[0]["RoleID"].ToString());
                // A zero or unparsable RoleID falls back to the user's own RecordID, so RoleID is
                // never zero unless RecordID is too.
                if (RoleID == 0) RoleID = cCommonMethods.ParseLong(table.Rows[0]["RecordID"].ToString());
                // A value that does not parse as eIsAdmin becomes No.
                IsAdmin = cCommonMethods.ParseEnum<eIsAdmin>(table.Rows[0]["IsAdmin"].ToString(), eIsAdmin.NO);
		        ChartPrefix = table.Rows[0]["ChartPrefix"].ToString();
		        // A value that does not parse becomes Normal.
		        SensitvityLevel = cCommonMethods.ParseEnum<eSensitvityLevel>(table.Rows[0]["SensitvityLevel"].ToString(), eSensitvityLevel.NONE);
                LastName = table.Rows[0]["LastName"].ToString();
                MiddleName = table.Rows[0]["MiddleName"].ToString();
                FirstName = table.Rows[0]["FirstName"].ToString();
                CoderNumber = table.Rows[0]["CoderNumber"].ToString();
                UserDescription = table.Rows[0]["UserDescription"].ToString();
                // UserCode is not in the column list above, but the lookup query selects it and
                // this line needs it.
                UserCode = table.Rows[0]["UserCode"].ToString();
            }
        }

        public long RoleID { get; private set; }
        public eIsAdmin IsAdmin { get; private set; }
		public string ChartPrefix { get; private set; }
		public eSensitvityLevel SensitvityLevel { get; private set; }
        public string LastName { get; private set; }
        public string MiddleName { get; private set; }
        public string FirstName { get; private set; }
        public string CoderNumber { get; private set; }
        public string UserCode { get; private set; }
        public string UserDescription { get; private set; }

    }
}
