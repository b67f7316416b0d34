using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Xunit;

namespace Utility.Tests
{
    /// <summary>The where clause of a record search (cWhereBuilder), as cRecordSearcher builds it for a DAD search on VH_Record.</summary>
    public class RecordSearchWhereTests
    {
        internal static ICoreControlDetail Control(long userID)
        {
            IUserProfileLinks noLinks = Fake<IUserProfileLinks>.With(new Dictionary<string, object>());
            IUserProfile profile = Fake<IUserProfile>.With(new Dictionary<string, object> { { "ChartPrefix", "" } });
            IUser user = Fake<IUser>.With(new Dictionary<string, object>
            {
                { "UserID", userID }, { "UserProfile", profile }, { "UserRegionProfileLinks", noLinks }, { "UserHospitalProfileLinks", noLinks },
            });
            return Fake<ICoreControlDetail>.With(new Dictionary<string, object> { { "User", user } });
        }

        private static IField Field(string key, string table, string column, eMainDataType type)
        {
            IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object>
            {
                { "FieldKey", key }, { "TableName", table }, { "ColumnName", column }, { "MainDataType", type }, { "FieldDataType", eFieldDataType.None },
            });
            return Fake<IField>.With(new Dictionary<string, object> { { "FieldDetail", detail } });
        }

        private static cRecordSearchElements Elements(ICoreControlDetail control, string viewSensitive = "False") =>
            new cRecordSearchElements(control, eModuleType.DAD, eModuleID.CurrentDAD, false, "999", viewSensitive, "False",
                "RecordID", "PatientID", "EncounterID", "VH_Record.AppType", "ModuleID", "VH_Record", "VH_Visit", null);

        private const string Fixed =
            "VH_Record.AppType = @moduleType and  (VH_Record.IsDelete = 0 or VH_Record.IsDelete is null) and " +
            " (VH_Record.IsProfile = 0 or VH_Record.IsProfile is null) and  (sl.UserCode is null or len(sl.UserCode) < len(@sl) or (len(sl.UserCode) = len(@sl) and sl.UserCode <= @sl)) ";

        [Fact]
        public void TwoCriteriaBecomeParameterisedConditions()
        {
            ICoreControlDetail control = Control(101);
            cRecordSearchElements elements = Elements(control);
            elements.SearchFields.Include(cSearchField.CreateLikeMatchSearch(control.User.UserProfile, eShowInResults.YesWhere,
                Field("FK10002", "VH_Visit", "LastName", eMainDataType.String), "SMI"));
            elements.SearchFields.Include(cSearchField.CreateExactMatchSearch(control.User.UserProfile, eShowInResults.YesWhere,
                Field("FK10014", "VH_Visit", "InstitutionNumber", eMainDataType.Number), "1234"));
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

            string where = new cWhereBuilder(control, elements).Query(command);

            Assert.Equal(" where VH_Visit.LastName  like @VH_Visit_LastName and VH_Visit.InstitutionNumber =@VH_Visit_InstitutionNumber and " + Fixed, where);
            Dictionary<string, object> parameters = command.Parameters.ToDictionary(p => p.Name, p => p.Value);
            Assert.Equal("SMI%", parameters["@VH_Visit_LastName"]);
            Assert.Equal("1234", parameters["@VH_Visit_InstitutionNumber"]);
            Assert.Equal(10000, parameters["@moduleType"]);
            Assert.Equal("0", parameters["@sl"]);
        }

        [Fact]
        public void NoCriteriaKeepOnlyTheFixedConditions()
        {
            ICoreControlDetail control = Control(101);
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

            string where = new cWhereBuilder(control, Elements(control)).Query(command);

            Assert.Equal(" where " + Fixed, where);
            Assert.Equal(new[] { "@moduleType", "@sl" }, command.Parameters.Select(p => p.Name).ToArray());
        }

        [Fact]
        public void AYearAloneTypedForADateMatchesNoRow_AndTheSearchIsStillBuilt()
        {
            ICoreControlDetail control = Control(101);
            cRecordSearchElements elements = Elements(control);
            elements.SearchFields.Include(cSearchField.CreateExactMatchSearch(control.User.UserProfile, eShowInResults.YesWhere,
                Field("FK10005", "VH_Visit", "AdmitDate", eMainDataType.Date), "2024"));
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

            string where = new cWhereBuilder(control, elements).Query(command);

            Assert.Equal(" where VH_Visit.AdmitDate  = '' and " + Fixed, where);
        }

        [Fact]
        public void SensitivityLevelsRankAsNumbers_AndALevelThatIsNoNumberFailsNoSearch()
        {
            // Two levels as a site may add them to its list (Look Up > Sensitivity Level): 10, above a user given 9, and S1.
            Database.Open();
            Database.Execute("delete from LU_LookUps where RecordID in (990901, 990902)");
            Database.Execute("insert into LU_LookUps (RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpID) " +
                "values (990901, 0, 0, 0, '10', '10', 'Ten', 'Ten', 1021), (990902, 0, 0, 0, 'S1', 'S1', 'Standard', 'Standard', 1021)");
            try
            {
                IUserProfile profile = Fake<IUserProfile>.With(new Dictionary<string, object> { { "SensitvityLevel", (eSensitvityLevel)9 } });
                IUser user = Fake<IUser>.With(new Dictionary<string, object> { { "UserID", 101L }, { "UserProfile", profile } });
                ICoreControlDetail control = Fake<ICoreControlDetail>.With(new Dictionary<string, object> { { "User", user } });
                cRecordSearchElements elements = Elements(control, "True");
                ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

                command.CommandText = "select sl.UserCode from LU_LookUps sl where sl.RecordID in (990901, 990902) and " + cSensitiveLevel.BuildWhere(command, control, elements) + " 1 = 1";

                Assert.Equal("", string.Join(",", cDataAccess.GetInstance().RetrieveStatement(command).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            }
            finally
            {
                Database.Execute("delete from LU_LookUps where RecordID in (990901, 990902)");
            }
        }
    }
}
