/*
 * Reads year-specific grouping reference tables from SQL Server and writes one abstract's computed
 * grouping results back to its result tables. Every lookup builds its SELECT text and passes most
 * values as SqlParameters to RePopulateDataset, which fills a new DataSet through the shared
 * daLookups adapter; the lookup then returns that table's DefaultView, which is empty when nothing
 * matches. The Update methods take their keys and values from the GlobalDataHolding given to the
 * constructor, so that object must be filled before they run. Most of them load the existing row
 * through their own adapter and command builder, edit it or add a new one, then call Update. A few
 * methods run UPDATE, DELETE or INSERT statements directly instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using Microsoft.Data.SqlClient;
using System.Runtime.InteropServices;

namespace LORLANIX.GrouperEngine.DataAccess {

    /// <summary>
    /// Holds one connection source and one results holder for its whole life and keeps no lookup
    /// results between calls. Only the per-table update adapters, builders and DataSets persist,
    /// and they are reused each time the matching Update method runs. The five-argument
    /// RePopulateDataset is protected and virtual, so a derived class can change how every lookup
    /// is filled without touching the lookup methods themselves.
    /// </summary>
    internal class MainDataAccess {

        /// <summary>
        /// Source of the SqlConnection for every command in this class. Fill opens a closed
        /// connection and closes it again on its own. The methods that call ExecuteNonQuery
        /// directly need MainConnection to return a connection that is already open.
        /// </summary>
        private DataConnection dcMain;
        /// <summary>
        /// Shared per-abstract state. The Update methods read their keys (UID, GrouperYear,
        /// OptimizeOccurrence) and the values to save from it, and several CACS lookups read its
        /// intervention arrays and DischargeDisp. CorrectAgeUnits writes AgeUnits back into it, so
        /// any other code holding the same object sees that change.
        /// </summary>
        private Interface.GlobalDataHolding mainDataHolding;

        /// <summary>
        /// Windows call used only by MemoryCleanup. SetLastError = true lets
        /// Marshal.GetLastWin32Error report the reason when the call returns false.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize",
            SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool SetProcessWorkingSetSize(IntPtr pProcess,
                                                            int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);

        #region datasets for grouper

        private DataSet dsLookups = new DataSet();
        /// <summary>
        /// One adapter shared by every lookup method. Each call assigns a new SelectCommand before
        /// filling, so the previous lookup's command never applies to the next one. The results go
        /// into a DataSet created by that lookup, not into a field.
        /// </summary>
        private SqlDataAdapter daLookups = new SqlDataAdapter();

        /// <summary>
        /// Adapter used only by UpdateGrouperAudit; its DataSet below persists between calls, and
        /// the AuditTrail table inside is cleared and refilled each time.
        /// </summary>
        private SqlDataAdapter daAuditTrail = new SqlDataAdapter();
        private SqlCommandBuilder cbAuditTrail = new SqlCommandBuilder();
        private DataSet dsAuditTrail = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateCMGData. Its DataSet field outlives each call, so the
        /// UpdateCMGData table keeps its columns and is cleared rather than rebuilt on the next
        /// save.
        /// </summary>
        private SqlDataAdapter daCMGMain = new SqlDataAdapter();
        private SqlCommandBuilder cbCMGMain = new SqlCommandBuilder();
        private DataSet dsCMGMain = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateCMG_FIData; its DataSet holds the loaded AB_CMG_FI row in the
        /// UpdateCMG_FIData table between the fill and the Update.
        /// </summary>
        private SqlDataAdapter daCMG_FIMain = new SqlDataAdapter();
        private SqlCommandBuilder cbCMG_FIMain = new SqlCommandBuilder();
        private DataSet dsCMG_FIMain = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateHIG for the AB_HIG row; the table inside its DataSet is named
        /// UpdateHIGData.
        /// </summary>
        private SqlDataAdapter daHIGMain = new SqlDataAdapter();
        private SqlCommandBuilder cbHIGMain = new SqlCommandBuilder();
        private DataSet dsHIGMain = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateDPGData for the AB_DPG row of occurrence 1.
        /// </summary>
        private SqlDataAdapter daDPGMain = new SqlDataAdapter();
        private SqlCommandBuilder cbDPGMain = new SqlCommandBuilder();
        private DataSet dsDPGMain = new DataSet();

        /// <summary>
        /// Adapter used only by UpdatePAC10CACSData for the AB_CACSON row, which that method looks
        /// up by abstract ID alone.
        /// </summary>
        private SqlDataAdapter daCACSON = new SqlDataAdapter();
        private SqlCommandBuilder cbCACSON = new SqlCommandBuilder();
        private DataSet dsCACSON = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateCACSData for the AB_CACS row of occurrence 1.
        /// </summary>
        private SqlDataAdapter daCACSMain = new SqlDataAdapter();
        private SqlCommandBuilder cbCACSMain = new SqlCommandBuilder();
        private DataSet dsCACSMain = new DataSet();

        /// <summary>
        /// Adapter used only by UpdateCACSData_MIT for the AB_CACS_Investigative row of occurrence
        /// 1.
        /// </summary>
        private SqlDataAdapter daCACSMain_MIT = new SqlDataAdapter();
        private SqlCommandBuilder cbCACSMain_MIT = new SqlCommandBuilder();
        private DataSet dsCACSMain_MIT = new DataSet();

        #endregion

        /// <summary>
        /// Only stores the two references; nothing is opened or validated here. A null connection
        /// holder surfaces as an exception at the first query. A null results holder surfaces at
        /// the first Update or CACS lookup that reads it.
        /// </summary>
        public MainDataAccess(DataConnection MainDataConnection, Interface.GlobalDataHolding MyMainDataHolding) {

            dcMain = MainDataConnection;
            mainDataHolding = MyMainDataHolding;
        }

        // Repopulate tables with User-Defined connections are redifined in the derived classes.

        #region "Repopulate dataset(1)"

        protected virtual void RePopulateDataset(string SQLSelect,
            SqlDataAdapter da, DataSet ds,
            string DataTableName, params SqlParameter[] parameters) {

            // Only matters when a caller reuses a DataSet. The lookup methods pass a new one, so
            // the table is absent and Fill creates it. Clear drops rows outright instead of
            // marking them Deleted.
            if (ds.Tables[DataTableName] != null) ds.Tables[DataTableName].Clear();

            // A fresh SqlCommand per call, so parameters from a previous lookup are never left on
            // the command that runs now.
            SqlCommand cmdSelect = new SqlCommand(SQLSelect, dcMain.MainConnection());
            // Thirty seconds per query. A slower lookup throws a SqlException out of Fill to the
            // caller, and nothing here retries.
            cmdSelect.CommandTimeout = 30;
            // A null value is sent as empty text, as C# string concatenation treats null.
            foreach (SqlParameter parameter in parameters) cmdSelect.Parameters.Add(parameter).Value = parameter.Value ?? "";
            // Replacing SelectCommand on the shared adapter is what points it at this query; the
            // adapter keeps this command until the next call replaces it.
            da.SelectCommand = cmdSelect;
            // Fill opens the connection if it is closed and closes it afterwards, creates the
            // table named DataTableName when it is missing, and appends the result rows. With no
            // matching rows the table still gets its columns, so Tables[0] exists in the caller
            // and the returned view is simply empty.
            da.Fill(ds, DataTableName);
        }

        /// <summary>
        /// Variant for the Update methods. Besides filling the table, it attaches a
        /// SqlCommandBuilder to the adapter so a later da.Update can insert a new row or update a
        /// loaded one. It is private and not virtual, so overriding the other overload changes only
        /// the lookup path.
        /// </summary>
        private void RePopulateDataset(string SQLSelect,
            SqlDataAdapter da,
            DataSet ds,
            string dataTableName,
            SqlCommandBuilder cb, params SqlParameter[] parameters) {

            // The DataSet here is a field kept across calls, so the previous record's row must go
            // before the fill. Because Clear removes rows without marking them Deleted, the next
            // Update sends no DELETE for them.
            if (ds.Tables[dataTableName] != null) ds.Tables[dataTableName].Clear();

            SqlCommand cmdSelect = new SqlCommand(SQLSelect, dcMain.MainConnection());
            cmdSelect.CommandTimeout = 30;
            // A null value is sent as empty text, as C# string concatenation treats null.
            foreach (SqlParameter parameter in parameters) cmdSelect.Parameters.Add(parameter).Value = parameter.Value ?? "";
            // The builder derives its INSERT and UPDATE text from this select, so the select has
            // to read a single table. Generating the UPDATE also needs that table to expose a
            // primary key or unique column; an INSERT does not.
            da.SelectCommand = cmdSelect;

            // Constructing the builder with the adapter registers it with that adapter. From then
            // on, da.Update uses the builder's generated commands for added and modified rows.
            cb = new SqlCommandBuilder(da);
            // Filled after the builder is attached. The loaded rows arrive Unchanged, so Update
            // sends only the rows the caller adds or edits afterwards.
            da.Fill(ds, dataTableName);
        }

        #endregion

        #region "Round up grouper values"

        /// <summary>
        /// Rounds value to pos decimal places, turning decimal.Round's round-half-to-even result
        /// into round-half-up for the cases it detects. Example: for ROUND(2.345m, 2),
        /// decimal.Round gives 2.34; the digit after the second place is 5, and 2.34 equals the
        /// truncated text 2.34, so 0.01 is added and 2.35 is returned. ROUND(2.355m, 2) already
        /// rounds up to 2.36 and is left alone.
        /// </summary>
        public decimal ROUND(decimal value, int pos) {
            // The check works on digits as they are written. The text keeps any trailing zeros the
            // decimal carries; for example 2.3450m prints as 2.3450.
            string strValue = value.ToString();
            string strPos, strNagDigit;
            // Position of the decimal point. It is -1 for a value written without one, such as 7m,
            // and then the correction is skipped and decimal.Round's result is returned.
            int lngPos = strValue.IndexOf(".");
            // decimal.Round with no mode argument rounds halves to the even neighbour, so 2.345
            // becomes 2.34 and 2.355 becomes 2.36. The lines below only ever move this result up
            // by one unit.
            decimal Result = decimal.Round(value, pos);
            try {
                if (lngPos > -1) {
                    // Proceeds only when the text has a digit right after the last kept place and
                    // that digit is 5. The length test stops Substring from reading past the end
                    // for values with pos or fewer decimals; for example 2.3 with pos 2 has length
                    // 3, which is not greater than 4.
                    if (strValue.Length > (lngPos + 1 + pos) && (strValue.Substring((lngPos + 1 + pos), 1) == "5")) {
                        strPos = Result.ToString();
                        // Equal text means decimal.Round kept the truncated digits, that is, it
                        // rounded down at the half. When it already rounded up, the two strings
                        // differ and nothing is added.
                        if (strPos == strValue.Substring(0, (lngPos + pos + 1))) {
                            // Builds one unit in the last kept place from the zero template. With
                            // pos 2 this gives "0.0" plus "1", that is 0.01; with pos 5 it gives
                            // 0.00001.
                            strNagDigit = "0.00000000000000000".Substring(0, pos + 1) + "1";
                            // Adding that unit lifts the half-even result to the half-up one, 2.34
                            // to 2.35 in the example above.
                            Result = Result + decimal.Parse(strNagDigit);
                        }
                    }
                }
            }
            catch {
                // Any exception inside the correction block lands here and leaves Result exactly
                // as decimal.Round produced it.
                lngPos = 0;
            }
            return Result;
        }

        #endregion

        #region "Grouper Searches"

        #region dataset - lookups
        public DataView SearchExample(string SearchCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT x from y ");

            // SearchCode is joined into the statement text, so no SqlParameter goes to
            // RePopulateDataset below.
            sqlSearch.Append(" where k = '" + SearchCode + "''");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchExample");
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Returns the exception-branch rows for one year, MCC, classification and diagnosis. All
        /// four are plain equalities, so a NULL column never matches, not even when an argument is
        /// null and is sent as an empty string.
        /// </summary>
        public DataView SearchExceptionBranchAssign(string GrouperYear, string MCCCode, string ClassCode,
            string DiagCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_EXCEPTION_BRANCH_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and MCC_CODE = @MCCCode" +
                             " and CLASSIFICATION_CODE = @ClassCode");
            sqlSearch.Append(" and DIAG_CODE = @DiagCode");

            DataSet dsSearch = new DataSet();
            // The DataTable name is only a label inside this method's own DataSet; Tables[0] below
            // reads that same table, because it is the only one.
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchExceptionBranchAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@MCCCode", MCCCode), new SqlParameter("@ClassCode", ClassCode),
                new SqlParameter("@DiagCode", DiagCode));
            // The returned DefaultView is tied to the new DataSet, which stays alive as long as
            // the caller holds the view; nothing in this class keeps a reference to it.
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// MCC rows for a year, classification and diagnosis. isnull on Gender_CODE lets rows with
        /// no gender match when Gender is empty or null (sent as ''). A row with a gender code
        /// matches only that exact code, so a caller who passes a specific code gets no gender-less
        /// rows.
        /// </summary>
        public DataView SearchMCCAssign(string GrouperYear, string ClassCode, string DiagCode, string Gender) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_MCC_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and isnull(Gender_CODE, '') = @Gender" +
                             " and CLASSIFICATION_CODE = @ClassCode");
            sqlSearch.Append(" and DIAG_CODE = @DiagCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchMCCAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@Gender", Gender), new SqlParameter("@ClassCode", ClassCode),
                new SqlParameter("@DiagCode", DiagCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Weight category for a year by range. A row matches when the weight lies between
        /// Weight_min and Weight_Max, inclusive at both ends, so a weight equal to a shared
        /// boundary matches both neighbouring rows.
        /// </summary>
        public DataView SearchCMGWeightAssign(string GrouperYear, string Weight) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_WEIGHT_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and @Weight between Weight_min and Weight_Max");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGWeightAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@Weight", Weight));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Newborn branch for a year, MCC, subpartition, weight category and exception branch. All
        /// five are plain equalities, so each argument must match its column exactly.
        /// </summary>
        public DataView SearchNewbornBranchAssign(string GrouperYear, string MCCCode, string MCCSubpartition, string CMGWeightCat, string ExceptionBranch) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_NEWBORN_BRANCH_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and MCC_CODE = @MCCCode" +
                             " and MCC_SUBPARTITION_CODE = @MCCSubpartition");
            sqlSearch.Append(" and CMG_WEIGHT_CATEGORY_CODE = @CMGWeightCat and EXCEPTION_BRANCH_CODE = @ExceptionBranch");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchNewbornBranchAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@MCCCode", MCCCode),
                new SqlParameter("@MCCSubpartition", MCCSubpartition), new SqlParameter("@CMGWeightCat", CMGWeightCat),
                new SqlParameter("@ExceptionBranch", ExceptionBranch));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Every MCC logic row for a year and MCC code; the caller receives all matching rows, not
        /// just one.
        /// </summary>
        public DataView SearchMCCLogic(string GrouperYear, string MCCCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_MCC_LOGIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and MCC_CODE = @MCCCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchMCCLogic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@MCCCode", MCCCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Looks up the CMG for a full path: year, MCC, subpartition, partition, branch and seven
        /// split codes. Every column is compared with '=', so an unused split must be passed as
        /// whatever value the table stores for it, and a NULL column never matches.
        /// </summary>
        public DataView SearchCMGLogic(string GrouperYear, string MCCCode, string MCCSubPartition, string MCCPartition, string BranchCode,
            string CMGSplit1, string CMGSplit2, string CMGSplit3, string CMGSplit4, string CMGSplit5, string CMGSplit6, string CMGSplit7) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_LOGIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and MCC_CODE = @MCCCode and MCC_SUBPARTITION_CODE = @MCCSubPartition" +
                             " and MCC_PARTITION_CODE = @MCCPartition");
            sqlSearch.Append(" and BRANCH_CODE = @BranchCode and CMG_SPLIT1_CODE = @CMGSplit1 and CMG_SPLIT2_CODE = @CMGSplit2");
            sqlSearch.Append(" and CMG_SPLIT3_CODE = @CMGSplit3 and CMG_SPLIT4_CODE = @CMGSplit4 and CMG_SPLIT5_CODE = @CMGSplit5");
            sqlSearch.Append(" and CMG_SPLIT6_CODE = @CMGSplit6 and CMG_SPLIT7_CODE = @CMGSplit7");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGLogic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@MCCCode", MCCCode),
                new SqlParameter("@MCCSubPartition", MCCSubPartition), new SqlParameter("@MCCPartition", MCCPartition),
                new SqlParameter("@BranchCode", BranchCode), new SqlParameter("@CMGSplit1", CMGSplit1), new SqlParameter("@CMGSplit2", CMGSplit2),
                new SqlParameter("@CMGSplit3", CMGSplit3), new SqlParameter("@CMGSplit4", CMGSplit4), new SqlParameter("@CMGSplit5", CMGSplit5),
                new SqlParameter("@CMGSplit6", CMGSplit6), new SqlParameter("@CMGSplit7", CMGSplit7));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Gestation split rows for a year, split code and gestational age. Gestation is sent as
        /// text and compared directly with GESTATIONAL_AGE.
        /// </summary>
        public DataView SearchCMGSplitGestation(string GrouperYear, string CMGSplit, string Gestation) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT_GESTATION ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CMG_SPLIT_CODE = @CMGSplit" +
                             " and GESTATIONAL_AGE = @Gestation");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitGestation",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGSplit", CMGSplit), new SqlParameter("@Gestation", Gestation));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Diagnosis split rows for a year, classification, split code and diagnosis.
        /// </summary>
        public DataView SearchCMGSplitDiag(string GrouperYear, string ClassCode, string CMGSplit, string DiagnosisCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT_DIAG ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CLASSIFICATION_CODE = @ClassCode" +
                             " and CMG_SPLIT_CODE = @CMGSplit");
            sqlSearch.Append(" and DIAG_CODE = @DiagnosisCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitDiag",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassCode", ClassCode), new SqlParameter("@CMGSplit", CMGSplit),
                new SqlParameter("@DiagnosisCode", DiagnosisCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Intervention split rows for a year, classification, split code and intervention; from
        /// methodology year 2012 the three attribute codes are added as filters. The attribute
        /// arguments default to empty strings, so a 2012-or-later call that omits them matches only
        /// rows whose attributes are empty strings.
        /// </summary>
        public DataView SearchCMGSplitInterv(string GrouperYear, string ClassCode, string CMGSplit, string InterventionCode,
            string status_att = "", string location_att = "", string extend_att = "") {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT_INTERV ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CLASSIFICATION_CODE = @ClassCode" +
                             " and CMG_SPLIT_CODE = @CMGSplit");
            sqlSearch.Append(" and INTERV_CODE = @InterventionCode");
            // int.Parse throws a FormatException for a non-numeric year before any query runs. For
            // 2012 and later, the status, location and extent attributes must also match.
            if (int.Parse(GrouperYear) >= 2012) {
                sqlSearch.Append(" and status_attribute_code = @status_att");
                sqlSearch.Append(" and location_attribute_code = @location_att");
                sqlSearch.Append(" and extent_attribute_code = @extend_att");
            }

            DataSet dsSearch = new DataSet();
            // All seven parameters are always sent. For years before 2012, the attribute ones are
            // simply not referenced by the text, which SQL Server accepts.
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitInterv",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassCode", ClassCode), new SqlParameter("@CMGSplit", CMGSplit),
                new SqlParameter("@InterventionCode", InterventionCode), new SqlParameter("@status_att", status_att),
                new SqlParameter("@location_att", location_att), new SqlParameter("@extend_att", extend_att));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Anaesthetic split rows for a year, split code and technique; the results go into a table
        /// named SearchCMGSplitAnaeTech.
        /// </summary>
        public DataView SearchCMGSplitAnaestheticTech(string GrouperYear, string CMGSplit, string AnaestheticTech) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT_ANAESTHETIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CMG_SPLIT_CODE = @CMGSplit");
            sqlSearch.Append(" and ANAESTHETIC_TECHNIQUE_CODE = @AnaestheticTech");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitAnaeTech",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGSplit", CMGSplit),
                new SqlParameter("@AnaestheticTech", AnaestheticTech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Entry split rows matched on year, split code and entry code.
        /// </summary>
        public DataView SearchCMGSplitEntry(string GrouperYear, string ClassCode, string CMGSplit, string EntryCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT_ENTRY ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CMG_SPLIT_CODE = @CMGSplit");
            sqlSearch.Append(" and ENTRY_CODE = @EntryCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitEntry",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGSplit", CMGSplit), new SqlParameter("@EntryCode", EntryCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Partition rows for an intervention and its attributes. Each attribute column goes
        /// through isnull, so a NULL attribute in the table matches an empty or null argument. An
        /// argument with a value matches only rows holding that same value.
        /// </summary>
        public DataView SearchMCCIntervPart(string GrouperYear, string ClassCode, string InterventionCode, string IntervExt, string IntervStatus, string IntervLoc) {
            DataView myView = new DataView();

            //Create a Sql builder
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_MCC_INTERV_PARTITION ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CLASSIFICATION_CODE = @ClassCode" +
                             " and isnull(EXTENT_ATTRIBUTE_CODE, '') = @IntervExt");
            sqlSearch.Append(" and INTERV_CODE = @InterventionCode and isnull(STATUS_ATTRIBUTE_CODE, '') = @IntervStatus" +
                             " and isnull(LOCATION_ATTRIBUTE_CODE, '') = @IntervLoc");

            //Create a dataset
            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchMCCIntervPart",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassCode", ClassCode), new SqlParameter("@IntervExt", IntervExt),
                new SqlParameter("@InterventionCode", InterventionCode), new SqlParameter("@IntervStatus", IntervStatus),
                new SqlParameter("@IntervLoc", IntervLoc));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Same intervention and attribute matching as SearchMCCIntervPart, but against
        /// tGrouper_CMG_MCC_INTERV and narrowed to one MCC code and MCC subpartition.
        /// </summary>
        public DataView SearchMCCInterv(string GrouperYear, string mccCode, string mccSubPart, string ClassCode, string InterventionCode, string IntervExt, string IntervStatus, string IntervLoc) {
            DataView myView = new DataView();

            //Create a Sql builder
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_MCC_INTERV ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CLASSIFICATION_CODE = @ClassCode" +
                             " and isnull(EXTENT_ATTRIBUTE_CODE, '') = @IntervExt");
            sqlSearch.Append(" and INTERV_CODE = @InterventionCode" +
                             " and isnull(STATUS_ATTRIBUTE_CODE, '') = @IntervStatus" +
                             " and isnull(LOCATION_ATTRIBUTE_CODE, '') = @IntervLoc");
            sqlSearch.Append(" and MCC_CODE = @mccCode and MCC_SUBPARTITION_CODE = @mccSubPart");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchMCCInterv",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassCode", ClassCode), new SqlParameter("@IntervExt", IntervExt),
                new SqlParameter("@InterventionCode", InterventionCode), new SqlParameter("@IntervStatus", IntervStatus),
                new SqlParameter("@IntervLoc", IntervLoc), new SqlParameter("@mccCode", mccCode), new SqlParameter("@mccSubPart", mccSubPart));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Split definition rows for a year and split code.
        /// </summary>
        public DataView SearchCMGSplitType(string GrouperYear, string CMGSplit) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_SPLIT ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CMG_SPLIT_CODE = @CMGSplit");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMGSplitType",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGSplit", CMGSplit));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Branch logic rows for a year, branch, MCC, partition and subpartition; all five must
        /// match exactly.
        /// </summary>
        public DataView SearchBranchLogic(string GrouperYear, string mccCode, string mccPart, string mccSubPart, string BranchCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_BRANCH_LOGIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and BRANCH_CODE = @BranchCode ");
            sqlSearch.Append(" and MCC_CODE = @mccCode and MCC_PARTITION_CODE = @mccPart and MCC_SUBPARTITION_CODE = @mccSubPart");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchBranchLogic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@BranchCode", BranchCode), new SqlParameter("@mccCode", mccCode),
                new SqlParameter("@mccPart", mccPart), new SqlParameter("@mccSubPart", mccSubPart));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }


        /// <summary>
        /// OOH intervention assignments, filtered on year, CMG code and intervention code only.
        /// </summary>
        public DataView SearchInterventionOOH(string GrouperYear, string CMGCode, int ClassID, string InterventinCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_INTERV_OOH_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and CMG_CODE = @CMGCode" +
                             " and INTERV_CODE = @InterventinCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "InterventionOOH",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGCode", CMGCode),
                new SqlParameter("@InterventinCode", InterventinCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Flagged-intervention assignments for a classification and intervention, with all three
        /// attributes matched through isnull. An empty argument therefore pairs with a NULL or
        /// empty attribute.
        /// </summary>
        public DataView SearchFlaggedIntervAssign(string GrouperYear, string ClassificationCode, string IntervCode, string IntervStatus,
            string IntervLoc, string IntervExt) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_FLAGGED_INTERV_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and CLASSIFICATION_CODE = @ClassificationCode ");
            sqlSearch.Append(" and INTERV_CODE = @IntervCode ");

            sqlSearch.Append(" and isnull(STATUS_ATTRIBUTE_CODE, '') = @IntervStatus ");
            sqlSearch.Append(" and isnull(LOCATION_ATTRIBUTE_CODE, '') = @IntervLoc ");
            sqlSearch.Append(" and isnull(EXTENT_ATTRIBUTE_CODE, '') = @IntervExt ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchFlaggedIntervAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@IntervCode", IntervCode), new SqlParameter("@IntervStatus", IntervStatus),
                new SqlParameter("@IntervLoc", IntervLoc), new SqlParameter("@IntervExt", IntervExt));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Same table as SearchFlaggedIntervAssign but without attribute filters, so every
        /// attribute combination recorded for the intervention comes back.
        /// </summary>
        public DataView SearchFlaggedIntervAssignCCICodeFlag(string GrouperYear, string ClassificationCode, string IntervCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_FLAGGED_INTERV_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and CLASSIFICATION_CODE = @ClassificationCode ");
            sqlSearch.Append(" and INTERV_CODE = @IntervCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchFlaggedIntervAssign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Exclusion rows for a year, CMG code and flagged-intervention category.
        /// </summary>
        public DataView SearchFlaggedIntervExclusion(string GrouperYear, string CMGCode, string FlaggedIntervCategoryCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("select * from tGrouper_CMG_FLAGGED_INTERV_EXCLUSION ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and CMG_CODE = @CMGCode ");
            sqlSearch.Append(" and FLAGGED_INTERV_CATEGORY_CODE = @FlaggedIntervCategoryCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchFlaggedIntervExclusion",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMGCode", CMGCode),
                new SqlParameter("@FlaggedIntervCategoryCode", FlaggedIntervCategoryCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Status assignment for a combination of three flagged-intervention group counts. The
        /// three ints are written into the text as quoted literals, so 1, 0 and 2 become '1', '0'
        /// and '2'; only the year travels as a parameter.
        /// </summary>
        public DataView SearchFlaggedInterventionStatus(string GrouperYear, int group1, int group2, int group3) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("select * from tGrouper_CMG_FLAGGED_INTERV_STATUS_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and flagged_interv_group_1 = '" + group1.ToString() + "' ");
            sqlSearch.Append(" and flagged_interv_group_2 = '" + group2.ToString() + "' ");
            sqlSearch.Append(" and flagged_interv_group_3 = '" + group3.ToString() + "' ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchFlaggedInterventionStatus",
                new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #region CMG - New Method(s) added Aug 2009

        /// <summary>
        /// Returns only CMG_AGE_CATEGORY_CODE for a year, MCC, age code and age amount. Age_Units
        /// is written into the text as a quoted literal, so 45 becomes '45'.
        /// </summary>
        public DataView CMG_Age_Category_Assign(string Methodology_Year, string MCC_Code, string Age_Code, int Age_Units) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select CMG_AGE_CATEGORY_CODE from dbo.[tGrouper_CMG_CMG_AGE_CATEGORY_ASSIGN] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code");
            sqlSearch.Append(" and AGE_CODE = @Age_Code");
            sqlSearch.Append(" and AGE_UNITS = '" + Age_Units.ToString() + "'");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_AGE_CATEGORY_ASSIGN",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Code", MCC_Code),
                new SqlParameter("@Age_Code", Age_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

        #region CMG - for Test Display

        /// <summary>
        /// test_Fields becomes the select list exactly as given, for example "MCC, CMG", so it must
        /// name columns of CMGTest2008_test; only the UID is a parameter.
        /// </summary>
        public DataView Test_Data(string test_UID, string test_Fields) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" Select " + test_Fields + " from dbo.CMGTest2008_test where UID = @test_UID");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMGTest2008", new SqlParameter("@test_UID", test_UID));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

        #endregion

        #endregion


        #region Fetch Data From OPTIMIZE V3.0

        #region CMG - Method(s) added for HBAM/HBSM - Jun 2012
        /// <summary>
        /// Reads tGrouper_CMG_MCC_INTERV_PARTITION for a classification and intervention without
        /// attribute filters, so any attribute combination qualifies. The result table is named
        /// SearchFlaggedIntervEvent.
        /// </summary>
        public DataView SearchFlaggedIntervEventCCICodeFlag(string GrouperYear, string ClassificationCode, string IntervCode)
        {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_MCC_INTERV_PARTITION ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and CLASSIFICATION_CODE = @ClassificationCode ");
            sqlSearch.Append(" and INTERV_CODE = @IntervCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchFlaggedIntervEvent",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

        #region DPG - Method to fetch data from the new DPG Tables

        /// <summary>
        /// Returns PRIMARY_DPG_CODE and ANESTHETIC_FLAG for a principal intervention. Here the
        /// attributes are compared with plain '=', unlike the isnull matching in the CMG lookups,
        /// so an empty argument does not match a NULL column.
        /// </summary>
        public DataView SearchDpgAssignTable(string GrouperYear, string ClassificationCode, string PrincipalIntervCode,
            string PrincipalIntervStatus, string PrincipalIntervLocation, string PrincipalIntervExtent) {
            
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT PRIMARY_DPG_CODE, ANESTHETIC_FLAG  from tGrouper_CMG_DPG_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and CLASSIFICATION_CODE = @ClassificationCode ");
            sqlSearch.Append(" and INTERV_CODE = @PrincipalIntervCode ");
            sqlSearch.Append(" and STATUS_ATTRIBUTE_CODE = @PrincipalIntervStatus ");
            sqlSearch.Append(" and LOCATION_ATTRIBUTE_CODE = @PrincipalIntervLocation ");
            sqlSearch.Append(" and EXTENT_ATTRIBUTE_CODE = @PrincipalIntervExtent");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchDpgAssignTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@PrincipalIntervCode", PrincipalIntervCode), new SqlParameter("@PrincipalIntervStatus", PrincipalIntervStatus),
                new SqlParameter("@PrincipalIntervLocation", PrincipalIntervLocation),
                new SqlParameter("@PrincipalIntervExtent", PrincipalIntervExtent));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Maps a primary DPG and an anaesthetic technique code to the final DPG_CODE for a year.
        /// </summary>
        public DataView SearchDpgSplitTable(string GrouperYear, string PrimaryDpgCode, string PrimaryAnestheticFlag) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT DPG_CODE from tGrouper_CMG_DPG_SPLIT_ANESTHETIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and PRIMARY_DPG_CODE = @PrimaryDpgCode ");
            sqlSearch.Append(" and ANESTHETIC_TECHNIQUE_CODE = @PrimaryAnestheticFlag ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchDpgSplitTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@PrimaryDpgCode", PrimaryDpgCode),
                new SqlParameter("@PrimaryAnestheticFlag", PrimaryAnestheticFlag));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Returns the RIW, return code, and long and short descriptions of one DPG code for a
        /// year.
        /// </summary>
        public DataView SearchDpgTable(string GrouperYear, string PrimaryDpgCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT DPG_RIW, DPG_RETURN_CODE,DPG_LONG_E_DESC,DPG_SHORT_E_DESC from tGrouper_CMG_DPG ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and DPG_CODE = @PrimaryDpgCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchDpgTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@PrimaryDpgCode", PrimaryDpgCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rank of one anaesthetic technique. The filter is the technique code alone, with no year.
        /// </summary>
        public DataView SearchAnestheticTechTable(string AnsTechCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT anesthetic_technique_rank from tGrouper_CMG_ANESTHETIC_TECHNIQUE");
            sqlSearch.Append(" where anesthetic_technique_code = @AnsTechCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchAnestheticTechTable", new SqlParameter("@AnsTechCode", AnsTechCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// A row comes back only when the exact combination of year, classification, intervention
        /// and low technique is listed in tGrouper_CMG_DPG_ANESTHETIC_EXCLUSION; an empty view
        /// means no such entry.
        /// </summary>
        public DataView SearchAnestheticExclusionTable(string GrouperYear, string ClassificationCode, string IntervCode, string Low_Anesthetic_Technique_Code) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT anesthetic_technique_code from tGrouper_CMG_DPG_ANESTHETIC_EXCLUSION ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and classification_code = @ClassificationCode ");
            sqlSearch.Append(" and interv_code = @IntervCode ");
            sqlSearch.Append(" and anesthetic_technique_code = @Low_Anesthetic_Technique_Code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchAnestheticExclusionTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@IntervCode", IntervCode), new SqlParameter("@Low_Anesthetic_Technique_Code", Low_Anesthetic_Technique_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rank of a primary DPG code for a year.
        /// </summary>
        public DataView SearchPrimaryDPGTable(string GrouperYear, string PrimaryCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT primary_dpg_rank from tGrouper_CMG_PRIMARY_DPG ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and primary_dpg_code = @PrimaryCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchPrimaryDPGTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@PrimaryCode", PrimaryCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Same table and filter shape as SearchDpgSplitTable, keyed here by the low DPG and its
        /// anaesthetic code. The result table is named SearchDpgSplit09Table.
        /// </summary>
        public DataView SearchDpgSplit09Table(string GrouperYear, string LOW_DPG, string LOW_ANST_CODE) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT DPG_CODE from tGrouper_CMG_DPG_SPLIT_ANESTHETIC ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and PRIMARY_DPG_CODE = @LOW_DPG ");
            sqlSearch.Append(" and ANESTHETIC_TECHNIQUE_CODE = @LOW_ANST_CODE ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchDpgSplit09Table",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@LOW_DPG", LOW_DPG),
                new SqlParameter("@LOW_ANST_CODE", LOW_ANST_CODE));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        #endregion

        #region "HL related module"

        /// <summary>
        /// HL CMG assignment rows for a year and CMG code; the brackets around cmg_code only quote
        /// the column name.
        /// </summary>
        public DataView SearchHLCMGAggregates(string GrouperYear, string CMG) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_HL_CMG_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear ");
            sqlSearch.Append(" and [cmg_code] = @CMG ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchHL_CMG_ASSIGNTable",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMG", CMG));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Provider-service rows looked up by service code alone, with no year filter.
        /// </summary>
        public DataView SearchCMGPROVIDERSERV(string providerService) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from tGrouper_CMG_CMG_PROVIDER_SERV ");
            sqlSearch.Append(" where [cmg_provider_serv_code] = @providerService ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchCMG_PROVIDER_SERVTable",
                new SqlParameter("@providerService", providerService));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

        #endregion

        #region Processes the data

        #region "Tester"
        /// <summary>
        /// Table_Name and Field_Name are written into the text as dbo.Table_Name and a column name,
        /// so they must be real identifiers. Only the value and the year travel as parameters, and
        /// the target table must have a Methodology_Year column.
        /// </summary>
        public DataView Validate_Data(string Methodology_Year, string Field_Value, string Field_Name, string Table_Name) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" Select * from dbo." + Table_Name + " where " + Field_Name + " = @Field_Value and Methodology_Year = @Methodology_Year");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMGTest41",
                new SqlParameter("@Field_Value", Field_Value), new SqlParameter("@Methodology_Year", Methodology_Year));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

        #region CMG - New Method(s) added For V2010

        /// <summary>
        /// Full tGrouper_CMG row for a year and CMG code.
        /// </summary>
        public DataView CMG_Get_ComorbidityAssignCode(string Methodology_Year, string CMG_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_CMG] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// count(*) always returns one row, even when nothing matches, so the view has exactly one
        /// row whose COUNT column holds 0 or more.
        /// </summary>
        public DataView Comorbidity_Factor_Assign_Count(string Methodology_Year, string MCC_Code, string Diag_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select count(*) as [COUNT] from dbo.[tGrouper_CMG_COMORBIDITY_FACTOR_ASSIGN] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code ");
            sqlSearch.Append(" and DIAG_CODE = @Diag_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_FACTOR_ASSIGN_COUNT",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Code", MCC_Code),
                new SqlParameter("@Diag_Code", Diag_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }


        /// <summary>
        /// Comorbidity factor rows for a year, MCC and diagnosis; the same filter as the count
        /// query above, but returning the rows themselves.
        /// </summary>
        public DataView Comorbidity_Factor_Assign(string Methodology_Year, string MCC_Code, string Diag_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * ");
            sqlSearch.Append(" from dbo.[tGrouper_CMG_COMORBIDITY_FACTOR_ASSIGN] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code ");
            sqlSearch.Append(" and DIAG_CODE = @Diag_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_FACTOR_ASSIGN",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Code", MCC_Code),
                new SqlParameter("@Diag_Code", Diag_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Interaction rows for a year and MCC. diag1 is compared with the first interaction column
        /// and diag2 with the second, so swapping the arguments looks up the other ordering.
        /// </summary>
        public DataView Comorbidity_Interaction(string Methodology_Year, string diag1, string diag2, string MCC_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * ");
            sqlSearch.Append(" from dbo.[tGrouper_CMG_COMORBIDITY_INTERACTION] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and comorbidity_interaction1_code = @diag1 ");
            sqlSearch.Append(" and comorbidity_interaction2_code = @diag2 ");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_INTERACTION",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@diag1", diag1), new SqlParameter("@diag2", diag2),
                new SqlParameter("@MCC_Code", MCC_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Count-factor rows for a year, MCC and comorbidity count code.
        /// </summary>
        public DataView Comorbidity_CNT_Assign(string Methodology_Year, string MCC_Code, string como_cnt) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * ");
            sqlSearch.Append(" from dbo.[tGrouper_CMG_COMORBIDITY_CNT_FACTOR_ASSIGN] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code ");
            sqlSearch.Append(" and comorbidity_cnt_code = @como_cnt ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_CNT",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Code", MCC_Code),
                new SqlParameter("@como_cnt", como_cnt));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Returns the matching exclusion rows rather than a number; the count is the view's row
        /// count.
        /// </summary>
        public DataView Comorbidity_FI_Exclusion_Count(string Methodology_Year, string Diag_Code, string Flagged_Interv_Category_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_COMORBIDITY_FI_EXCLUSION] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and DIAG_CODE = @Diag_Code ");
            sqlSearch.Append(" and FLAGGED_INTERV_CATEGORY_CODE = @Flagged_Interv_Category_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_COMORBIDITY_FI_EXCLUSION_COUNT",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@Diag_Code", Diag_Code),
                new SqlParameter("@Flagged_Interv_Category_Code", Flagged_Interv_Category_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Exclusion-pair rows for a year and rule. Diag_Code1 and Diag_Code2 are matched to
        /// COMORBIDITY1_CODE and COMORBIDITY2_CODE in that order.
        /// </summary>
        public DataView Comorbidity_Exclusion_Pair_Count(string Methodology_Year, string Rule_Code, string Diag_Code1, string Diag_Code2) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_COMORBIDITY_EXCLUSION_PAIR] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and COMORBIDITY_RULE_CODE = @Rule_Code ");
            sqlSearch.Append(" and COMORBIDITY1_CODE = @Diag_Code1 ");
            sqlSearch.Append(" and COMORBIDITY2_CODE = @Diag_Code2 ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_COMORBIDITY_EXCLUSION_PAIR_COUNT",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@Rule_Code", Rule_Code),
                new SqlParameter("@Diag_Code1", Diag_Code1), new SqlParameter("@Diag_Code2", Diag_Code2));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Finds the comorbidity level whose min–max range holds the factor after ROUND has rounded
        /// it half-up to five places.
        /// </summary>
        public DataView Comorbidity_Level_Assign(string Methodology_Year, string MCC_Code,
                                                string MCC_Partition_Code, decimal Factor_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select COMORBIDITY_LEVEL_CODE from dbo.[tGrouper_CMG_COMORBIDITY_LEVEL_ASSIGN] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year");
            sqlSearch.Append(" and MCC_CODE = @MCC_Code");
            // Before methodology year 2012 the partition code is also a filter. From 2012 the
            // parameter is still sent but the text does not reference it.
            if (int.Parse(Methodology_Year) < 2012) {
                sqlSearch.Append(" and MCC_Partition_Code = @MCC_Partition_Code");
            }
            // The rounded factor is written into the text as a number and compared with both
            // bounds cast to float(54), inclusive at each end. For example, 0.123445 rounds to
            // 0.12345 and matches a row whose minimum is 0.12345.
            sqlSearch.Append(" and (" + ROUND(Factor_Code, 5).ToString() + " >= cast(COMORBIDITY_FACTOR_MIN as float(54)) " +
                                " and " + ROUND(Factor_Code, 5).ToString() + " <= cast(COMORBIDITY_FACTOR_MAX as float(54)) )");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_LEVEL_ASSIGN",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Code", MCC_Code),
                new SqlParameter("@MCC_Partition_Code", MCC_Partition_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #region RIW lookups

        /// <summary>
        /// Base ELOS and RIW row for a year, CMG and age category.
        /// </summary>
        public DataView Base_ELOS_RIW(string Methodology_Year,
            string CMG_Code,
            string CMG_Age_Category_Code) {


            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_BASE_ELOS_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_BASE_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// OOH RIW row for a CMG, age category and OOH category. The result table name
        /// CMG_BASE_ELOS_RIW has no effect outside this call, since each call fills its own
        /// DataSet.
        /// </summary>
        public DataView Interv_OOH_RIW(string Methodology_Year,
            string CMG_Code,
            string CMG_Age_Category_Code,
            string Interv_OOH_Category_Code) {


            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_INTERV_OOH_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");
            sqlSearch.Append(" and INTERV_OOH_CATEGORY_CODE = @Interv_OOH_Category_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_BASE_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code),
                new SqlParameter("@Interv_OOH_Category_Code", Interv_OOH_Category_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Comorbidity ELOS and RIW row for a year, CMG, age category and comorbidity level.
        /// </summary>
        public DataView Comorbidity_ELOS_RIW(string Methodology_Year,
            string CMG_Code,
            string CMG_Age_Category_Code,
            string Comorbidity_Level_Code) {


            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_COMORBIDITY_ELOS_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");
            sqlSearch.Append(" and COMORBIDITY_LEVEL_CODE = @Comorbidity_Level_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "COMORBIDITY_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code),
                new SqlParameter("@Comorbidity_Level_Code", Comorbidity_Level_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Flagged-intervention ELOS and RIW row keyed by flagged-intervention category.
        /// </summary>
        public DataView Flagged_Interv_ELOS_RIW(string Methodology_Year,
                                               string CMG_Code,
                                               string CMG_Age_Category_Code,
                                               string Flagged_Interv_Category_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_FLAGGED_INTERV_ELOS_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");
            sqlSearch.Append(" and FLAGGED_INTERV_CATEGORY_CODE = @Flagged_Interv_Category_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FLAGGED_INTERV_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code),
                new SqlParameter("@Flagged_Interv_Category_Code", Flagged_Interv_Category_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Variant on tGrouper_CMG_FLAGGED_INTERV_ELOS_RIW_2015, keyed by flagged-intervention
        /// status code instead of category.
        /// </summary>
        public DataView Flagged_Interv_ELOS_RIW_2015(string Methodology_Year,
                                              string CMG_Code,
                                              string CMG_Age_Category_Code,
                                              string Flagged_Interv_Status_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_FLAGGED_INTERV_ELOS_RIW_2015] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");
            sqlSearch.Append(" and Flagged_Interv_Status_Code = @Flagged_Interv_Status_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FLAGGED_INTERV_ELOS_RIW_2015",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code),
                new SqlParameter("@Flagged_Interv_Status_Code", Flagged_Interv_Status_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Intervention-event ELOS and RIW row keyed by the event count code.
        /// </summary>
        public DataView Interv_Event_ELOS_RIW(string Methodology_Year,
                                            string CMG_Code,
                                            string CMG_Age_Category_Code,
                                            string Interv_Event_Cnt_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_INTERV_EVENT_ELOS_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @CMG_Code ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");
            sqlSearch.Append(" and INTERV_EVENT_CNT_CODE = @Interv_Event_Cnt_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "INTERV_EVENT_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@CMG_Code", CMG_Code),
                new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code), new SqlParameter("@Interv_Event_Cnt_Code", Interv_Event_Cnt_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Every interaction row of one block number for a year; the caller receives the whole
        /// block.
        /// </summary>
        public DataView Factor_Interaction_ELOS_RIW(string Methodology_Year, string Block_Num) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * ");
            sqlSearch.Append(" from dbo.[tGrouper_CMG_FACTOR_INTERACTION_ELOS_RIW] ");
            sqlSearch.Append(" where BLOCK_NUM = @Block_Num AND METHODOLOGY_YEAR = @Methodology_Year ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FACTOR_INTERACTION_ELOS_RIW",
                new SqlParameter("@Block_Num", Block_Num), new SqlParameter("@Methodology_Year", Methodology_Year));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Interaction lookup on the _2011 table. Block, CMG and the three values must all match,
        /// so only rows for that exact combination return.
        /// </summary>
        public DataView Factor_Interaction_ELOS_RIW_2011(string Methodology_Year, string Block_Num, string CMG,
            string Value1, string Value2, string Value3) {

            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * ");
            sqlSearch.Append(" from dbo.[tGrouper_CMG_FACTOR_INTERACTION_ELOS_RIW_2011] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append("     and BLOCK_NUM = @Block_Num AND cmg_code = @CMG ");
            sqlSearch.Append("     and value1 = @Value1 AND value2 = @Value2 ");
            sqlSearch.Append("     and value3 = @Value3 ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FACTOR_INTERACTION_ELOS_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@Block_Num", Block_Num), new SqlParameter("@CMG", CMG),
                new SqlParameter("@Value1", Value1), new SqlParameter("@Value2", Value2), new SqlParameter("@Value3", Value3));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// LOS group rows for a year, partition and atypical code.
        /// </summary>
        public DataView LOS_Group(string Methodology_Year, string MCC_Partition_Code, string IP_RIW_ATypical_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_LOS_GROUP] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_PARTITION_CODE = @MCC_Partition_Code ");
            sqlSearch.Append(" and IP_RIW_ATYPICAL_CODE = @IP_RIW_ATypical_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "LOS_GROUP",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Partition_Code", MCC_Partition_Code),
                new SqlParameter("@IP_RIW_ATypical_Code", IP_RIW_ATypical_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// LOS_Group_Days is written as a quoted literal from decimal.ToString, so the text keeps
        /// the decimal's scale: 5m gives '5' and 5.0m gives '5.0'. The database converts that text
        /// for the comparison; the other four values are parameters.
        /// </summary>
        public DataView ATypical_RIW(string Methodology_Year,
                                      string MCC_Partition_Code,
                                      string CMG_Age_Category_Code,
                                      string IP_RIW_ATypical_Code,
                                      decimal LOS_Group_Days) {

            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_ATYPICAL_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_PARTITION_CODE = @MCC_Partition_Code ");
            sqlSearch.Append(" and IP_RIW_ATYPICAL_CODE = @IP_RIW_ATypical_Code ");
            sqlSearch.Append(" and LOS_GROUP_DAYS = '" + LOS_Group_Days.ToString() + "' ");
            sqlSearch.Append(" and CMG_AGE_CATEGORY_CODE = @CMG_Age_Category_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "ATYPICAL_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Partition_Code", MCC_Partition_Code),
                new SqlParameter("@IP_RIW_ATypical_Code", IP_RIW_ATypical_Code), new SqlParameter("@CMG_Age_Category_Code", CMG_Age_Category_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Variant on the same tGrouper_CMG_ATYPICAL_RIW table, keyed by comorbidity level and
        /// flagged-intervention count in place of the age category.
        /// </summary>
        public DataView ATypical_RIW2008(string Methodology_Year,
                                    string MCC_Partition_Code,
                                    string CMG_Comorbidity_Level,
                                    string CMG_Flagged_Intervention_Cnt,
                                    string IP_RIW_ATypical_Code,
                                    decimal LOS_Group_Days) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_ATYPICAL_RIW] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_PARTITION_CODE = @MCC_Partition_Code ");
            sqlSearch.Append(" and comorbidity_level_code  = @CMG_Comorbidity_Level ");
            sqlSearch.Append(" and IP_RIW_ATYPICAL_CODE = @IP_RIW_ATypical_Code ");
            sqlSearch.Append(" and LOS_GROUP_DAYS = '" + LOS_Group_Days.ToString() + "' ");
            sqlSearch.Append(" and flagged_interv_cnt_code  = @CMG_Flagged_Intervention_Cnt ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "ATYPICAL_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Partition_Code", MCC_Partition_Code),
                new SqlParameter("@CMG_Comorbidity_Level", CMG_Comorbidity_Level), new SqlParameter("@IP_RIW_ATypical_Code", IP_RIW_ATypical_Code),
                new SqlParameter("@CMG_Flagged_Intervention_Cnt", CMG_Flagged_Intervention_Cnt));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Variant on tGrouper_CMG_ATYPICAL_RIW_2015, keyed by flagged-intervention status code
        /// instead of the count.
        /// </summary>
        public DataView ATypical_RIW2015(string Methodology_Year,
                                            string MCC_Partition_Code,
                                            string CMG_Comorbidity_Level,
                                            string CMG_Flagged_Intervention_Status_Code,
                                            string IP_RIW_ATypical_Code,
                                            decimal LOS_Group_Days) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_ATYPICAL_RIW_2015] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and MCC_PARTITION_CODE = @MCC_Partition_Code ");
            sqlSearch.Append(" and comorbidity_level_code  = @CMG_Comorbidity_Level ");
            sqlSearch.Append(" and IP_RIW_ATYPICAL_CODE = @IP_RIW_ATypical_Code ");
            sqlSearch.Append(" and LOS_GROUP_DAYS = '" + LOS_Group_Days.ToString() + "' ");
            sqlSearch.Append(" and flagged_interv_status_code  = @CMG_Flagged_Intervention_Status_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "ATYPICAL_RIW",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@MCC_Partition_Code", MCC_Partition_Code),
                new SqlParameter("@CMG_Comorbidity_Level", CMG_Comorbidity_Level), new SqlParameter("@IP_RIW_ATypical_Code", IP_RIW_ATypical_Code),
                new SqlParameter("@CMG_Flagged_Intervention_Status_Code", CMG_Flagged_Intervention_Status_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Finds the RI level whose range holds the total factor. The factor is written as a quoted
        /// string and compared with both bounds cast to decimal(24,20), inclusive at each end. That
        /// type allows four digits before the point, so a bound of 10000 or more cannot be cast.
        /// </summary>
        public DataView IP_RI_Level(string Methodology_Year, decimal IP_RI_Total_Factor) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_IP_RI_LEVEL] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and ('" + IP_RI_Total_Factor.ToString() + "' >= " +
                                    "cast(IP_RI_TOTAL_FACTOR_MIN as decimal(24,20)) " +
                                    "and '" + IP_RI_Total_Factor.ToString() + "' <= " +
                                    "cast(IP_RI_TOTAL_FACTOR_MAX as decimal(24,20)) )");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "IP_RI_LEVEL", new SqlParameter("@Methodology_Year", Methodology_Year));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Percentile row for a year, CMG and RI level.
        /// </summary>
        public DataView CMG_Percentile(string Methodology_Year, string cmg, string IP_RI_Level_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_PERCENTILE] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and CMG_CODE = @cmg and IP_RI_LEVEL_CODE  =@IP_RI_Level_Code");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CMG_Percentile",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@cmg", cmg),
                new SqlParameter("@IP_RI_Level_Code", IP_RI_Level_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #region "Interaction Tables"

        /// <summary>
        /// Interaction block rows for a year and block number.
        /// </summary>
        public DataView IP_FACTOR_INTERACTION_BLOCK(string Methodology_Year, string block_num) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_CMG_IP_FACTOR_INTERACTION_BLOCK] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and block_num = @block_num ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "IP_FACTOR_INTERACTION_BLOCK",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@block_num", block_num));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        #endregion

        #endregion

        //Testing Module
        public DataView CheckAcuteInst(string InstNumber) {
            // Institution row looked up by code in LU_Institution_10.
            var sqlSearch = new StringBuilder();
            sqlSearch.Append("select * from LU_Institution_10 where code = @InstNumber ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "InstAcute", new SqlParameter("@InstNumber", InstNumber));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Writes one test row. With no column list, the two values fill CMGTesting's columns in
        /// declared order, so the table must have exactly two insertable columns.
        /// </summary>
        public void testingGrouper(string RecordID, string Val1) {

            var sqlSearch = new StringBuilder();
            sqlSearch.Append("insert into CMGTesting values (@RecordID, @Val1)");
            // ExecuteNonQuery, unlike Fill, does not open the connection, so MainConnection must
            // already return an open one.
            SqlCommand cmdInsert = new SqlCommand(sqlSearch.ToString(), dcMain.MainConnection());
            cmdInsert.Parameters.AddWithValue("@RecordID", (object)RecordID ?? "");
            cmdInsert.Parameters.AddWithValue("@Val1", (object)Val1 ?? "");

            cmdInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads a fixed list of result columns from dbo.CMGtest41 for one UID.
        /// </summary>
        public DataView testingResults(string RecordID) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append("SELECT MCC, MCCPartition, MCCSubPartition, CMG, Comorbidity, CMGAgeCat, ComorbidityCountCode, FlaggedIntervCountCode, TotalFlaggedIntervCount, ");
            sqlSearch.Append(" IntervEventCountCode, IntervOOHCountCode, IntervEpisodeSeqUsed, IntervUsedForCMG, IntervStatusUsed, IntervLocUsed, IntervExtentUsed, Blank1, ");
            sqlSearch.Append(
                " Blank2, Blank3, Blank4, CMGWeightCatCode, DiagCodeUsedForCMG, DiagTypeUsed, DiagCodeUsedForSplit, RIWValue, DPG, DPGRIW, ELOS, Trim, ");
            sqlSearch.Append(
                " RIWAtypical, RIPerDiem, RITotal, RILevel, BranchCode, ComorbTotal, FlaggedCardio, FlaggedCell, FlaggedChemotherapy, FlaggedDialysis, ");
            sqlSearch.Append(
                " FlaggedFeeding, FlaggedHeart, FlaggedM96Plus, FlaggedM96Minus, FlaggedParacentesis, FlaggedParenteral, FlaggedPleurocentesis, ");
            sqlSearch.Append(
                " FlaggedRadiotherapy, FlaggedTracheostomy, FlaggedVascular, OOHPTCA, OOHCardiac, OOHPacemaker, CMGReturn, DPGReturn, CMGAgeReturn, ");
            sqlSearch.Append(
                " ComorbReturn, FlaggedIntervReturn, IntervEventReturn, IntervOOHReturn, ELOSReturn");
            sqlSearch.Append(" FROM dbo.CMGtest41");
            sqlSearch.Append(" WHERE (UID = @RecordID)");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CIHITesting", new SqlParameter("@RecordID", RecordID));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        #endregion

        #endregion

        #region Grouper Stuff...

        /// <summary>
        /// top 1 without an order by returns one matching row; which one is not defined when
        /// several rows share the code.
        /// </summary>
        public DataView SearchHospital(string HospitalID) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from H_InstitutionProfile ");
            sqlSearch.Append(" where code = @HospitalID");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchHospital", new SqlParameter("@HospitalID", HospitalID));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Reads the CostPerRiw element for one institution from INST_Elements; the key code is
        /// fixed in the text.
        /// </summary>
        public DataView SearchHospital_30(string HospitalID) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from INST_Elements ");
            sqlSearch.Append(" where RecordID = @HospitalID and KeyCode =  'CostPerRiw' ");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "SearchHospital", new SqlParameter("@HospitalID", HospitalID));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// One diagnosis row from ICD_DiagFile10, matched on the cihivalue column.
        /// </summary>
        public DataView FindDiagnosis10(string CIHIValue) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from ICD_DiagFile10 ");
            sqlSearch.Append(" where cihivalue = @CIHIValue");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindDiagnosis10", new SqlParameter("@CIHIValue", CIHIValue));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Saved AB_CMG row for an abstract and year, restricted to occurrence 1.
        /// </summary>
        public DataView FindCMGData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_CMG where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and CMG_Year = @GrouperYear");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindCMGData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Saved AB_CMG_FI row for an abstract and year, restricted to occurrence 1.
        /// </summary>
        public DataView FindCMG_FIData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_CMG_FI where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and CMG_Year = @GrouperYear");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindFIData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Saved AB_HIG row for an abstract and year. This table's year column is GrouperYear
        /// rather than CMG_Year.
        /// </summary>
        public DataView FindHIGData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_HIG where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and GrouperYear = @GrouperYear");


            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindHIGData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }


        /// <summary>
        /// Saved AB_DPG row for an abstract and year, matched on DPG_Year.
        /// </summary>
        public DataView FindDPGData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_DPG where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and DPG_Year = @GrouperYear");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindDPGData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Saved AB_CACS row for an abstract and year, matched on CACS_Year.
        /// </summary>
        public DataView FindCACSData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_CACS where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and CACS_Year = @GrouperYear");


            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindCACSData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Saved AB_CACS_Investigative row. The result table name FindCACSData is the same as
        /// above, but each call uses its own DataSet.
        /// </summary>
        public DataView FindCACS_InvestigativeData(string RecordID, string GrouperYear) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from AB_CACS_Investigative where ");
            sqlSearch.Append(" AbstractID = @RecordID and OccurrenceNumber = 1 and CACS_Year = @GrouperYear");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindCACSData",
                new SqlParameter("@RecordID", RecordID), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;

            return myView;
        }

        /// <summary>
        /// One intervention row from ICD_ProcFile10, matched on the cihivalue column.
        /// </summary>
        public DataView FindIntervention10(string CIHIValue) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("Select top 1 * from ICD_ProcFile10 ");
            sqlSearch.Append(" where cihivalue = @CIHIValue");

            var dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "FindIntervention10", new SqlParameter("@CIHIValue", CIHIValue));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Appends one audit row. The select loads AB_GrouperAudit's columns into AuditTrail, a new
        /// row is filled from the arguments and the current time, and the adapter inserts it
        /// through the command builder.
        /// </summary>
        public void UpdateGrouperAudit(string RecordID, string GrouperYear, string FieldChanged,
                                      string OldValue, string NewValue) {
            //Create a dataset
            string Sql = "SELECT top 1 * FROM dbo.AB_GrouperAudit WHERE GroupingYear = '6588'";
            // Whatever rows this filter returns stay Unchanged and are not sent again. What the
            // fill provides is the table's columns for NewRow and the source table for the
            // builder.
            RePopulateDataset(Sql, daAuditTrail, dsAuditTrail, "AuditTrail", cbAuditTrail);

            DataRow drAuditTrail;
            drAuditTrail = dsAuditTrail.Tables["AuditTrail"].NewRow();

            drAuditTrail["AbstractID"] = RecordID;
            drAuditTrail["GroupingYear"] = GrouperYear;
            drAuditTrail["FieldChanged"] = FieldChanged;
            // DateTime.Now is the machine's local time.
            drAuditTrail["DateGrouped"] = System.DateTime.Now;
            drAuditTrail["OldValue"] = OldValue;
            drAuditTrail["NewValue"] = NewValue;

            dsAuditTrail.Tables["AuditTrail"].Rows.Add(drAuditTrail);
            // Only the added row has a pending change, so Update issues a single INSERT.
            daAuditTrail.Update(dsAuditTrail, "AuditTrail");
        }


        /// <summary>
        /// Saves the CMG results for the current abstract. It loads the AB_CMG row matching UID,
        /// year and occurrence, updates it or prepares a new one, copies the values from
        /// mainDataHolding and writes the row through daCMGMain.
        /// </summary>
        public void UpdateCMGData() {
            bool NewRecord = true;
            // Records how far the assignments got, so the failure message names the step reached.
            // 'Steps: 0' means one of the key or diagnosis fields failed; 'Steps: 4' means the
            // RIW_Dollar conversion failed.
            int step = 0;

            string Sql = "select * from AB_CMG where Abstractid = @UID" +
                         " and CMG_Year = @GrouperYear and OccurrenceNumber = @OptimizeOccurrence";
            // Selects on abstract ID, year and occurrence. With the builder attached, the later
            // Update can insert or update this row.
            RePopulateDataset(Sql, daCMGMain, dsCMGMain, "UpdateCMGData", cbCMGMain,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear),
                new SqlParameter("@OptimizeOccurrence", mainDataHolding.OptimizeOccurrence));
            Debug.Print(dsCMGMain.Tables[0].Rows.Count.ToString());

            DataRow drUpdateCMGData;
            // Comparing the count's text with "0" is the same as Count != 0. With two or more
            // matches, only the first row is edited.
            if (dsCMGMain.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateCMGData = dsCMGMain.Tables["UpdateCMGData"].Rows[0];
                NewRecord = false;
            }
            else {
                // NewRow takes the table's columns but the row is not in the table until Rows.Add
                // near the end.
                drUpdateCMGData = dsCMGMain.Tables["UpdateCMGData"].NewRow();
            }

            // The whole group of assignments shares one try, so the first failing column stops the
            // rest of the group. The message box then appears and the method carries on to the
            // percentiles and the save.
            try {
                drUpdateCMGData["AbstractID"] = mainDataHolding.UID;
                drUpdateCMGData["OccurrenceNumber"] = mainDataHolding.OptimizeOccurrence;
                drUpdateCMGData["CMG_Year"] = mainDataHolding.GrouperYear;
                drUpdateCMGData["ICD_Type"] = "T";
                drUpdateCMGData["Diagnosis_Code"] = mainDataHolding.DiagnosisCode;
                drUpdateCMGData["Diagnosis_Type"] = "11";
                step = 1;

                drUpdateCMGData["CMG"] = mainDataHolding.CMGValue;
                step = 2;

                drUpdateCMGData["MCC"] = mainDataHolding.MCCValue;

                step = 3;
                drUpdateCMGData["CMG_RIW"] = mainDataHolding.RIWValue;

                step = 4;
                // Convert.ToDecimal throws for text that is not a number, and the message then
                // reports step 4.
                drUpdateCMGData["RIW_Dollar"] = Convert.ToDecimal(mainDataHolding.RIWDollarValue);

                step = 5;
                drUpdateCMGData["CMG_ELOS"] = mainDataHolding.ELOS;

                step = 6;
                drUpdateCMGData["CMG_Trim"] = mainDataHolding.TRIM;

                step = 7;
                drUpdateCMGData["CMG_Description"] = mainDataHolding.CMGDescription;

                step = 8;
                // Expiry dates earlier than the smallest value SQL Server's datetime type holds,
                // such as DateTime.MinValue, are stored as NULL instead.
                if (mainDataHolding.OptimizeExpiry < Convert.ToDateTime("1753/01/01")) {
                    drUpdateCMGData["ExpiryDate"] = DBNull.Value;
                }
                else {
                    drUpdateCMGData["ExpiryDate"] = mainDataHolding.OptimizeExpiry;
                }

                step = 9;
                // ****** Added on Aug 10, 2009 for Age Category Code ******
                drUpdateCMGData["CMGAgeCategory"] = mainDataHolding.AgeCategoryCode;

                step = 10;
                // ****** Added on Apr 24, 2017 for Comorbidity Level Code ******
                drUpdateCMGData["ComorbidityLevel"] = mainDataHolding.Comorbidity_Level;

                step = 11;
                // ****** Added on Apr 24, 2017 for Flagged Interv Factor Count ******
                if (int.Parse(mainDataHolding.GrouperYear) < 2015) {
                    drUpdateCMGData["FlaggedIntervFactorCount"] = mainDataHolding.FlaggedIntervCountCode;
                }
                else {
                    drUpdateCMGData["FlaggedIntervFactorCount"] = mainDataHolding.FlaggedIntervStatusCode;
                }

                step = 12;
                // ****** Added on Apr 24, 2017 for InterventionEventCount ******
                drUpdateCMGData["InterventionEventCount"] = mainDataHolding.IntervEventCntCode;

                step = 13;
                // ****** Added on Apr 24, 2017 for InterventionOOHCount ******
                drUpdateCMGData["InterventionOOHCount"] = mainDataHolding.OOHCount;

                step = 14;
                // ****** Added on Apr 24, 2017 for InpatientRIWAtypicalCode ******
                drUpdateCMGData["InpatientRIWAtypicalCode"] = mainDataHolding.IP_RIW_ATypical_Code;

                step = 15;
                // ****** Added on Apr 24, 2017 for InpatientRILevel ******
                drUpdateCMGData["InpatientRILevel"] = mainDataHolding.IP_RI_Level;

                step = 16;
                // ****** Added on Apr 24, 2017 for IntervCode - Least resource Intervention flagged ******
                drUpdateCMGData["IntervCode"] = mainDataHolding.InterventionUsed;

                step = 17;
                // ****** Added on Apr 24, 2017 for CMG_Partition ******
                drUpdateCMGData["CMG_Partition"] = mainDataHolding.MCCPartitionCode;
            }
            catch (Exception ex) {
                // Shows a message box and swallows the exception, so the row below is still saved
                // with the fields assigned before the failure.
                MessageBox.Show("Save CMG Failed. ID: " + mainDataHolding.UID.ToString() + " Steps: " + step.ToString() + "--" +
                                ex.Message);
            }

            // ****** Added on Apr 24, 2017 for CMGTenthPercent ******
            if (mainDataHolding.CMG_10th_Percentile == null) {
                // A null 10th percentile is saved as NULL.
                drUpdateCMGData["CMGTenthPercent"] = DBNull.Value;
            }
            else {
                try {
                    // A value Convert.ToDecimal cannot turn into a decimal, such as "n/a", is also
                    // saved as NULL; "12.5" becomes 12.5.
                    drUpdateCMGData["CMGTenthPercent"] = Convert.ToDecimal(mainDataHolding.CMG_10th_Percentile);
                }
                catch {
                    drUpdateCMGData["CMGTenthPercent"] = DBNull.Value;
                }
            }

            // ****** Added on Apr 24, 2017 for CMGTwentyFifthPercent ******
            if (mainDataHolding.CMG_25th_Percentile == null) {
                drUpdateCMGData["CMGTwentyFifthPercent"] = DBNull.Value;
            }
            else {
                try {
                    // Same handling for the 25th percentile: null or unconvertible becomes NULL,
                    // and anything else becomes a decimal.
                    drUpdateCMGData["CMGTwentyFifthPercent"] =
                        Convert.ToDecimal(mainDataHolding.CMG_25th_Percentile);
                }
                catch {
                    drUpdateCMGData["CMGTwentyFifthPercent"] = DBNull.Value;
                }
            }

            // ****** Added on Apr 24, 2017 for CMGFiftiethPercent ******
            if (mainDataHolding.CMG_50th_Percentile == null) {
                drUpdateCMGData["CMGFiftiethPercent"] = DBNull.Value;
            }
            else {
                try {
                    // Same handling for the 50th percentile. Each of the three is independent, so
                    // one bad value does not clear the others.
                    drUpdateCMGData["CMGFiftiethPercent"] = Convert.ToDecimal(mainDataHolding.CMG_50th_Percentile);
                }
                catch {
                    drUpdateCMGData["CMGFiftiethPercent"] = DBNull.Value;
                }
            }

            // *********      END OF ADDITION ************** 

            if (NewRecord)
                dsCMGMain.Tables["UpdateCMGData"].Rows.Add(drUpdateCMGData);

            // Update sends an INSERT for a row added above and an UPDATE for a loaded row whose
            // fields changed.
            try {
                daCMGMain.Update(dsCMGMain, "UpdateCMGData");
            }
            catch (Exception ex) {
                // Rethrows as a plain Exception whose message adds the record ID. The original
                // exception is not attached as InnerException, so only its message survives.
                throw new Exception("Saving CMG Failed. RecordID: " + mainDataHolding.UID.ToString() + " - " +
                                    ex.Message);
            }
        }

        /// <summary>
        /// Saves the flagged-intervention and factor fields to AB_CMG_FI for the current abstract,
        /// year and occurrence. It uses the same load, edit and save sequence as UpdateCMGData, but
        /// with no catch around the assignments or the Update.
        /// </summary>
        public void UpdateCMG_FIData() {
            bool NewRecord = true;

            string Sql = "select * from AB_CMG_FI where Abstractid = @UID" +
                        " and CMG_Year = @GrouperYear and OccurrenceNumber = @OptimizeOccurrence";
            RePopulateDataset(Sql, daCMG_FIMain, dsCMG_FIMain, "UpdateCMG_FIData", cbCMG_FIMain,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear),
                new SqlParameter("@OptimizeOccurrence", mainDataHolding.OptimizeOccurrence));
            Debug.Print(dsCMG_FIMain.Tables[0].Rows.Count.ToString());

            DataRow drUpdateCMG_FIData;
            // A non-zero count means an existing row is edited in place; with several matches,
            // only the first is touched.
            if (dsCMG_FIMain.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateCMG_FIData = dsCMG_FIMain.Tables["UpdateCMG_FIData"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateCMG_FIData = dsCMG_FIMain.Tables["UpdateCMG_FIData"].NewRow();
            }

            // The three key columns are written on every save, so a new row carries the same key
            // that the select used.
            drUpdateCMG_FIData["AbstractID"] = mainDataHolding.UID;
            drUpdateCMG_FIData["OccurrenceNumber"] = mainDataHolding.OptimizeOccurrence;
            drUpdateCMG_FIData["CMG_Year"] = mainDataHolding.GrouperYear;
            // Each flag is copied as mainDataHolding holds it, with no conversion here; the column
            // type decides how it is stored.
            drUpdateCMG_FIData["FI_CardioversionFlag"] = mainDataHolding.FI_CARDIOVERSION_FLAG;
            drUpdateCMG_FIData["FI_CellSaverFlag"] = mainDataHolding.FI_CELL_SAVER_FLAG;
            drUpdateCMG_FIData["FI_ChemotherapyFlag"] = mainDataHolding.FI_CHEMOTHERAPY_FLAG;
            drUpdateCMG_FIData["FI_DialysisFlag"] = mainDataHolding.FI_DIALYSIS_FLAG;
            drUpdateCMG_FIData["FI_HeartResuscitationFlag"] = mainDataHolding.FI_HEART_RESUSCITATION_FLAG;
            drUpdateCMG_FIData["FI_MechanicalVentGreat96Hours"] = mainDataHolding.FI_MECH_VENTILATION_GE96_FLAG;
            drUpdateCMG_FIData["FI_MechanicalVentLess96Hours"] = mainDataHolding.FI_MECH_VENTILATION_LT96_FLAG;
            drUpdateCMG_FIData["FI_FeedingTubeFlag"] = mainDataHolding.FI_FEEDING_TUBE_FLAG;
            drUpdateCMG_FIData["FI_ParacentesisFlag"] = mainDataHolding.FI_PARACENTESIS_FLAG;
            drUpdateCMG_FIData["FI_ParenteralNutritionFlag"] = mainDataHolding.FI_PARENTERAL_NUTRITION_FLAG;
            drUpdateCMG_FIData["FI_PleurocentesisFlag"] = mainDataHolding.FI_PLEUROCENTESIS_FLAG;
            drUpdateCMG_FIData["FI_RadiotherapyFlag"] = mainDataHolding.FI_RADIOTHERAPY_FLAG;
            drUpdateCMG_FIData["FI_TracheostomyFlag"] = mainDataHolding.FI_TRACHEOSTOMY_FLAG;
            drUpdateCMG_FIData["FI_VascularAccessDdeviceFlag"] = mainDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG;
            drUpdateCMG_FIData["FI_BiopsyFlag"] = mainDataHolding.FI_BIOPSY_FLAG;
            drUpdateCMG_FIData["FI_EndoscopyFlag"] = mainDataHolding.FI_ENDOSCOPY_FLAG;
            drUpdateCMG_FIData["FI_ECMOFlag"] = mainDataHolding.FI_ECMO_FLAG;

            // ****** Added on Apr 24, 2017 for IntervAttStatus ******
            drUpdateCMG_FIData["IntervAttStatus"] = mainDataHolding.InterventionAttributeStatus;

            // ****** Added on Apr 24, 2017 for IntervAttLocation ******
            drUpdateCMG_FIData["IntervAttLocation"] = mainDataHolding.InterventionAttributeLocation;

            // ****** Added on Apr 24, 2017 for IntervAttExtent ******
            drUpdateCMG_FIData["IntervAttExtent"] = mainDataHolding.InterventionAttributeExtent;

            // ****** Added on Apr 24, 2017 for Intervention Episode Sequence Number ******
            drUpdateCMG_FIData["IntervEpisode"] = mainDataHolding.IntervEpisodeSeqUsed.Trim();

            // ****** Added on Apr 24, 2017 for InpatientRITotalFactor ******
            string getIPRITotFactor = mainDataHolding.IP_RI_Total_Factor.ToString();
            // The factor's text is cut to its first 12 characters, not rounded: 1.23456789012345
            // becomes 1.2345678901.
            if (getIPRITotFactor.Length > 12) {

                getIPRITotFactor = getIPRITotFactor.Substring(0, 12);
            }
            // Saved as the truncated string; the column's type decides how it is stored.
            drUpdateCMG_FIData["InpatientRITotalFactor"] = getIPRITotFactor;

            // ****** Added on Apr 24, 2017 for ComorbidityTotalFactor ******
            drUpdateCMG_FIData["ComorbidityTotalFactor"] = mainDataHolding.Comorbidity_Total_Factor;

            // ****** Added on Apr 24, 2017 for CMGReturnCode ******
            drUpdateCMG_FIData["CMGReturnCode"] = mainDataHolding.CMGReturnCode;

            // ****** Added on Apr 24, 2017 for MedicalCMG ******
            if (int.Parse(mainDataHolding.GrouperYear) > 2014) {
                // MedicalCMG and InpatientTypicalRIW are written only from 2015. For earlier years
                // a loaded row keeps its stored values, and a new row leaves them at the column
                // default.
                drUpdateCMG_FIData["MedicalCMG"] = mainDataHolding.MedicalCMG;
            }

            // ****** Added on Apr 24, 2017 for InpatientTypicalRIW ******
            if (int.Parse(mainDataHolding.GrouperYear) > 2014) {
                drUpdateCMG_FIData["InpatientTypicalRIW"] = mainDataHolding.InpatientTypicalRIW;
            }

            // **************      END OF ADDITION    ********************

            if ((int.Parse(mainDataHolding.GrouperYear) > 2021)) {

                // From 2022 the HL CMG, care level, provider service, service group and transplant
                // flag are saved as well.
                drUpdateCMG_FIData["HL_CMG"] = mainDataHolding.HL_CMG;
                drUpdateCMG_FIData["CMGCareLevel"] = mainDataHolding.CMGCareLevel;
                drUpdateCMG_FIData["CMGProviderService"] = mainDataHolding.CMGProviderService;
                drUpdateCMG_FIData["CMGProviderServiceGroup"] = mainDataHolding.CMGProviderServiceGroup;
                drUpdateCMG_FIData["CMGTransplantFlag"] = mainDataHolding.CMGTransplantFlag;              

            }

            // Only a newly created row is added. A loaded row is already in the table and tracked
            // as Modified.
            if (NewRecord)
                dsCMG_FIMain.Tables["UpdateCMG_FIData"].Rows.Add(drUpdateCMG_FIData);

            // There is no catch here, so a failed save throws the adapter's exception straight to
            // the caller.
            daCMG_FIMain.Update(dsCMG_FIMain, "UpdateCMG_FIData");

        }

        //Step 3.1 Final.Update the HIG related fields
        public void UpdateHIG() {
            // Saves the HIG results to AB_HIG for the current abstract, year and occurrence, with
            // the same load, edit and save sequence as the CMG methods.
            bool NewRecord = true;

            string Sql = "select * from AB_HIG where Abstractid = @UID" +
                        " and GrouperYear = @GrouperYear and OccurrenceNumber = @OptimizeOccurrence";
            // This table's year column is GrouperYear, unlike CMG_Year in AB_CMG.
            RePopulateDataset(Sql, daHIGMain, dsHIGMain, "UpdateHIGData", cbHIGMain,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear),
                new SqlParameter("@OptimizeOccurrence", mainDataHolding.OptimizeOccurrence));
            Debug.Print(dsHIGMain.Tables[0].Rows.Count.ToString());
            DataRow drUpdateHIGData;
            // A non-zero count selects the stored row for editing; otherwise a blank row is
            // created.
            if (dsHIGMain.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateHIGData = dsHIGMain.Tables["UpdateHIGData"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateHIGData = dsHIGMain.Tables["UpdateHIGData"].NewRow();
            }

            // Each HIG value is copied unchanged from mainDataHolding, with no year conditions.
            drUpdateHIGData["AbstractID"] = mainDataHolding.UID;
            drUpdateHIGData["OccurrenceNumber"] = mainDataHolding.OptimizeOccurrence;
            drUpdateHIGData["GrouperYear"] = mainDataHolding.GrouperYear;
            drUpdateHIGData["HIG_Code"] = mainDataHolding.HIG_Code;
            drUpdateHIGData["HIG_Weight"] = mainDataHolding.HIG_Weight;
            drUpdateHIGData["HIG_Description"] = mainDataHolding.HIG_Code_Description;
            drUpdateHIGData["HIG_AgeCategory"] = mainDataHolding.HIG_Age_Category;
            drUpdateHIGData["HIG_AtypicalCode"] = mainDataHolding.HIG_Atypical_Code;
            drUpdateHIGData["HIG_ELOS"] = mainDataHolding.HIG_ELOS;
            drUpdateHIGData["HIG_FI_TotalCount"] = mainDataHolding.HIG_FI_Total_Count;
            drUpdateHIGData["HIG_HomeCareFlag"] = mainDataHolding.HIG_HomeCare_Flag;
            drUpdateHIGData["HIG_MaternalAgeFlag"] = mainDataHolding.HIG_Maternal_Age_Flag;
            drUpdateHIGData["HIG_PalliativeCareFlag"] = mainDataHolding.HIG_Palliative_Care_Flag;
            drUpdateHIGData["HIG_OOHFlag"] = mainDataHolding.HIG_OOH_Flag;
            drUpdateHIGData["HIG_SCUFlag"] = mainDataHolding.HIG_SCU_Flag;
            drUpdateHIGData["HIG_LongStayTrimDays"] = mainDataHolding.HIG_LongStay_Trim_Days;
            drUpdateHIGData["HIG_ShortStayTrimDays"] = mainDataHolding.HIG_ShortStay_Trim_Days;

            if (NewRecord)
                dsHIGMain.Tables["UpdateHIGData"].Rows.Add(drUpdateHIGData);

            // Inserts or updates the single row; errors propagate to the caller unchanged.
            daHIGMain.Update(dsHIGMain, "UpdateHIGData");

        }
        //Step 3.1 Final.Update the DPG related fields
        public void UpdateDPGData() {
            // Saves the DPG results. The occurrence is fixed at 1 in both the select and the saved
            // row, whatever OptimizeOccurrence holds.
            bool NewRecord = true;

            // Keyed by abstract ID and DPG_Year.
            string Sql = "select * from AB_DPG where Abstractid = @UID" +
                         " and DPG_Year = @GrouperYear and OccurrenceNumber = 1";

            RePopulateDataset(Sql, daDPGMain, dsDPGMain, "UpdateDPGData", cbDPGMain,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear));

            DataRow drUpdateDPGData;
            if (dsDPGMain.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateDPGData = dsDPGMain.Tables["UpdateDPGData"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateDPGData = dsDPGMain.Tables["UpdateDPGData"].NewRow();
            }

            // The key columns are written again so that a new row matches the select's filter.
            drUpdateDPGData["AbstractID"] = mainDataHolding.UID;
            drUpdateDPGData["OccurrenceNumber"] = 1;
            drUpdateDPGData["DPG_Year"] = mainDataHolding.GrouperYear;
            drUpdateDPGData["DPG"] = mainDataHolding.DPG;
            drUpdateDPGData["DPG_RIW"] = mainDataHolding.DPGRIW;
            drUpdateDPGData["DPG_Description"] = mainDataHolding.DPGDescription;
            drUpdateDPGData["InterventionCode"] = mainDataHolding.InterventionCodeDPG;

            if (NewRecord)
                dsDPGMain.Tables["UpdateDPGData"].Rows.Add(drUpdateDPGData);

            daDPGMain.Update(dsDPGMain, "UpdateDPGData");
        }
        //Step 3.1 Final.Update the Pac 10 calculation part CACS onlineocs related fields
        public void UpdatePAC10CACSData(string RIWPac10) {
            // Saves RIWPac10 into ACWON. The select keys on abstract ID alone, so an existing row
            // is reused whatever its CACS_Year, and the current year is written over it.
            bool NewRecord = true;

            string Sql = "select * from AB_CACSON where Abstractid = @UID";

            RePopulateDataset(Sql, daCACSON, dsCACSON, "UpdateCACSON", cbCACSON, new SqlParameter("@UID", mainDataHolding.UID));

            DataRow drUpdateCACSON;
            if (dsCACSON.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateCACSON = dsCACSON.Tables["UpdateCACSON"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateCACSON = dsCACSON.Tables["UpdateCACSON"].NewRow();
            }

            // CACS_Year is set on both new and reused rows.
            drUpdateCACSON["AbstractID"] = mainDataHolding.UID;
            drUpdateCACSON["CACS_Year"] = mainDataHolding.GrouperYear;
            drUpdateCACSON["ACWON"] = RIWPac10;

            if (NewRecord)
                dsCACSON.Tables["UpdateCACSON"].Rows.Add(drUpdateCACSON);

            daCACSON.Update(dsCACSON, "UpdateCACSON");

        }

        //Step 3.1 Final.Update the Pac 10 calculation part CACS related fields
        public void UpdateCACSData() {
            // Saves the CACS results to AB_CACS for occurrence 1 of the current abstract and year.
            // Which optional columns are written depends on the methodology year and UseCACSON.
            bool NewRecord = true;

            // Keyed by abstract ID, CACS_Year and occurrence 1.
            string Sql = "select * from AB_CACS where Abstractid = @UID" +
                           " and CACS_Year = @GrouperYear and OccurrenceNumber = 1";

            RePopulateDataset(Sql, daCACSMain, dsCACSMain, "UpdateCACSData", cbCACSMain,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear));

            DataRow drUpdateCACSData;
            if (dsCACSMain.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateCACSData = dsCACSMain.Tables["UpdateCACSData"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateCACSData = dsCACSMain.Tables["UpdateCACSData"].NewRow();
            }

            drUpdateCACSData["AbstractID"] = mainDataHolding.UID;
            drUpdateCACSData["OccurrenceNumber"] = 1;
            drUpdateCACSData["CACS_Year"] = mainDataHolding.GrouperYear;
            drUpdateCACSData["CACSCell"] = mainDataHolding.CACSValue;
            drUpdateCACSData["MAC"] = mainDataHolding.MACValue;
            // A null or empty ACW is saved as 0.00; otherwise the text is stored and converted
            // according to the column's type.
            if (mainDataHolding.ACWValue == null || string.IsNullOrEmpty(mainDataHolding.ACWValue))
                drUpdateCACSData["ACW"] = 0.00;
            else
                drUpdateCACSData["ACW"] = mainDataHolding.ACWValue;
            drUpdateCACSData["CACSDescription"] = mainDataHolding.CACSDescription;

            // ****** Added on Apr 24, 2017 for InterventionCode ******
            if (int.Parse(mainDataHolding.GrouperYear) < 2011) {
                // Nov. 15, 2005: For intervention Code logic :  
                // ALL drUpdateCACSData(InterventionCode) will copy from AB_DPG(InterventionCode)

                drUpdateCACSData["InterventionCode"] = mainDataHolding.InterventionCodeDPG;
            }
            else {
                // From 2011 the intervention used for CACS is saved, or "0" when there is none.
                // Before 2011 the DPG intervention is copied instead.
                if (string.IsNullOrEmpty(mainDataHolding.CACSInterventionUsed)) {
                    drUpdateCACSData["InterventionCode"] = "0";

                }
                else {
                    drUpdateCACSData["InterventionCode"] = mainDataHolding.CACSInterventionUsed;
                }
            }
            // ****** Added on Apr 24, 2017 for AgeCategory ******
            if (!(int.Parse(mainDataHolding.GrouperYear) < 2011)) {

                // From 2011 the age category and anaesthetic category are saved as well.
                drUpdateCACSData["AgeCategory"] = mainDataHolding.CACSAgeCategory;

                // ****** Added on Apr 24, 2017 for AnaestheticCategory ******
                drUpdateCACSData["AnaestheticCategory"] = mainDataHolding.CACSAnaesthetic;

                // ****** Added on Apr 24, 2017 for CACS_MIT_TotalCount ******
                try {
                    // MITTotalCount and ACW_Base share one empty catch. If MITTotalCount fails,
                    // ACW_Base is skipped and nothing is reported.
                    drUpdateCACSData["MITTotalCount"] = mainDataHolding.CACSMIT_Total_Count;
                    // ****** Added on Apr 24, 2017 for BaseRIW ******
                    if (mainDataHolding.CACSBaseRIW == null || string.IsNullOrEmpty(mainDataHolding.CACSBaseRIW))
                        drUpdateCACSData["ACW_Base"] = 0.00;
                    else
                        drUpdateCACSData["ACW_Base"] = mainDataHolding.CACSBaseRIW;
                }
                catch {
                }
            }
            // From 2012, and only when UseCACSON is true, ACW_HBAM gets PROV_CACS_RIW, provided
            // ACWValue is not empty; any error in that assignment is ignored.
            if ((int.Parse(mainDataHolding.GrouperYear) >= 2012) && (mainDataHolding.UseCACSON == true)) {
                try {
                    if (!string.IsNullOrEmpty(mainDataHolding.ACWValue)) {
                        drUpdateCACSData["ACW_HBAM"] = mainDataHolding.PROV_CACS_RIW;
                    }
                }
                catch {
                }

            }
            // *********      END OF ADDITION ************** 

            if (NewRecord)
                dsCACSMain.Tables["UpdateCACSData"].Rows.Add(drUpdateCACSData);

            // The save itself is wrapped so that a failure carries the record ID in its message.
            try {
                daCACSMain.Update(dsCACSMain, "UpdateCACSData");
            }
            catch (Exception ex) {
                // Rethrows with the record ID prepended; only the original message is kept.
                throw new Exception("Saving CACS Failed. RecordID: " + mainDataHolding.UID.ToString() + " - " + ex.Message);
            }

        }

        // Nov 2010: Save MIT categories - CACS
        public void UpdateCACSData_MIT() {
            // Before methodology year 2011 nothing is saved and no query runs; int.Parse throws
            // first on a non-numeric year.
            if (int.Parse(mainDataHolding.GrouperYear) < 2011)
                return;

            bool NewRecord = true;

    // Keyed by abstract ID, CACS_Year and occurrence 1, the same as AB_CACS.
    string Sql = "select * from AB_CACS_Investigative where Abstractid = @UID" +
                " and CACS_Year = @GrouperYear and OccurrenceNumber = 1";

            RePopulateDataset(Sql, daCACSMain_MIT, dsCACSMain_MIT, "UpdateCACSData_MIT", cbCACSMain_MIT,
                new SqlParameter("@UID", mainDataHolding.UID), new SqlParameter("@GrouperYear", mainDataHolding.GrouperYear));
            DataRow drUpdateCACSData_MIT;

            // A non-zero count means the stored investigative row is edited in place.
            if (dsCACSMain_MIT.Tables[0].Rows.Count.ToString() != "0") {
                drUpdateCACSData_MIT = dsCACSMain_MIT.Tables["UpdateCACSData_MIT"].Rows[0];
                NewRecord = false;
            }
            else {
                drUpdateCACSData_MIT = dsCACSMain_MIT.Tables["UpdateCACSData_MIT"].NewRow();
            }

            drUpdateCACSData_MIT["AbstractID"] = mainDataHolding.UID;
            drUpdateCACSData_MIT["OccurrenceNumber"] = 1;
            drUpdateCACSData_MIT["CACS_Year"] = mainDataHolding.GrouperYear;
            // The partition code is written before the ten category slots.
            drUpdateCACSData_MIT["CACSPartition"] = mainDataHolding.CACSPartitionCode;
            // Slots 0 to 9 of the category arrays map to columns 01 to 10. An empty category
            // writes "" to both its category and its count; for example, an empty
            // CACSMIT_Category[3] blanks MIT_Category_04 and MIT_Category_Count_04. Both arrays
            // need at least ten entries.
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[0])) {
                drUpdateCACSData_MIT["MIT_Category_01"] = mainDataHolding.CACSMIT_Category[0];
                drUpdateCACSData_MIT["MIT_Category_Count_01"] = mainDataHolding.CACSMIT_Category_Count[0];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_01"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_01"] = "";

            }

            // Slot 1 feeds MIT_Category_02. The count is taken from the same index only when the
            // category is present.
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[1])) {
                drUpdateCACSData_MIT["MIT_Category_02"] = mainDataHolding.CACSMIT_Category[1];
                drUpdateCACSData_MIT["MIT_Category_Count_02"] = mainDataHolding.CACSMIT_Category_Count[1];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_02"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_02"] = "";

            }

            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[2])) {
                drUpdateCACSData_MIT["MIT_Category_03"] = mainDataHolding.CACSMIT_Category[2];
                drUpdateCACSData_MIT["MIT_Category_Count_03"] = mainDataHolding.CACSMIT_Category_Count[2];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_03"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_03"] = "";

            }

            // Slot 3 feeds MIT_Category_04; the same empty-to-blank rule applies to both of its
            // columns.
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[3])) {
                drUpdateCACSData_MIT["MIT_Category_04"] = mainDataHolding.CACSMIT_Category[3];
                drUpdateCACSData_MIT["MIT_Category_Count_04"] = mainDataHolding.CACSMIT_Category_Count[3];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_04"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_04"] = "";
            }

            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[4])) {
                drUpdateCACSData_MIT["MIT_Category_05"] = mainDataHolding.CACSMIT_Category[4];
                drUpdateCACSData_MIT["MIT_Category_Count_05"] = mainDataHolding.CACSMIT_Category_Count[4];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_05"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_05"] = "";
            }

            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[5])) {
                drUpdateCACSData_MIT["MIT_Category_06"] = mainDataHolding.CACSMIT_Category[5];
                drUpdateCACSData_MIT["MIT_Category_Count_06"] = mainDataHolding.CACSMIT_Category_Count[5];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_06"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_06"] = "";

            }
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[6])) {
                drUpdateCACSData_MIT["MIT_Category_07"] = mainDataHolding.CACSMIT_Category[6];
                drUpdateCACSData_MIT["MIT_Category_Count_07"] = mainDataHolding.CACSMIT_Category_Count[6];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_07"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_07"] = "";

            }
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[7])) {
                drUpdateCACSData_MIT["MIT_Category_08"] = mainDataHolding.CACSMIT_Category[7];
                drUpdateCACSData_MIT["MIT_Category_Count_08"] = mainDataHolding.CACSMIT_Category_Count[7];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_08"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_08"] = "";

            }
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[8])) {
                drUpdateCACSData_MIT["MIT_Category_09"] = mainDataHolding.CACSMIT_Category[8];
                drUpdateCACSData_MIT["MIT_Category_Count_09"] = mainDataHolding.CACSMIT_Category_Count[8];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_09"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_09"] = "";


            }
            // Index 9 is the last slot read, so entries beyond it in either array are not saved.
            if (!string.IsNullOrEmpty(mainDataHolding.CACSMIT_Category[9])) {
                drUpdateCACSData_MIT["MIT_Category_10"] = mainDataHolding.CACSMIT_Category[9];
                drUpdateCACSData_MIT["MIT_Category_Count_10"] = mainDataHolding.CACSMIT_Category_Count[9];
            }
            else {
                drUpdateCACSData_MIT["MIT_Category_10"] = "";
                drUpdateCACSData_MIT["MIT_Category_Count_10"] = "";

            }

            // Only a newly created row is added; an edited row is already tracked.
            if (NewRecord)
                dsCACSMain_MIT.Tables["UpdateCACSData_MIT"].Rows.Add(drUpdateCACSData_MIT);

            try {
                // Inserts or updates the investigative row; a failure is rethrown below with the
                // record ID.
                daCACSMain_MIT.Update(dsCACSMain_MIT, "UpdateCACSData_MIT");
            }
            catch (Exception ex) {
                throw new Exception("Saving CACS Investigative Failed. RecordID: " + mainDataHolding.UID.ToString() + " - " +
                                      ex.Message);
            }
        }

        /// <summary>
        /// Updates a correction status directly with an UPDATE statement; no DataSet is involved.
        /// </summary>
        public void UpdateRecordStatus(string RecordID, string GrouperYear) {
            // Sets iscorrected to 2 only for an abstract of the given batch year with issubmited
            // 1, isdeleted 2 and iscorrected 1 or 3. Any other state leaves the row as it is, and
            // the statement then affects no rows without raising an error.
            string Sql = "Update AB_Abstract set iscorrected = 2 where abstractid = @RecordID and issubmited = 1 and isdeleted = 2 and iscorrected in (1,3) and batchyear = @GrouperYear";

            SqlCommand cmdSave = new SqlCommand(Sql.ToString(), dcMain.MainConnection());
            // A null argument is sent as an empty string, which matches no abstract ID.
            cmdSave.Parameters.AddWithValue("@RecordID", (object)RecordID ?? "");
            cmdSave.Parameters.AddWithValue("@GrouperYear", (object)GrouperYear ?? "");
            cmdSave.ExecuteNonQuery();
            // Disposes the command; the connection itself stays with DataConnection.
            cmdSave.Dispose();
        }

        /// <summary>
        /// Runs a T-SQL batch that clears one warning key and, if that leaves the abstract with no
        /// messages, marks it validated.
        /// </summary>
        public void UpdateValidation(string RecordID) {

            var SqlD00026 = new StringBuilder();
            // Removes the W000047 messages of apps 201, 202 and 401 for the abstract.
            SqlD00026.AppendLine("Delete from[dbo].[AB_ErrorMessages] where AbstractID = @RecordID and [MessageKey] = 'W000047' and AppID in (201, 202, 401)");
            // @@rowcount must be read immediately after the DELETE, because any statement placed
            // between them would reset it. When nothing was deleted, the rest of the batch is
            // skipped.
            SqlD00026.AppendLine("if @@rowcount > 0 ");
            // The nested check then requires that no messages at all remain for the abstract
            // before the begin…end block runs.
            SqlD00026.AppendLine("if not exists (select* from AB_ErrorMessages where AbstractID = @RecordID)");
            SqlD00026.AppendLine("begin ");
            // Sets both validation columns to 4 in AB_Main for app types 1, 2 and 5, and in
            // AB_Abstract for the abstract regardless of type.
            SqlD00026.AppendLine("Update AB_Main set IsValidated = 4, IsValidLevel1 = 4 where AbstractID = @RecordID and Apptype in (1, 2, 5)");
            SqlD00026.AppendLine("Update AB_Abstract set IsValidated = 4, IsValidLevel1 = 4 where AbstractID = @RecordID");
            SqlD00026.AppendLine("end ");

            // The whole multi-line batch runs as one command, so @@rowcount still refers to the
            // DELETE when it is tested.
            SqlCommand cmdSave = new SqlCommand(SqlD00026.ToString(), dcMain.MainConnection());
            cmdSave.Parameters.AddWithValue("@RecordID", (object)RecordID ?? "");
            cmdSave.ExecuteNonQuery();
            cmdSave.Dispose();

            cmdSave = null;
        }

        /// <summary>
        /// Level-1 counterpart of UpdateRecordStatus: moves IsCorrectLevel1 to 2 under the same
        /// kind of state conditions.
        /// </summary>
        public void UpdateRecordStatus_Level2(string RecordID, string GrouperYear) {
            // Applies only when IsSubmitLevel1 is 1, isdeleted is 2, IsCorrectLevel1 is 1 or 3 and
            // the batch year matches; otherwise no rows change.
            string Sql = "Update AB_Abstract set IsCorrectLevel1 = 2 where abstractid = @RecordID and IsSubmitLevel1 = 1 and isdeleted = 2 and IsCorrectLevel1 in (1,3) and batchyear = @GrouperYear";

            SqlCommand cmdSave = new SqlCommand(Sql.ToString(), dcMain.MainConnection());
            cmdSave.Parameters.AddWithValue("@RecordID", (object)RecordID ?? "");
            cmdSave.Parameters.AddWithValue("@GrouperYear", (object)GrouperYear ?? "");
            cmdSave.ExecuteNonQuery();
        }

        /// <summary>
        /// Level-1 counterpart of UpdateValidation. It clears the same warning and then touches
        /// only AB_Abstract's IsValidLevel1.
        /// </summary>
        public void UpdateValidation_Level2(string RecordID) {

            var SqlD00026 = new StringBuilder();
            SqlD00026.AppendLine("Delete from[dbo].[AB_ErrorMessages] where AbstractID = @RecordID and [MessageKey] = 'W000047' and AppID in (201, 202, 401)");
            // Without begin…end, each if governs only the next single statement. Here that is the
            // one UPDATE, so any statement added after it would run unconditionally.
            SqlD00026.AppendLine("if @@rowcount > 0 ");
            SqlD00026.AppendLine("if not exists (select* from AB_ErrorMessages where AbstractID = @RecordID)");
            // Runs only when the DELETE removed something and no messages remain for the abstract.
            SqlD00026.AppendLine("Update AB_Abstract set IsValidLevel1 = 4 where AbstractID = @RecordID");

            SqlCommand cmdSave = new SqlCommand(SqlD00026.ToString(), dcMain.MainConnection());
            cmdSave.Parameters.AddWithValue("@RecordID", (object)RecordID ?? "");
            cmdSave.ExecuteNonQuery();
            cmdSave.Dispose();

            cmdSave = null;
        }

        /// <summary>
        /// Asks Windows to trim this process's working set. Pages are brought back as they are
        /// touched, and the call does not free managed heap memory.
        /// </summary>
        public void MemoryCleanup() {
            Process thisProc = Process.GetCurrentProcess();
            // Passing -1 for both sizes is the documented request to remove as many pages as
            // possible from the working set.
            SetProcessWorkingSetSize(thisProc.Handle, -1, -1);
        }
        #endregion

        /// <summary>
        /// MAC assignment rows for a year and diagnosis from Grouper_CACS_I10DX, whose columns are
        /// GYear and ICD10CACode.
        /// </summary>
        public DataView CACS_AssignMAC( string GrouperYear, string DiagCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_I10DX ");
            sqlSearch.Append(" where GYear = @GrouperYear and ICD10CACode = @DiagCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_AssignMAC",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DiagCode", DiagCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// MAC assignment from Grouper_CACS_ASSIGN, keyed by METHODOLOGY_YEAR and DIAGNOSIS_CODE.
        /// </summary>
        public DataView CACS_AssignMAC2009(string GrouperYear, string DiagCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_ASSIGN ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear and DIAGNOSIS_CODE = @DiagCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_AssignMAC2009",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DiagCode", DiagCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Anaesthetic rank looked up by technique code alone; the query text does not use
        /// GrouperYear.
        /// </summary>
        public DataView CACS_AnaestheticRank(string GrouperYear, string IntervAnaestTech) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT ANAESTHETIC_RANK from Grouper_CACS_ANAESTHETIC_TECHNIQUE ");
            sqlSearch.Append(" where ANAESTHETIC_TECH_CODE = @IntervAnaestTech ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_ANAESTHETIC_TECHNIQUE",
                new SqlParameter("@IntervAnaestTech", IntervAnaestTech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// A row comes back only when the exact year, intervention and low technique are listed as
        /// an exclusion.
        /// </summary>
        public DataView CACS_Anaesthetic_Exclution(string GrouperYear, string IntervCode, string IntervLowAnaestTech) {

            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT ANAESTHETIC_TECH_CODE from Grouper_CACS_INTERV_ANAESTHETIC_EXCLUSION ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @GrouperYear AND INTERVENTION_CODE = @IntervCode AND  ANAESTHETIC_TECH_CODE = @IntervLowAnaestTech");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Anaesthetic_Exclution",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@IntervLowAnaestTech", IntervLowAnaestTech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rows for the intervention at one specific location attribute, with '98' excluded, so
        /// passing '98' as the location returns no rows. The ordering has effect only if several
        /// rows share that location.
        /// </summary>
        public DataView CACS_IntervAss4_5_3_2(string GrouperYear, string IntervCode, string IntervLocation) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_IntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and ( LocAttribute <> '98') ");
            sqlSearch.Append("and (IntervCode = @IntervCode and LocAttribute = @IntervLocation" +
                             ") order by LocAttribute desc");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_IntervAss4_5_3_2",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@IntervLocation", IntervLocation));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Any row of the intervention qualifies, and top 1 with descending LocAttribute returns
        /// the one with the highest location attribute, for example '98' ahead of '05'.
        /// </summary>
        public DataView CACS_IntervAss4_5_3_3(string GrouperYear, string IntervCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_IntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and ((IntervCode = @IntervCode" +
                             " and LocAttribute = '98') ");
            sqlSearch.Append("or (IntervCode = @IntervCode )) order by LocAttribute desc");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_IntervAss4_5_3_3",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// First intervention-split row for a year and split code. top 1 has no order by, so with
        /// several matches which row comes back is not defined.
        /// </summary>
        public DataView CACS_Interv_Split4_5_3_4(string GrouperYear, string IntervSplitCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_INTERVENTION_SPLIT ");
            sqlSearch.Append("where METHODOLOGY_YEAR = @GrouperYear AND INTERVENTION_SPLIT_CODE = @IntervSplitCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Interv_Split4_5_3_4",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervSplitCode", IntervSplitCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// First anaesthetic split row for a year, split code, anaesthetic flag and technique.
        /// </summary>
        public DataView CACS_Interv_Split4_5_6_2(string GrouperYear, string IntervSplitCode, string AnestFlag,
            string AnestTech) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_InterAnaesSplit ");
            sqlSearch.Append("where GYear = @GrouperYear AND IntervSplit = @IntervSplitCode" +
                             " AND AnaesFlag = @AnestFlag ");
            sqlSearch.Append(" AND AnaesTech = @AnestTech  ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Interv_Split4_5_6_2",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervSplitCode", IntervSplitCode),
                new SqlParameter("@AnestFlag", AnestFlag), new SqlParameter("@AnestTech", AnestTech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Picks between the catch-all '98' row and the row for the given location. When both
        /// exist, descending LocAttribute puts '98' first, ahead of '05'; only a location sorting
        /// above '98' would win instead.
        /// </summary>
        public DataView CACS_IntervAss(string GrouperYear, string IntervCode, string IntervLocation) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_IntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and ((IntervCode = @IntervCode" +
                             " and LocAttribute = '98') ");
            sqlSearch.Append("or (IntervCode = @IntervCode and LocAttribute = @IntervLocation" +
                             ")) order by LocAttribute desc");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_IntervAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@IntervLocation", IntervLocation));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// All anaesthetic split rows for a year, split, technique and flag, with no top limit.
        /// </summary>
        public DataView CACS_InterAnaesSplit(string GrouperYear, string IntervSplit, string AnesTech1, string AnesFlag) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_InterAnaesSplit ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervSplit = @IntervSplit" +
                             " and AnaesTech = @AnesTech1 and AnaesFlag = @AnesFlag");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_InterAnaesSplit",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervSplit", IntervSplit),
                new SqlParameter("@AnesTech1", AnesTech1), new SqlParameter("@AnesFlag", AnesFlag));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rehab intervention rows for a year, intervention, status attribute and program area.
        /// </summary>
        public DataView CACS_RehabInterv(string GrouperYear, string IntervCode, string StatusAtt, string ProgramArea) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_RehabInterv ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode = @IntervCode" +
                             " and StatusAttribute = @StatusAtt and ProgramArea = @ProgramArea");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_RehabInterv",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@StatusAtt", StatusAtt), new SqlParameter("@ProgramArea", ProgramArea));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rehab diagnosis split rows for a year and diagnosis.
        /// </summary>
        public DataView CACS_RehabDiagSplitAss(string GrouperYear, string DiagCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_RehabDiagSplitAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and DiagCode = @DiagCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_RehabDiagSplitAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DiagCode", DiagCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rehab intervention-category rows for a year, diagnosis split and category.
        /// </summary>
        public DataView CACS_RehabIntervCatAss(string GrouperYear, string RehabSplit, string RehabIntervCat) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_RehabIntervCatAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and DiagSplit = @RehabSplit" +
                             " and IntervCat = @RehabIntervCat");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_RehabIntervCatAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@RehabSplit", RehabSplit),
                new SqlParameter("@RehabIntervCat", RehabIntervCat));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Mental-health intervention rows matched on program area.
        /// </summary>
        public DataView CACS_MHIntervAss(string GrouperYear, string IntervCode, string ProgramArea) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MHIntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode = @IntervCode" +
                             " and ProgramArea = @ProgramArea");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MHIntervAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@ProgramArea", ProgramArea));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// The same table matched on extent attribute instead of program area.
        /// </summary>
        public DataView CACS_MHIntervAssE(string GrouperYear, string IntervCode, string ExtentCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MHIntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode = @IntervCode" +
                             " and ExtentAttribute = @ExtentCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MHIntervAssE",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@ExtentCode", ExtentCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// The same table matched on status attribute; its result table shares the name
        /// CACS_MHIntervAssE, which matters only within this call's DataSet.
        /// </summary>
        public DataView CACS_MHIntervAssS(string GrouperYear, string IntervCode, string StatusCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MHIntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode = @IntervCode" +
                             " and StatusAttribute = @StatusCode");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MHIntervAssE",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode),
                new SqlParameter("@StatusCode", StatusCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// The catch-all row of the intervention, with status, extent and program area all '98'.
        /// </summary>
        public DataView CACS_MHIntervAss98(string GrouperYear, string IntervCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MHIntervAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode = @IntervCode" +
                             " and StatusAttribute = '98' and ExtentAttribute = '98' and ProgramArea = '98'");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MHIntervAss98",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Diagnosis-type rows for a year, diagnosis and mental-health intervention split.
        /// </summary>
        public DataView CACS_MHDiagTypeAss(string GrouperYear, string DiagCode, string MHIntervSplit) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MHDiagTypeAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and DiagCode = @DiagCode" +
                             " and MHIntervSplit = @MHIntervSplit");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MHDiagTypeAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DiagCode", DiagCode),
                new SqlParameter("@MHIntervSplit", MHIntervSplit));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Minor investigative technique rows for the abstract's own interventions, which are read
        /// from mainDataHolding rather than passed in.
        /// </summary>
        public DataView CACS_MinorInvestTech(string GrouperYear) {
            string strIntervCode = "";
            var intervCodes = new List<SqlParameter> { new SqlParameter("@GrouperYear", GrouperYear) };

            // Walks the intervention array up to its upper bound. GetIntervOOHCodes is read at the
            // same index, so it must be at least as long.
            for (int intArray = 0; intArray <= mainDataHolding.GetinterventionCodes.GetUpperBound(0); intArray++) {

                // Skips empty slots and interventions marked "Y" in GetIntervOOHCodes.
                if (!string.IsNullOrEmpty(mainDataHolding.GetinterventionCodes[intArray]) && mainDataHolding.GetIntervOOHCodes[intArray] != "Y") {
                    if (strIntervCode == "")
                        strIntervCode = "@interv" + intArray;
                    else
                        strIntervCode = strIntervCode + ", @interv" + intArray;
                    // Parameter names carry the array index, so codes at slots 0 and 2 become
                    // @interv0 and @interv2 and never collide.
                    intervCodes.Add(new SqlParameter("@interv" + intArray, mainDataHolding.GetinterventionCodes[intArray]));

                }
            }

            // With no usable code the list becomes IN (''), which matches only rows whose
            // IntervCode is an empty string.
            if (strIntervCode == "") strIntervCode = "''";
            DataView myView = new DataView();



            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MinorInvestTech ");
            // The IN list holds only parameter names, so each code travels as its own parameter.
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode in (" + strIntervCode + ")");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MinorInvestTech", intervCodes.ToArray());
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Minor investigative split rows for a year and first split code.
        /// </summary>
        public DataView CACS_MinorInvestTechSplit(string GrouperYear, string CACSSplit1) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_MinorInvestTechSplit ");
            sqlSearch.Append(" where GYear = @GrouperYear and CACSSplit1 = @CACSSplit1");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MinorInvestTechSplit",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACSSplit1", CACSSplit1));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// The age used is mainDataHolding.AgeUnits whenever CorrectAgeUnits applies; otherwise the
        /// AgeUnits argument is used as passed. Either way the number is written into the text as a
        /// quoted literal.
        /// </summary>
        public DataView CACS_AgeSplit(string GrouperYear, string CACSSplit2, int AgeUnits) {
            // CorrectAgeUnits rewrites the shared AgeUnits before it is read here, so for an
            // InstType "5" record with age code "M" and 18 units the query uses '1'.
            if (CorrectAgeUnits()) AgeUnits = mainDataHolding.AgeUnits;
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_AgeSplit ");
            sqlSearch.Append(" where GYear = @GrouperYear and CACSSplit2 = @CACSSplit2 and AgeYears = '" +
                             AgeUnits.ToString() + "'");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_AgeSplit",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACSSplit2", CACSSplit2));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Like CACS_MajorInvestTech, but interventions whose status code is "A" are also left out;
        /// GetIntervStatusCodes must be as long as the code array.
        /// </summary>
        public DataView CACS_MajorInvestTech2010(string GrouperYear) {
            string strIntervCode = "";
            var intervCodes = new List<SqlParameter> { new SqlParameter("@GrouperYear", GrouperYear) };
            for (int intArray = 0; intArray <= mainDataHolding.GetinterventionCodes.GetUpperBound(0); intArray++) {
                if (!string.IsNullOrEmpty(mainDataHolding.GetinterventionCodes[intArray])
                    && mainDataHolding.GetIntervOOHCodes[intArray] != "Y"
                    && mainDataHolding.GetIntervStatusCodes[intArray] != "A") {

                    if (strIntervCode == "")
                        strIntervCode = "@interv" + intArray;
                    else
                        strIntervCode = strIntervCode + ", @interv" + intArray;
                    intervCodes.Add(new SqlParameter("@interv" + intArray, mainDataHolding.GetinterventionCodes[intArray]));

                }
            }
            if (strIntervCode == "") strIntervCode = "''";
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_MajorInvestTech ");
            // top 1 with order by MajorInvTechRank returns the row with the lowest rank value
            // among the listed codes.
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode in (" + strIntervCode +
                             ") order by MajorInvTechRank");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MajorInvestTech", intervCodes.ToArray());
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Builds the same parameterised IN list as CACS_MinorInvestTech, leaving out empty slots
        /// and OOH "Y" entries, and keeps only the lowest-ranked match.
        /// </summary>
        public DataView CACS_MajorInvestTech(string GrouperYear) {
            string strIntervCode = "";
            var intervCodes = new List<SqlParameter> { new SqlParameter("@GrouperYear", GrouperYear) };

            for (int intArray = 0; intArray <= mainDataHolding.GetinterventionCodes.GetUpperBound(0); intArray++) {

                if (!string.IsNullOrEmpty(mainDataHolding.GetinterventionCodes[intArray])
                    && mainDataHolding.GetIntervOOHCodes[intArray] != "Y") {
                    if (strIntervCode == "")
                        strIntervCode = "@interv" + intArray;
                    else
                        strIntervCode = strIntervCode + ", @interv" + intArray;
                    intervCodes.Add(new SqlParameter("@interv" + intArray, mainDataHolding.GetinterventionCodes[intArray]));

                }
            }

            if (strIntervCode == "") strIntervCode = "''";
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from Grouper_CACS_MajorInvestTech ");
            sqlSearch.Append(" where GYear = @GrouperYear and IntervCode in (" + strIntervCode +
                             ") order by MajorInvTechRank");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_MajorInvestTech", intervCodes.ToArray());
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// VisitDisposition is matched against mainDataHolding.DischargeDisp rather than an
        /// argument, so the holder must carry the current visit's disposition.
        /// </summary>
        public DataView CACS_WeightAss(string GrouperYear, string CACSCode, string MajorInvestTech) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from Grouper_CACS_WeightAss ");
            sqlSearch.Append(" where GYear = @GrouperYear and CACSCode = @CACSCode" +
                             " and VisitDisposition = @DischargeDisp ");
            sqlSearch.Append(" and MajorInvestTech = @MajorInvestTech");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_WeightAss",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACSCode", CACSCode),
                new SqlParameter("@DischargeDisp", mainDataHolding.DischargeDisp), new SqlParameter("@MajorInvestTech", MajorInvestTech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rows from tGrouper_CACS_PAC10 for a CACS, visit disposition and year.
        /// </summary>
        public DataView CACS_PAC10Post2006(string GrouperYear, string CACSValue, string DischargeDisp) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("select * from tGrouper_CACS_PAC10 where CACS = @CACSValue");
            sqlSearch.Append(" and VisitDisposition = @DischargeDisp and cacs_year = @GrouperYear");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10Post2006", new SqlParameter("@CACSValue", CACSValue),
                new SqlParameter("@DischargeDisp", DischargeDisp), new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// IntervCode is placed inside IN (...) exactly as written, so it must already form a list
        /// the SQL parser accepts. Blank text selects MITCode 0 instead.
        /// </summary>
        public DataView CACS_PAC10Post2007(string GrouperYear, string CACSValue, string DischargeDisp, string VisitType, string IntervCode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("select * from tGrouper_CACS_PAC10_2007 where cacs_year = @GrouperYear and CACS = @CACSValue");
            sqlSearch.Append(" and VisitDisposition = @DischargeDisp and  visittype = @VisitType");



            // Trim means a value made only of spaces also counts as blank.
            if (IntervCode.Trim() == "") {
                sqlSearch.Append(" and MITCode = 0 ");
            }
            else {
                // Takes the highest MITCode among the listed interventions for the year. isnull
                // turns "none found" into 0, the same as the blank case.
                sqlSearch.Append(" and MITCode = isnull((select max(MITCode) from tGrouper_CACS_PAC10_MITCode where CACS_Year = @GrouperYear" +
                                 " and InterventionCode in (" + IntervCode + ")), 0)");
            }

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10Post2006", new SqlParameter("@GrouperYear", GrouperYear),
                new SqlParameter("@CACSValue", CACSValue), new SqlParameter("@DischargeDisp", DischargeDisp), new SqlParameter("@VisitType", VisitType));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// First LLU_DPGON10 row for the year and the first intervention in mainDataHolding.
        /// SearchNull chooses between rows whose location attribute is NULL and rows whose location
        /// attribute equals the first status code; both parameters are sent either way.
        /// </summary>
        public DataView CACS_PAC10(string GrouperYear, bool SearchNull) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from LLU_DPGON10 ");

            if (SearchNull)
                sqlSearch.Append(" where DPGYear = @GrouperYear and ProcedureCode = @GetinterventionCodes0" +
                                 " AND ProcLocationAttribute is null");
            else
                sqlSearch.Append(" where DPGYear = @GrouperYear and ProcedureCode = @GetinterventionCodes0" +
                                 " AND ProcLocationAttribute = @GetIntervStatusCodes0");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@GetinterventionCodes0", mainDataHolding.GetinterventionCodes[0]),
                new SqlParameter("@GetIntervStatusCodes0", mainDataHolding.GetIntervStatusCodes[0]));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// First row for the year whose dpgcode is '98'.
        /// </summary>
        public DataView CACS_PAC10_98(string GrouperYear) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from LLU_DPGON10 ");
            sqlSearch.Append(" where DPGYear = @GrouperYear and dpgcode = '98'");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10_98", new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// First CACS_DPGON row for the year; an empty view means the year has no row.
        /// </summary>
        public DataView CACS_PAC10Validate(string GrouperYear) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from CACS_DPGON ");
            sqlSearch.Append(" where CACSYear = @GrouperYear");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10Validate", new SqlParameter("@GrouperYear", GrouperYear));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Joins the abstract's MISCode to LU_MISCode and returns that code's CIHIValue column.
        /// </summary>
        public DataView CACS_PAC10ValidateMIS(string AbstractID) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("select CIHIValue from ab_Abstract join LU_MISCode on MISCode = code where abstractid = @AbstractID");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10ValidateMIS", new SqlParameter("@AbstractID", AbstractID));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HospitalCode is an int appended as a number, so no quoting is needed and no parameter is
        /// passed.
        /// </summary>
        public DataView SearchHospitalProfile(int HospitalCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from H_HospitalProfile ");
            sqlSearch.Append(" where code = " + HospitalCode);

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10HospitalProfile");
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// For records with InstType "5" whose age code is not "Y", rewrites
        /// mainDataHolding.AgeUnits: 12 to 23 months becomes 1 and anything else becomes 0, so "M"
        /// 18 gives 1, "M" 6 gives 0 and "D" 20 gives 0. It returns true when it rewrote. A repeat
        /// call sees the new number: after 18 became 1, another call finds 1 outside 12–23 and sets
        /// 0.
        /// </summary>
        private bool CorrectAgeUnits() {
            // Records of any other institution type, and year-based ages, leave AgeUnits untouched
            // and return false.
            if (mainDataHolding.InstType == "5" && mainDataHolding.AgeCode != "Y") {
                if (mainDataHolding.AgeCode == "M" && mainDataHolding.AgeUnits <= 23 && mainDataHolding.AgeUnits >= 12) {
                    mainDataHolding.AgeUnits = 1;
                }
                else {
                    mainDataHolding.AgeUnits = 0;
                }
                // true tells the caller to read the rewritten AgeUnits from mainDataHolding.
                return true;
            }
            return false;
        }

        ///////////////////////////////     CACS Onlineocs   /////////////////////////
        #region CACS - Method added for CACS Onlineocs - Jul 2010
        public DataView CACS_Ambulatory_Diag_Assign(string GrouperYear, string LOGIC_TYPE_CODE, string CACS_PARTIIOIN_CODE,
                                                    string DIAG_CODE, string Gender) {
            // Ambulatory diagnosis assignment for a year, logic type, partition and diagnosis.
            // isnull on gender_code lets rows without a gender match an empty or null Gender.
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Ambulatory_Diag_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and diag_code = @DIAG_CODE and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_PARTIIOIN_CODE ");
            sqlSearch.Append(" and isnull(gender_code, '') = @Gender ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Ambulatory_Diag_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DIAG_CODE", DIAG_CODE),
                new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE), new SqlParameter("@CACS_PARTIIOIN_CODE", CACS_PARTIIOIN_CODE),
                new SqlParameter("@Gender", Gender));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Ambulatory intervention assignment. All three attributes are plain equalities, so a NULL
        /// attribute column never matches.
        /// </summary>
        public DataView CACS_Ambulatory_Interv_Assign(string GrouperYear, string LOGIC_TYPE_CODE, string INTERV_CODE, string INTERV_STATUS,
                                                     string INTERV_LOCATION, string INTERV_EXTENT) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Ambulatory_Interv_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and INTERV_CODE = @INTERV_CODE and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and status_attribute_code = @INTERV_STATUS ");
            sqlSearch.Append(" and location_attribute_code = @INTERV_LOCATION ");
            sqlSearch.Append(" and extent_attribute_code = @INTERV_EXTENT ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Ambulatory_Interv_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@INTERV_CODE", INTERV_CODE),
                new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE), new SqlParameter("@INTERV_STATUS", INTERV_STATUS),
                new SqlParameter("@INTERV_LOCATION", INTERV_LOCATION), new SqlParameter("@INTERV_EXTENT", INTERV_EXTENT));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Emergency-department diagnosis assignment, with the same isnull gender matching as the
        /// ambulatory version.
        /// </summary>
        public DataView CACS_ED_Diag_Assign(string GrouperYear, string LOGIC_TYPE_CODE, string CACS_PARTIIOIN_CODE, string DIAG_CODE,
                                           string Gender) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_ED_Diag_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and diag_code = @DIAG_CODE and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_PARTIIOIN_CODE ");
            sqlSearch.Append(" and isnull(gender_code, '') = @Gender ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_ED_Diag_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@DIAG_CODE", DIAG_CODE),
                new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE), new SqlParameter("@CACS_PARTIIOIN_CODE", CACS_PARTIIOIN_CODE),
                new SqlParameter("@Gender", Gender));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Emergency-department intervention assignment, with plain equality on all three
        /// attributes.
        /// </summary>
        public DataView CACS_ED_Interv_Assign(string GrouperYear, string LOGIC_TYPE_CODE, string INTERV_CODE, string INTERV_STATUS,
                                            string INTERV_LOCATION, string INTERV_EXTENT) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_ED_Interv_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and INTERV_CODE = @INTERV_CODE and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and status_attribute_code = @INTERV_STATUS ");
            sqlSearch.Append(" and location_attribute_code = @INTERV_LOCATION ");
            sqlSearch.Append(" and extent_attribute_code = @INTERV_EXTENT ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_ED_Interv_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@INTERV_CODE", INTERV_CODE),
                new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE), new SqlParameter("@INTERV_STATUS", INTERV_STATUS),
                new SqlParameter("@INTERV_LOCATION", INTERV_LOCATION), new SqlParameter("@INTERV_EXTENT", INTERV_EXTENT));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Rehab program-area assignment for a year, logic type, partition and program area.
        /// </summary>
        public DataView CACS_Reahb_Program_Assign(string GrouperYear, string LOGIC_TYPE_CODE, string CACS_PARTITIO_CODE, string PROGRAM_AREA_CODE) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Rehab_Program_Aarea_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_PARTITIO_CODE ");
            sqlSearch.Append(" and program_area_code = @PROGRAM_AREA_CODE ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Reahb_Program_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE),
                new SqlParameter("@CACS_PARTITIO_CODE", CACS_PARTITIO_CODE), new SqlParameter("@PROGRAM_AREA_CODE", PROGRAM_AREA_CODE));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Branch logic rows for a year, logic type, partition and branch.
        /// </summary>
        public DataView CACS_Branch_Logic(string GrouperYear, string LOGIC_TYPE_CODE, string CACS_PARTITIO_CODE, string Branch_Code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Branch_Logic ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_PARTITIO_CODE ");
            sqlSearch.Append(" and branch_code = @Branch_Code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Branch_Logic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE),
                new SqlParameter("@CACS_PARTITIO_CODE", CACS_PARTITIO_CODE), new SqlParameter("@Branch_Code", Branch_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Split definition rows for a year and split code.
        /// </summary>
        public DataView CACS_Split(string GrouperYear, string splitcode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Split ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and cacs_split_code = @splitcode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Split",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@splitcode", splitcode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// Split-intervention rows; the intervention and all three attributes must match exactly.
        /// </summary>
        public DataView CACS_Split_Intervention(string GrouperYear, string splitcode, string interv_code, string status_attribute,
                                               string location_attribute, string extent_attribute) {
            DataView myView = new DataView();



            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Split_Interv ");
            sqlSearch.Append(" where methodology_year = @GrouperYear and cacs_split_code = @splitcode ");
            sqlSearch.Append(" and interv_code = @interv_code ");
            sqlSearch.Append(" and status_attribute_code = @status_attribute ");
            sqlSearch.Append(" and location_attribute_code = @location_attribute ");
            sqlSearch.Append(" and extent_attribute_code = @extent_attribute ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Split_Intervention",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@splitcode", splitcode),
                new SqlParameter("@interv_code", interv_code), new SqlParameter("@status_attribute", status_attribute),
                new SqlParameter("@location_attribute", location_attribute), new SqlParameter("@extent_attribute", extent_attribute));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// Resolves the CACS for a full path: year, logic type, partition, branch and four splits,
        /// all compared with plain '='.
        /// </summary>
        public DataView CACS_Logic(string GrouperYear, string Logic_type_Code, string CACS_Partition_Code, string Branch_Code, string Split1,
                                  string Split2, string Split3, string Split4) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Logic ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and logic_type_code = @Logic_type_Code ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_Partition_Code ");
            sqlSearch.Append(" and branch_code = @Branch_Code ");
            sqlSearch.Append(" and cacs_split1_code = @Split1 ");
            sqlSearch.Append(" and cacs_split2_code = @Split2 ");
            sqlSearch.Append(" and cacs_split3_code = @Split3 ");
            sqlSearch.Append(" and cacs_split4_code = @Split4 ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Logic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@Logic_type_Code", Logic_type_Code),
                new SqlParameter("@CACS_Partition_Code", CACS_Partition_Code), new SqlParameter("@Branch_Code", Branch_Code),
                new SqlParameter("@Split1", Split1), new SqlParameter("@Split2", Split2), new SqlParameter("@Split3", Split3),
                new SqlParameter("@Split4", Split4));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Reads tGrouper_CMG_INPATIENT_CACS_EXCLUSION; a row for the year and CACS code means that
        /// code is listed there.
        /// </summary>
        public DataView CACS_INPATIENT_CACS_EXCLUSION(string GrouperYear, string cacs_Code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CMG_INPATIENT_CACS_EXCLUSION ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @cacs_Code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_INPATIENT_CACS_EXCLUSION",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@cacs_Code", cacs_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// age_num is matched against AgeNumber sent as text, for example '45'.
        /// </summary>
        public DataView CACS_Age_Category_Assign(string GrouperYear, string AgeCode, string AgeNumber) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Age_Category_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and age_code = @AgeCode ");
            sqlSearch.Append(" and age_num = @AgeNumber ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Age_Category_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@AgeCode", AgeCode), new SqlParameter("@AgeNumber", AgeNumber));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Investigative-technique category for an intervention and its three attributes, all plain
        /// equalities.
        /// </summary>
        public DataView CACS_Inv_Tech_Category_Assign(string GrouperYear, string interv_code, string status_attribute,
                                                      string location_attribute, string extent_attribute) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Inv_Tech_Category_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and interv_code = @interv_code ");
            sqlSearch.Append(" and status_attribute_code = @status_attribute ");
            sqlSearch.Append(" and location_attribute_code = @location_attribute ");
            sqlSearch.Append(" and extent_attribute_code = @extent_attribute ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Inv_Tech_Category_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@interv_code", interv_code),
                new SqlParameter("@status_attribute", status_attribute), new SqlParameter("@location_attribute", location_attribute),
                new SqlParameter("@extent_attribute", extent_attribute));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Anaesthetic assignment rows for a year and technique code.
        /// </summary>
        public DataView CACS_Aanaesthetic_Assign(string GrouperYear, string anaesthetic_tech) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Aanaesthetic_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and anaesthetic_technique_code = @anaesthetic_tech ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Aanaesthetic_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@anaesthetic_tech", anaesthetic_tech));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Base RIW row for a CACS, age category and anaesthetic code.
        /// </summary>
        public DataView CACS_Base_RIW(string GrouperYear, string CACS_CODE, string Age_Category_Code, string anaesthetic_code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Base_Riw ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @CACS_CODE ");
            sqlSearch.Append(" and cacs_age_category_code = @Age_Category_Code ");
            sqlSearch.Append(" and cacs_anaesthetic_code = @anaesthetic_code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Base_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE),
                new SqlParameter("@Age_Category_Code", Age_Category_Code), new SqlParameter("@anaesthetic_code", anaesthetic_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Investigative-technique RIW row keyed by CACS, age category, category code and count
        /// code.
        /// </summary>
        public DataView CACS_Inv_Tech_RIW(string GrouperYear, string CACS_CODE, string CACS_Age_Category, string inv_tech_category_code,
                                         string inv_tech_cnt_code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Inv_Tech_RIW ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @CACS_CODE ");
            sqlSearch.Append(" and cacs_age_category_code = @CACS_Age_Category ");
            sqlSearch.Append(" and cacs_inv_tech_category_code = @inv_tech_category_code ");
            sqlSearch.Append(" and cacs_inv_tech_cnt_code = @inv_tech_cnt_code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Inv_Tech_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE),
                new SqlParameter("@CACS_Age_Category", CACS_Age_Category), new SqlParameter("@inv_tech_category_code", inv_tech_category_code),
                new SqlParameter("@inv_tech_cnt_code", inv_tech_cnt_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// Same table as CACS_Inv_Tech_RIW but without the age-category filter, so the row for
        /// every age category of the combination is returned.
        /// </summary>
        public DataView CACS_Inv_Tech_RIW_2012(string GrouperYear, string CACS_CODE, string inv_tech_category_code,
                                               string inv_tech_cnt_code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Inv_Tech_RIW ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @CACS_CODE ");
            sqlSearch.Append(" and cacs_inv_tech_category_code = @inv_tech_category_code ");
            sqlSearch.Append(" and cacs_inv_tech_cnt_code = @inv_tech_cnt_code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Inv_Tech_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE),
                new SqlParameter("@inv_tech_category_code", inv_tech_category_code), new SqlParameter("@inv_tech_cnt_code", inv_tech_cnt_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Interaction block rows for a year and block number.
        /// </summary>
        public DataView CACS_Interaction_Block(string GrouperYear, string block_num) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Interaction_Block ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and block_num = @block_num ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Interaction_Block",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@block_num", block_num));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Interaction RIW row for a block, CACS and three values, each matched exactly.
        /// </summary>
        public DataView CACS_Interaction_RIW(string GrouperYear, string block_num, string cacs_code, string variable1,
                                            string variable2, string variable3) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Interaction_RIW ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and block_num = @block_num ");
            sqlSearch.Append(" and cacs_code = @cacs_code ");
            sqlSearch.Append(" and value1 = @variable1 ");
            sqlSearch.Append(" and value2 = @variable2 ");
            sqlSearch.Append(" and value3 = @variable3 ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Interaction_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@block_num", block_num), new SqlParameter("@cacs_code", cacs_code),
                new SqlParameter("@variable1", variable1), new SqlParameter("@variable2", variable2), new SqlParameter("@variable3", variable3));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Full tGrouper_CACS_CACS row for a year and CACS code.
        /// </summary>
        public DataView CACS_GetDescripiton(string GrouperYear, string CACS_CODE) {
            DataView myView = new DataView();

            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_CACS ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append("  and cacs_code = @CACS_CODE ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "GetDescripiton",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Visit-disposition split rows for a year, split code and disposition code.
        /// </summary>
        public DataView CACS_Split_Visit_Disp(string GrouperYear, string cacs_split_code, string visit_disp_code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_Split_Visit_Disp ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_split_code = @cacs_split_code ");
            sqlSearch.Append(" and visit_disp_code = @visit_disp_code ");
            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_Split_Visit_Disp",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@cacs_split_code", cacs_split_code),
                new SqlParameter("@visit_disp_code", visit_disp_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Mode-of-visit split rows for a year, split code and mode code.
        /// </summary>
        public DataView CACS_SPLIT_MODE_OF_VISIT(string GrouperYear, string cacs_split_code, string mode_of_visit) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_SPLIT_MODE_OF_VISIT ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_split_code = @cacs_split_code ");
            sqlSearch.Append(" and mode_of_visit_code = @mode_of_visit ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_SPLIT_MODE_OF_VISIT",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@cacs_split_code", cacs_split_code),
                new SqlParameter("@mode_of_visit", mode_of_visit));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// Emergency-department intervention mapping for a year and intervention code.
        /// </summary>
        public DataView CACS_ED_INTERV_MAP(string GrouperYear, string edInvestigativeTechnology) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_ED_INTERV_MAP  ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_ed_interv_code = @edInvestigativeTechnology ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_ED_INTERV_MAP",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@edInvestigativeTechnology", edInvestigativeTechnology));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// Emergency-department branch assignment. isnull on DIAG_BRANCH_CODE lets rows with no
        /// diagnosis branch match an empty or null argument.
        /// </summary>
        public DataView CACS_ED_INTERV_BRANCH_ASSIGN(string grouperYear, string LOGIC_TYPE_CODE,
                                                                 string CACS_PARTIIOIN_CODE, string INTERV_BRANCH_CODE,
                                                                 string DIAG_BRANCH_CODE) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_CACS_ED_INTERV_BRANCH_ASSIGN ");
            sqlSearch.Append(" where methodology_year = @grouperYear and logic_type_code = @LOGIC_TYPE_CODE ");
            sqlSearch.Append(" and cacs_partition_code = @CACS_PARTIIOIN_CODE ");
            sqlSearch.Append(" and INTERV_BRANCH_CODE = @INTERV_BRANCH_CODE  ");
            sqlSearch.Append(" and isnull(DIAG_BRANCH_CODE, '') = @DIAG_BRANCH_CODE ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_ED_INTERV_BRANCH_ASSIGN",
                new SqlParameter("@grouperYear", grouperYear), new SqlParameter("@LOGIC_TYPE_CODE", LOGIC_TYPE_CODE),
                new SqlParameter("@CACS_PARTIIOIN_CODE", CACS_PARTIIOIN_CODE), new SqlParameter("@INTERV_BRANCH_CODE", INTERV_BRANCH_CODE),
                new SqlParameter("@DIAG_BRANCH_CODE", DIAG_BRANCH_CODE));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        /// <summary>
        /// First row for an emergency-department intervention code. The year column here is
        /// fiscal_year, and the result table borrows the name CACS_PAC10HospitalProfile.
        /// </summary>
        public DataView CACS_ED_CCI_INTERV(string GrouperYear, string edCCIValue) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT top 1 * from tGrouper_CACS_ED_CCI_INTERV ");
            sqlSearch.Append(" where fiscal_year = @GrouperYear and ed_cci_interv_code = @edCCIValue");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "CACS_PAC10HospitalProfile",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@edCCIValue", edCCIValue));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }
        #endregion
        ///////////////////////////////     END OF CACS   /////////////////////////

        #region "HBAM related DB methods added May 30, 2012"

        public DataView HBAM_CACS_Base_RIW(string GrouperYear, string CACS_CODE, string Age_Category_Code, string anaesthetic_code) {
            // Base RIW from tGrouper_PROV_CACS_BASE_RIW, with the same filters as CACS_Base_RIW.
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_PROV_CACS_BASE_RIW  ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @CACS_CODE ");
            sqlSearch.Append(" and cacs_age_category_code = @Age_Category_Code ");
            sqlSearch.Append(" and cacs_anaesthetic_code = @anaesthetic_code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_CACS_Base_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE),
                new SqlParameter("@Age_Category_Code", Age_Category_Code), new SqlParameter("@anaesthetic_code", anaesthetic_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Investigative-technique RIW from tGrouper_Prov_CACS_Inv_Tech_RIW, with no age-category
        /// filter.
        /// </summary>
        public DataView HBAM_CACS_Inv_Tech_RIW(string GrouperYear, string CACS_CODE, string inv_tech_category_code,
                                         string inv_tech_cnt_code) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_Prov_CACS_Inv_Tech_RIW ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cacs_code = @CACS_CODE ");
            sqlSearch.Append(" and cacs_inv_tech_category_code = @inv_tech_category_code ");
            sqlSearch.Append(" and cacs_inv_tech_cnt_code = @inv_tech_cnt_code ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBSM_CACS_Inv_Tech_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CACS_CODE", CACS_CODE),
                new SqlParameter("@inv_tech_category_code", inv_tech_category_code), new SqlParameter("@inv_tech_cnt_code", inv_tech_cnt_code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Interaction RIW from tGrouper_Prov_CACS_Interaction_RIW, with the same six filters as
        /// CACS_Interaction_RIW.
        /// </summary>
        public DataView HBAM_CACS_Interaction_RIW(string GrouperYear, string block_num, string cacs_code, string variable1,
                                            string variable2, string variable3) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_Prov_CACS_Interaction_RIW ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and block_num = @block_num ");
            sqlSearch.Append(" and cacs_code = @cacs_code ");
            sqlSearch.Append(" and value1 = @variable1 ");
            sqlSearch.Append(" and value2 = @variable2 ");
            sqlSearch.Append(" and value3 = @variable3 ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_CACS_Interaction_RIW",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@block_num", block_num), new SqlParameter("@cacs_code", cacs_code),
                new SqlParameter("@variable1", variable1), new SqlParameter("@variable2", variable2), new SqlParameter("@variable3", variable3));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HIG split definition rows for a year and split code.
        /// </summary>
        public DataView HBAM_HIG_Split(string GrouperYear, string Splitcode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Split ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_split_code = @Splitcode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Split",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@Splitcode", Splitcode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HIG branch logic rows for a year and CMG code.
        /// </summary>
        public DataView HBAM_HIG_Branch_Logic(string GrouperYear, string CMG) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Branch_Logic ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cmg_code = @CMG ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Branch_Logic",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMG", CMG));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HIG split-intervention rows for a classification, split and intervention; no attribute
        /// filters.
        /// </summary>
        public DataView HBAM_HIG_Split_Intervention(string GrouperYear, string ClassificationCode, string SplitCode, string IntervCode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Split_Interv ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and classification_code = @ClassificationCode ");
            sqlSearch.Append(" and hig_split_code = @SplitCode ");
            sqlSearch.Append(" and interv_code = @IntervCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Split_Interv",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@SplitCode", SplitCode), new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HIG split-diagnosis rows for a classification, split and diagnosis.
        /// </summary>
        public DataView HBAM_HIG_Split_Diagnosis(string GrouperYear, string ClassificationCode, string SplitCode, string DiagnosisCode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Split_Diag ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and classification_code = @ClassificationCode ");
            sqlSearch.Append(" and hig_split_code = @SplitCode ");
            sqlSearch.Append(" and diag_code = @DiagnosisCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Split_Diagnosis",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@SplitCode", SplitCode), new SqlParameter("@DiagnosisCode", DiagnosisCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Resolves the HIG from a CMG and four split codes, all plain equalities.
        /// </summary>
        public DataView HBAM_HIG_Assign(string GrouperYear, string CMG, string SplitCode1, string SplitCode2, string SplitCode3, string SplitCode4) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Logic ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and cmg_code = @CMG ");
            sqlSearch.Append(" and hig_split1_code = @SplitCode1 ");
            sqlSearch.Append(" and hig_split2_code = @SplitCode2 ");
            sqlSearch.Append(" and hig_split3_code = @SplitCode3 ");
            sqlSearch.Append(" and hig_split4_code = @SplitCode4 ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@CMG", CMG), new SqlParameter("@SplitCode1", SplitCode1),
                new SqlParameter("@SplitCode2", SplitCode2), new SqlParameter("@SplitCode3", SplitCode3),
                new SqlParameter("@SplitCode4", SplitCode4));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Base ELOS and weight row for a HIG code and year.
        /// </summary>
        public DataView HBAM_HIG_Base_Elos_Weight(string GrouperYear, string HIGCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Base_Elos_Weight ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Base_Elos_Weight",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Age-specific ELOS and weight row for a HIG code and age category.
        /// </summary>
        public DataView HBAM_HIG_Age_Elos_Weight(string GrouperYear, string HIGCode, string HIGAgeCategory) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Age_ELOS_Weight ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");
            sqlSearch.Append(" and hig_age_category_code = @HIGAgeCategory ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Age_Elos_Weight",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode),
                new SqlParameter("@HIGAgeCategory", HIGAgeCategory));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// HIG OOH assignment for a classification, HIG and intervention.
        /// </summary>
        public DataView HBAM_HIG_OOH_Assign(string GrouperYear, string ClassificationCode, string HIGCode, string IntervCode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_OOH_Assign ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and classification_code = @ClassificationCode ");
            sqlSearch.Append(" and hig_code = @HIGCode ");
            sqlSearch.Append(" and interv_code = @IntervCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_OOH_Assign",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@ClassificationCode", ClassificationCode),
                new SqlParameter("@HIGCode", HIGCode), new SqlParameter("@IntervCode", IntervCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// OOH factor rows for a HIG code and year.
        /// </summary>
        public DataView HBAM_HIG_OOH_Factor(string GrouperYear, string HIGCode) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_OOH_Factor ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_OOH_Factor",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Event ELOS and weight row for a HIG and intervention-event count code.
        /// </summary>
        public DataView HBAM_HIG_Event_ELOS_Weight(string GrouperYear, string HIGCode, string InterventionEvent) {
            DataView myView = new DataView();

            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Event_Elos_Weight ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");
            sqlSearch.Append(" and interv_event_cnt_code = @InterventionEvent ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Event_Weight",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode),
                new SqlParameter("@InterventionEvent", InterventionEvent));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Flagged-intervention ELOS and weight row for a HIG and category code.
        /// </summary>
        public DataView HBAM_HIG_FI_ELOS_Weight(string GrouperYear, string HIGCode, string FICategory) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_FI_Elos_Weight ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");
            sqlSearch.Append(" and flagged_interv_category_code = @FICategory ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_FI_Category",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode), new SqlParameter("@FICategory", FICategory));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Atypical percentile row for a HIG and atypical code.
        /// </summary>
        public DataView HBAM_HIG_FI_AtypicalPercentile(string GrouperYear, string HIGCode, string HIGAtypicalCode) {
            DataView myView = new DataView();


            //Create a dataset
            var sqlSearch = new StringBuilder("SELECT * from dbo.tGrouper_HIG_Atypical_Percentile ");
            sqlSearch.Append(" where methodology_year = @GrouperYear ");
            sqlSearch.Append(" and hig_code = @HIGCode ");
            sqlSearch.Append(" and hig_atypical_code = @HIGAtypicalCode ");

            DataSet dsSearch = new DataSet();
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HBAM_HIG_Atypical",
                new SqlParameter("@GrouperYear", GrouperYear), new SqlParameter("@HIGCode", HIGCode),
                new SqlParameter("@HIGAtypicalCode", HIGAtypicalCode));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        /// <summary>
        /// Full tGrouper_HIG row for a year and HIG code, from which the caller can read its
        /// description.
        /// </summary>
        public DataView HBAM_HIG_Get_Description(string Methodology_Year, string HIG_Code) {
            var sqlSearch = new StringBuilder();
            sqlSearch.Append(" select * from dbo.[tGrouper_HIG] ");
            sqlSearch.Append(" where METHODOLOGY_YEAR = @Methodology_Year ");
            sqlSearch.Append(" and HIG_CODE = @HIG_Code ");

            DataSet dsSearch = new DataSet();
            DataView myView;
            RePopulateDataset(sqlSearch.ToString(), daLookups, dsSearch, "HIG_Desc",
                new SqlParameter("@Methodology_Year", Methodology_Year), new SqlParameter("@HIG_Code", HIG_Code));
            myView = dsSearch.Tables[0].DefaultView;
            return myView;
        }

        #endregion

    }
}
