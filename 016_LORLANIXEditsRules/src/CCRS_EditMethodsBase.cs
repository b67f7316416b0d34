/*
 * Holds the shared database lookups and rule checks for a family of edit rules on an assessment
 * record, and declares the rule entry points that concrete rule classes must or may supply. The
 * Check_ methods read field elements from the module through cCommonMethods. Some bind those
 * values straight into a parameterised SQL query run through the cDataAccess singleton. Others
 * first call the Get_ helpers, which return an admission date, the latest earlier assessment date
 * or a count within the same link group, and then compare day differences. The class keeps no
 * instance state, so the helpers and checks can be called in any order and each call reads the
 * database afresh.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Linq;

using Messages = LORLANIX.ClassInterfaces.IMessages;
using Module = LORLANIX.ClassInterfaces.IModule;
using IFieldElement = LORLANIX.ClassInterfaces.IFieldElement;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Subclasses inherit the protected helpers and override the rule methods. The virtual rule
    /// methods have empty bodies and act as no-op defaults, while the abstract ones must be
    /// implemented by every concrete subclass.
    /// </summary>
    public abstract class CCRS_EditMethodsBase
    {
        /*********** Constructor ***********/

        internal CCRS_EditMethodsBase(CachedLookUps cachedLookUps)
        {
        }
        /**********************/

        #region Private Methods

        protected bool CorrespondingAssessmentInValid (long linkID, long recordID, string visitDate)
        {
            // Any id of zero or below returns false at once without querying, so a record id of 0
            // never counts as having a corresponding assessment.
            if (linkID <= 0 || recordID <= 0)
                { return false; }

            // A row matches when it is another record (RecordID differs) in the same link group,
            // its IsDelete is NULL or 0, its status row holds both IsFileCreate 27090 and IsValid
            // 27082, and its visit date is strictly earlier than the given one. One such row is
            // enough for true.
            SqlCommand cmd = new SqlCommand
                ("select r.RecordID from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID " +
                 "inner join VH_Visit v on r.RecordID = v.RecordID " +
                 "where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090 and s.IsValid = 27082 " +
                 "and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate < @vDate ");
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            // The visit date is bound as a string, so its text must be in a form the database can
            // convert when it is compared with v.VisitDate.
            cmd.Parameters.Add(new SqlParameter("@vDate", visitDate));

            // The using block disposes the DataSet once the row count has been read. Only whether
            // any row exists matters here, not which rows they are.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    // A null DataSet is treated the same as an empty result. When the DataSet is
                    // not null, indexing Tables[0] assumes it holds at least one table.
                    if (ds == null || ds.Tables[0].Rows.Count == 0)
                        {
                            return false;
                        }
                    else
                        {
                            return true;
                        }
                }
        }
        
        /// <summary>
        /// Returns the AdmitDate of the record whose RecordID equals the argument and whose
        /// AssessmentType is 26041. The argument is named linkID, but it is compared with RecordID,
        /// not LinkID. When nothing is found the result is an empty string, so callers test the
        /// result with IsDate rather than for null.
        /// </summary>
        protected string Get_AdmitDate (long linkID)
        {
            SqlCommand cmd = new SqlCommand
                ("select v.AdmitDate from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "where r.AssessmentType = 26041 and r.RecordID= @lID ");
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));

            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            // A null scalar becomes an empty string. Any other value is returned as its ToString
            // text, with no date parsing done here.
            if (value == null)
                { return ""; }
            else
                { return value.ToString(); }
        }

        /// <summary>
        /// Picks the single latest VisitDate among assessments of types 26043, 26044, 26045 and
        /// 26047 in the link group, dated on or before the given date. Because the test uses
        /// "&lt;=", an assessment on the same day as the given date is a candidate. The result is
        /// an empty string when none exists.
        /// </summary>
        protected string Get_AssessmentDate(long linkID, string admitDate)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.LinkID = @lID and(v.VisitDate <= @aDate or(v.VisitDate = @aDate and v.AdmitDate < @aDate)) " +
                    "order by v.VisitDate desc ");
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@aDate", admitDate));

            // Check_C1339 and Check_C1330 use this string as the reference assessment date and
            // guard it with IsDate before any day arithmetic.
            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
            { return ""; }
            else
            { return value.ToString(); }
        }

        /// <summary>
        /// Finds the newest assessment of the listed types in the same link group, other than the
        /// current record, dated on or before assessDate. It returns that assessment's visit date
        /// only if the stored I2f code is non-zero and GetLookUpValidateValue for the current field
        /// element gives "1" for that code. Otherwise it returns an empty string. Only that single
        /// newest row is judged: if it fails the test, an older row that would pass is not looked
        /// at.
        /// </summary>
        protected string Get_PreviousAssessmentDate_I2f(long recordID, long linkID, string assessDate, IFieldElement fieldElement)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate, i.I2f from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecI i on r.RecordID = i.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.RecordID <> @rID  and r.LinkID = @lID and v.VisitDate <= @vDate " +
                    "order by v.VisitDate desc");
            // Excluding the current RecordID keeps the record being edited from being taken as its
            // own previous assessment, even when it is already stored with the same visit date.
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@vDate", assessDate));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd);
            // An empty result, or a null DataSet, gives an empty string, which the calling check
            // reads as "no previous assessment".
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                { return ""; }
            else
                {
                    // Columns are read by position: index 1 is the code and index 0 is the visit
                    // date, matching the select list. Reordering the select list would swap them.
                    int storedCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString());
                    // The stored code is validated against the lookup of the current record's
                    // field element, not a separate one. For example, a stored code of 0 returns
                    // empty at once, and a non-zero code returns the date only when the lookup
                    // gives "1".
                    if (storedCode == 0 || cCommonMethods.GetLookUpValidateValue(fieldElement, storedCode) != "1")
                        { return ""; }
                    else
                        { return ds.Tables[0].Rows[0][0].ToString(); }
                }
        }
        
        /// <summary>
        /// Same lookup as the I2f version, but it reads J1c from CCRS_SecJ, so only records that
        /// have a CCRS_SecJ row can be found. Check_C1388 is its caller.
        /// </summary>
        protected string Get_PreviousAssessmentDate_J1c(long recordID, long linkID, string assessDate, IFieldElement fieldElement)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate, j.J1c from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecJ j on r.RecordID = j.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.RecordID <> @rID and r.LinkID = @lID and v.VisitDate <= @vDate " +
                    "order by v.VisitDate desc");
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@vDate", assessDate));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                { return ""; }
            else
                {
                    // Column 1 holds J1c and column 0 the visit date. A zero code, or a code whose
                    // lookup value is not "1", yields an empty string.
                    int storedCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString());
                    if (storedCode == 0 || cCommonMethods.GetLookUpValidateValue(fieldElement, storedCode) != "1")
                        { return ""; }
                    else
                        { return ds.Tables[0].Rows[0][0].ToString(); }
                }
        }

        /// <summary>
        /// Same pattern again, reading J1h from CCRS_SecJ for Check_C1389. The newest qualifying
        /// row decides the result on its own.
        /// </summary>
        protected string Get_PreviousAssessmentDate_J1h(long recordID, long linkID, string assessDate, IFieldElement fieldElement)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate, j.J1h from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecJ j on r.RecordID = j.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.RecordID <> @rID and r.LinkID = @lID and v.VisitDate <= @vDate " +
                    "order by v.VisitDate desc");
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@vDate", assessDate));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                { return ""; }
            else
                {
                    // The date is returned only when J1h parses to a non-zero code that the
                    // current field's lookup validates as "1".
                    int storedCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString());
                    if (storedCode == 0 || cCommonMethods.GetLookUpValidateValue(fieldElement, storedCode) != "1")
                        { return ""; }
                    else
                        { return ds.Tables[0].Rows[0][0].ToString(); }
                }
        }

        /// <summary>
        /// Same pattern, reading J1j from CCRS_SecJ for Check_C1390. Records without a CCRS_SecJ
        /// row drop out of the inner join.
        /// </summary>
        protected string Get_PreviousAssessmentDate_J1j(long recordID, long linkID, string assessDate, IFieldElement fieldElement)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate, j.J1j from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecJ j on r.RecordID = j.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.RecordID <> @rID and r.LinkID = @lID and v.VisitDate <= @vDate " +
                    "order by v.VisitDate desc");
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@vDate", assessDate));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                { return ""; }
            else
                {
                    // The same validation as the other previous-date helpers, applied to the
                    // stored J1j code.
                    int storedCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString());
                    if (storedCode == 0 || cCommonMethods.GetLookUpValidateValue(fieldElement, storedCode) != "1")
                        { return ""; }
                    else
                        { return ds.Tables[0].Rows[0][0].ToString(); }
                }
        }

        /// <summary>
        /// Same pattern, reading J1o from CCRS_SecJ for Check_C1391.
        /// </summary>
        protected string Get_PreviousAssessmentDate_J1o(long recordID, long linkID, string assessDate, IFieldElement fieldElement)
        {
            SqlCommand cmd = new SqlCommand
                ("select top 1 v.VisitDate, j.J1o from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecJ j on r.RecordID = j.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) " +
                    "and r.RecordID <> @rID and r.LinkID = @lID and v.VisitDate <= @vDate " +
                    "order by v.VisitDate desc");
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@vDate", assessDate));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                { return ""; }
            else
                {
                    // The stored J1o code must be non-zero and validate to "1" before the visit
                    // date in column 0 is returned.
                    int storedCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString());
                    if (storedCode == 0 || cCommonMethods.GetLookUpValidateValue(fieldElement, storedCode) != "1")
                        { return ""; }
                    else
                        { return ds.Tables[0].Rows[0][0].ToString(); }
                }
        }

        /// <summary>
        /// Counts non-deleted records of types 26041 and 26042 in the link group whose AdmitDate
        /// lies strictly between admitDate and dischDate. Both bounds are exclusive, so an
        /// admission exactly on either date is not counted.
        /// </summary>
        protected int Get_AdmitCount(long linkID, string admitDate, string dischDate)
        {
            SqlCommand cmd = new SqlCommand
                ("select count(*) from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "where r.AssessmentType in (26041, 26042) and (r.IsDelete is null or r.IsDelete <> 1) " +
                    "and r.LinkID = @lID and v.AdmitDate > @aDate and v.AdmitDate < @dDate ");
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@aDate", admitDate));
            cmd.Parameters.Add(new SqlParameter("@dDate", dischDate));

            // A null scalar is read as a count of 0. Any other value goes through ParseInteger, so
            // the caller always receives an int.
            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
                {  return 0; }
            else
                {   return cCommonMethods.ParseInteger(value.ToString()); }
        }

        /// <summary>
        /// Counts non-deleted assessments of types 26043, 26044, 26045 and 26047 in the link group
        /// whose visit date is strictly before the given date. The inner join with CCRS_SecAD means
        /// records without a row there are not counted. Check_C1339 passes the current visit date
        /// in the parameter named admitDate.
        /// </summary>
        protected int Get_AssessmentCount(long linkID, string admitDate)
        {
            SqlCommand cmd = new SqlCommand
                ("select count(*) from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "inner join CCRS_SecAD ad on r.RecordID = ad.RecordID " +
                    "where r.AssessmentType in (26043, 26044, 26045, 26047) and (r.IsDelete is null or r.IsDelete <> 1) " +
                    "and r.LinkID = @lID and v.VisitDate < @aDate");
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@aDate", admitDate));

            // A null scalar is read as 0, which Check_C1339 treats as "no earlier assessment".
            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
                { return 0; }
            else
                { return cCommonMethods.ParseInteger(value.ToString()); }
        }

        /* Checking if more than one AD record exists for the same resident with the AD4 value */

        protected bool Check_C1362(Module module)
        {
            // The patient id comes from the system value of FK200211, and the admit date is
            // compared with the valid value of FK200302. The value named infoAD4, read from
            // FK200140, is bound as the institution number. The check is true when any other
            // record of type 26041 or 26042 matches all three.
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200211", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);
            IFieldElement infoAD4 = cCommonMethods.GetFieldElement(module, "FK200140", 1);
            SqlCommand cmd = new SqlCommand
                ("select count(*) from VH_Record r " +
                 "inner join VH_Visit v on r.RecordID = v.RecordID " +
                 "where (r.AssessmentType = 26041 or r.AssessmentType = 26042) " +
                 "and r.PatientID = @pID and v.AdmitDate = @aDate and v.InstitutionNumber = @inst " +
                 "and r.RecordID <> @rID ");
            cmd.Parameters.Add(new SqlParameter("@pID", cCommonMethods.GetFieldSystemValue(dataCommon)));
            cmd.Parameters.Add(new SqlParameter("@aDate", cCommonMethods.GetFieldValidValue(visitDate)));
            cmd.Parameters.Add(new SqlParameter("@inst", cCommonMethods.GetFieldValidValue(infoAD4)));
            // The current record key is excluded, so a record that is already saved does not match
            // itself when it is checked again.
            cmd.Parameters.Add(new SqlParameter("@rID", module.ModuleDataAccess.RecordKey));

            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
            {
                return false;
            }
            else
            {
                // A count above zero means a duplicate exists. For example, a count of 1 gives
                // true and a count of 0 gives false.
                return cCommonMethods.ParseInteger(value.ToString()) > 0;
            }
        }

        protected bool Check_C1294_01(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200211", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);
            IFieldElement infoAD4 = cCommonMethods.GetFieldElement(module, "FK200140", 1);
            // The inner query groups, per LinkID, the non-deleted records of the same patient and
            // institution in other link groups, taking the earliest AdmitDate and the latest
            // DischargeDate. The outer query counts groups whose span strictly contains the
            // current date. For example, a group spanning day 10 to day 20 matches day 15 but not
            // day 10 or day 20. A group whose DischargeDate values are all NULL has a NULL
            // maximum, which never satisfies the comparison, so that group is not counted.
            SqlCommand cmd = new SqlCommand
                ("select count(*) from " +
                    "(select LinkID, min(AdmitDate) as AD, max(DischargeDate) as DD from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "where (r.IsDelete is null or r.IsDelete <> 1) and r.LinkID <> @lID and r.PatientID = @pID and v.InstitutionNumber = @inst " +
                    "and not exists (select 1 from VH_Record x where x.RecordID = @lID and x.LinkID = r.LinkID) " +
                    "group by r.LinkID) m " +
                    "where @aDate > AD and @aDate < DD");
            cmd.Parameters.Add(new SqlParameter("@pID", cCommonMethods.GetFieldSystemValue(dataCommon)));
            cmd.Parameters.Add(new SqlParameter("@aDate", cCommonMethods.GetFieldValidValue(visitDate)));
            cmd.Parameters.Add(new SqlParameter("@inst", cCommonMethods.GetFieldValidValue(infoAD4)));
            // The record key is bound as a link group to leave out, and the stored link group of
            // the current record is left out too, so the current stay does not overlap with itself.
            cmd.Parameters.Add(new SqlParameter("@lID", module.ModuleDataAccess.RecordKey));

            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
            {
                return false;
            }
            else
            {
                // Any overlapping link group makes the result true, whatever the number of groups.
                return cCommonMethods.ParseInteger(value.ToString()) > 0;
            }
        }

        /// <summary>
        /// The link group comes from the system value of FK200006. The check is true when a
        /// non-deleted record of type 26049, 26050 or 26051 in that group has an AdmitDate strictly
        /// before the visit date from FK200302 and a DischargeDate strictly after it. For example,
        /// a stay from day 3 to day 9 contains day 5 but not day 3 or day 9. A NULL DischargeDate
        /// never matches.
        /// </summary>
        protected bool Check_C1294_09(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);
            SqlCommand cmd = new SqlCommand
                ("select count(*) from VH_Record r " +
                    "inner join VH_Visit v on r.RecordID = v.RecordID " +
                    "where (r.IsDelete is null or r.IsDelete <> 1) and r.AssessmentType in (26049, 26050, 26051) " +
                    "and r.LinkID = @lID and v.AdmitDate < @aDate and v.DischargeDate > @aDate ");
            cmd.Parameters.Add(new SqlParameter("@lID", cCommonMethods.GetFieldSystemValue(dataCommon)));
            cmd.Parameters.Add(new SqlParameter("@aDate", cCommonMethods.GetFieldValidValue(visitDate)));

            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
            {
                return false;
            }
            else
            {
                return cCommonMethods.ParseInteger(value.ToString()) > 0;
            }
        }
        
        /// <summary>
        /// Looks in the link group from FK200006 for another non-deleted record with the same visit
        /// date, taken from FK200007 here, and the same AD4, whose value comes from FK200505. The
        /// inner join with CCRS_SecAD limits the search to records that have that section stored.
        /// One match is enough for true.
        /// </summary>
        protected bool Check_C1357(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoAD4 = cCommonMethods.GetFieldElement(module, "FK200505", 1);
            SqlCommand cmd = new SqlCommand
                ("select count(*) from VH_Record r " +
                 "inner join VH_Visit v on r.RecordID = v.RecordID " +
                 "inner join CCRS_SecAD ad on r.RecordID = ad.RecordID " +
                 "where (r.IsDelete is null or r.IsDelete <> 1) and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate = @vDate and ad.AD4 = @ad4 ");
            cmd.Parameters.Add(new SqlParameter("@lID", cCommonMethods.GetFieldSystemValue(dataCommon)));
            cmd.Parameters.Add(new SqlParameter("@vDate", cCommonMethods.GetFieldValidValue(visitDate)));
            cmd.Parameters.Add(new SqlParameter("@ad4", cCommonMethods.GetFieldValidValue(infoAD4)));
            // The current record key is excluded so that the record does not collide with its own
            // stored copy.
            cmd.Parameters.Add(new SqlParameter("@rID", module.ModuleDataAccess.RecordKey));

            object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if (value == null)
            {
                return false;
            }
            else
            {
                return cCommonMethods.ParseInteger(value.ToString()) > 0;
            }
        }

        /// <summary>
        /// Runs the query only when FK200208 holds a valid date; otherwise it returns false without
        /// touching the database. It fetches the DischargeDate of a record of type 26049, 26050 or
        /// 26051 in the link group whose AdmitDate equals FK200302's value. It then returns true
        /// when DateDiffDays from the FK200208 date to that discharge date is negative.
        /// </summary>
        protected bool Check_C1270(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);
            IFieldElement admitDate = cCommonMethods.GetFieldElement(module, "FK200208", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(admitDate)))
            {
                SqlCommand cmd = new SqlCommand
                    ("select top 1 DischargeDate from VH_Record r " +
                     "inner join VH_Visit v on r.RecordID = v.RecordID " +
                     "where r.AssessmentType in (26049, 26050, 26051) " +
                     "and r.LinkID = @lID " +
                     "and v.AdmitDate = @aDate ");
                cmd.Parameters.Add(new SqlParameter("@lID", cCommonMethods.GetFieldSystemValue(dataCommon)));
                cmd.Parameters.Add(new SqlParameter("@aDate", cCommonMethods.GetFieldValidValue(visitDate)));

                // A null scalar means no such record was found, which gives false.
                object value = cDataAccess.GetInstance().ExecuteScalar(cmd);
                if (value == null)
                {
                    return false;
                }
                else
                {
                    // An empty or non-date discharge value fails IsDate, so the rule stays false
                    // when no discharge date is stored.
                    string prevDischDate = value.ToString();
                    if (cCommonMethods.IsDate(prevDischDate))
                    {
                        // Only a strictly negative difference fires the rule. A difference of 0,
                        // meaning the same day, returns false.
                        if (cCommonMethods.DateDiffDays(cCommonMethods.GetFieldValidValue(admitDate), prevDischDate) < 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Needs a valid visit date from FK200302 and then tries two independent triggers; either
        /// one gives true. The first fires when the admission date is more than 14 days from the
        /// visit date and no assessment precedes the visit date. The second fires when the latest
        /// assessment on or before the visit date is more than 92 days from it.
        /// </summary>
        protected bool Check_C1339(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)))
            {
                // The FK200006 system value is parsed to a long and passed to Get_AdmitDate, which
                // compares it with RecordID and requires type 26041. An empty result fails IsDate,
                // which skips the first trigger.
                string admitDate = Get_AdmitDate(cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)));
                // The && chain is evaluated left to right, so the count query runs only when the
                // admit date is valid and the gap exceeds 14. For example, a gap of 15 with a
                // count of 0 gives true, while a gap of exactly 14 falls through to the next test.
                if (cCommonMethods.IsDate(admitDate) && cCommonMethods.DateDiffDays(admitDate, cCommonMethods.GetFieldValidValue(visitDate)) > 14 && 
                    Get_AssessmentCount(cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)), cCommonMethods.GetFieldValidValue(visitDate)) == 0)
                {
                    return true;
                }
                // Reached when the first trigger did not fire. A gap of 93 days gives true and a
                // gap of exactly 92 gives false. If no assessment is found, the empty string fails
                // IsDate and the method ends with false.
                string AssessmentDate = Get_AssessmentDate(cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)), cCommonMethods.GetFieldValidValue(visitDate));
                if (cCommonMethods.IsDate(AssessmentDate) && cCommonMethods.DateDiffDays(AssessmentDate, cCommonMethods.GetFieldValidValue(visitDate)) > 92 )
                {
                    return true;
                }
                
            }
            return false;
        }

        /// <summary>
        /// Requires valid dates in both FK200302 and FK202223; otherwise it returns false without
        /// querying. The reference assessment date is found from FK200302 and compared with the
        /// FK202223 date, and then the admissions strictly between the two dates are counted.
        /// </summary>
        protected bool Check_C1330(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200302", 1);
            IFieldElement utilDate = cCommonMethods.GetFieldElement(module, "FK202223", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(utilDate)))
            {
                string AssessmentDate = Get_AssessmentDate(cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)), cCommonMethods.GetFieldValidValue(visitDate));
                if (cCommonMethods.IsDate(AssessmentDate) && cCommonMethods.DateDiffDays(AssessmentDate, cCommonMethods.GetFieldValidValue(utilDate)) < 0) //DischargeEffectiveDate is prior to the Assessment Reference Date
                { return true; }
                // The threshold is strict: a count of 2 gives true, while a count of 1 or 0 does
                // not.
                if (Get_AdmitCount(cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)), cCommonMethods.GetFieldValidValue(visitDate), cCommonMethods.GetFieldValidValue(utilDate)) > 1)// more than 1 admission found between the admission date and DischargeEffectiveDate
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// Applies only when FK201368 holds exactly the string "1" and FK200007 is a valid date. It
        /// takes the date of the latest earlier assessment whose stored I2f code validates, and
        /// returns true when that date is more than 60 days from the current visit date.
        /// </summary>
        protected bool Check_C1387(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoI2f = cCommonMethods.GetFieldElement(module, "FK201368", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.GetFieldValidValue(infoI2f) == "1")
            {
                // The record key keeps the current record out of the search. Passing infoI2f lets
                // the helper validate the stored code against the same field's lookup.
                string createDate = Get_PreviousAssessmentDate_I2f(module.ModuleDataAccess.RecordKey, 
                                                                   cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)), 
                                                                   cCommonMethods.GetFieldValidValue(visitDate), 
                                                                   infoI2f
                                                                   );
                // For example, a gap of 61 days gives true and a gap of 60 days gives false. When
                // no previous assessment qualifies, the empty string fails IsDate and the result
                // is false.
                if (cCommonMethods.IsDate(createDate) && cCommonMethods.DateDiffDays(createDate, cCommonMethods.GetFieldValidValue(visitDate)) > 60)
                    { return true; }
            }

            return false;
        }

        /// <summary>
        /// Same shape as Check_C1387, driven by FK201406 holding "1" and using
        /// Get_PreviousAssessmentDate_J1c. The rule fires when the gap exceeds 60 days.
        /// </summary>
        protected bool Check_C1388(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoJ1c = cCommonMethods.GetFieldElement(module, "FK201406", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.GetFieldValidValue(infoJ1c) == "1")
            {
                string createDate = Get_PreviousAssessmentDate_J1c(module.ModuleDataAccess.RecordKey,
                                                                   cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)),
                                                                   cCommonMethods.GetFieldValidValue(visitDate),
                                                                   infoJ1c
                                                                   );
                // As with the other 60-day rules, an empty previous date never fires, so a first
                // occurrence with no earlier validated J1c gives false.
                if (cCommonMethods.IsDate(createDate) && cCommonMethods.DateDiffDays(createDate, cCommonMethods.GetFieldValidValue(visitDate)) > 60)
                { return true; }
            }
            
            return false;
        }

        /// <summary>
        /// Same shape, driven by FK201411 holding "1" and using Get_PreviousAssessmentDate_J1h.
        /// </summary>
        protected bool Check_C1389(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoJ1h = cCommonMethods.GetFieldElement(module, "FK201411", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.GetFieldValidValue(infoJ1h) == "1")
            {
                string createDate = Get_PreviousAssessmentDate_J1h(module.ModuleDataAccess.RecordKey,
                                                                   cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)),
                                                                   cCommonMethods.GetFieldValidValue(visitDate),
                                                                   infoJ1h
                                                                   );
                // A gap of more than 60 days between the validated previous J1h assessment and the
                // current visit date gives true.
                if (cCommonMethods.IsDate(createDate) && cCommonMethods.DateDiffDays(createDate, cCommonMethods.GetFieldValidValue(visitDate)) > 60)
                { return true; }
            }

            return false;
        }

        /// <summary>
        /// Same shape, driven by FK201413 holding "1" and using Get_PreviousAssessmentDate_J1j.
        /// </summary>
        protected bool Check_C1390(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoJ1j = cCommonMethods.GetFieldElement(module, "FK201413", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.GetFieldValidValue(infoJ1j) == "1")
            {
                string createDate = Get_PreviousAssessmentDate_J1j(module.ModuleDataAccess.RecordKey,
                                                                   cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)),
                                                                   cCommonMethods.GetFieldValidValue(visitDate),
                                                                   infoJ1j
                                                                   );
                // A gap of 61 or more days gives true; a missing or invalid previous date gives
                // false.
                if (cCommonMethods.IsDate(createDate) && cCommonMethods.DateDiffDays(createDate, cCommonMethods.GetFieldValidValue(visitDate)) > 60)
                { return true; }
            }

            return false;
        }

        /// <summary>
        /// Same shape, driven by FK201418 holding "1" and using Get_PreviousAssessmentDate_J1o.
        /// </summary>
        protected bool Check_C1391(Module module)
        {
            IFieldElement dataCommon = cCommonMethods.GetFieldElement(module, "FK200006", 1);
            IFieldElement visitDate = cCommonMethods.GetFieldElement(module, "FK200007", 1);
            IFieldElement infoJ1o = cCommonMethods.GetFieldElement(module, "FK201418", 1);

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(visitDate)) && cCommonMethods.GetFieldValidValue(infoJ1o) == "1")
            {
                string createDate = Get_PreviousAssessmentDate_J1o(module.ModuleDataAccess.RecordKey,
                                                                   cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(dataCommon)),
                                                                   cCommonMethods.GetFieldValidValue(visitDate),
                                                                   infoJ1o
                                                                   );
                // A gap of more than 60 days from the validated previous J1o assessment gives
                // true.
                if (cCommonMethods.IsDate(createDate) && cCommonMethods.DateDiffDays(createDate, cCommonMethods.GetFieldValidValue(visitDate)) > 60)
                { return true; }
            }

            return false;
        }

        #endregion
        /// <summary>
        /// Each rule entry point receives the messages collection and the module being checked.
        /// These virtual ones have empty bodies, so a subclass that does not override one adds
        /// nothing to messages for that rule.
        /// </summary>
        public virtual void CorrespondingAssessmentInValid_CCRS(Messages messages, Module module) { }
        public virtual void MaritalStatus_A5_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7a_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7b_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7c_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7d_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7e_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7f_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7g_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7h_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7i_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7j_Valid(Messages messages, Module module) { }
        public virtual void ResponsibilityForPayment_A7k_Valid(Messages messages, Module module) { }
        public virtual void Gender_AA2_Valid(Messages messages, Module module) { }
        public virtual void AboriginalIdentity_AA4a_Valid(Messages messages, Module module) { }
        public virtual void AboriginalIdentity_AA4b_Valid(Messages messages, Module module) { }
        public virtual void AboriginalIdentity_AA4c_Valid(Messages messages, Module module) { }
        public virtual void AdmitFrom_AB2a_Valid(Messages messages, Module module) { }
        public virtual void PriorStay_AB5a_Valid(Messages messages, Module module) { }
        public virtual void PriorStay_AB5b_Valid(Messages messages, Module module) { }
        public virtual void PriorStay_AB5c_Valid(Messages messages, Module module) { }
        public virtual void PriorStay_AB5d_Valid(Messages messages, Module module) { }
        public virtual void ResidentIsNotComatose_A0050(Messages messages, Module module) { }

        /// <summary>
        /// The protected Check_C1294_01, Check_C1294_09, Check_C1362 and Check_C1339 carry codes
        /// that match these entry points and can be called from overrides.
        /// </summary>
        public virtual void AdmissionReEntryDate_AB1_C1294(Messages messages, Module module) { }
        public virtual void AdmissionReEntryDate_AB1_C1362(Messages messages, Module module) { }
        public virtual void AdmissionType_AA7_C1339(Messages messages, Module module) { }
        public virtual void Gender_AA2_C1202(Messages messages, Module module) { }
        public virtual void Gender_AA2_C1283(Messages messages, Module module) { }
        public virtual void BirthDate_AA3a_C1001(Messages messages, Module module) { }
        public virtual void BirthDate_AA3a_C1002(Messages messages, Module module) { }
        public virtual void BirthDate_AA3a_C1203(Messages messages, Module module) { }
        public virtual void EstimatedBirthDate_AA3b_C1204(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1045_AB(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1046_BC(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1047_MB(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1048_NB(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1049_NL(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1050_NS(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1051_NT(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1052_NU(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1053_ON(Messages messages, Module module) { }
        public virtual void HealthCardNumber_AA5a_C1054_PE(Messages messages, Module module) { }
        /// <summary>
        /// From here on the methods are abstract, so each one must be implemented by every concrete
        /// subclass. Adding a new abstract method here stops every concrete subclass from compiling
        /// until it provides an implementation.
        /// </summary>
        public abstract void HealthCardNumber_AA5a_C1055_QC(Messages messages, Module module);
        public abstract void HealthCardNumber_AA5a_C1056_SK(Messages messages, Module module);
        public abstract void HealthCardNumber_AA5a_C1057_YT(Messages messages, Module module);
        public abstract void HealthCardNumber_AA5a_C1058(Messages messages, Module module);
        public abstract void HealthCardNumber_AA5a_C1205(Messages messages, Module module);
        public abstract void HealthCardNumber_AA5a_C1218(Messages messages, Module module);
        public abstract void ProvinceIssuingHCN_AA5b_C1059(Messages messages, Module module);
        public abstract void ProvinceIssuingHCN_AA5b_C1206(Messages messages, Module module);
        public abstract void ProvinceIssuingHCN_AA5b_C1218(Messages messages, Module module);
        public abstract void HealthRegisterNumber_A6b_C1000(Messages messages, Module module);
        public abstract void AdmitFrom_AB2b_C1082(Messages messages, Module module);
        public abstract void AdmitFrom_AB2b_C1083(Messages messages, Module module);
        public abstract void AdmitFrom_AB2b_C1296(Messages messages, Module module);
        public abstract void LivedAlone_AB3_C1084(Messages messages, Module module);
        public abstract void LivedAlone_AB3_C1207(Messages messages, Module module);
        public abstract void PostalCode_AB4_C1060(Messages messages, Module module);
        public abstract void PostalCode_AB4_C1208(Messages messages, Module module);
        public abstract void PostalCode_AB4_C1383(Messages messages, Module module);
        public abstract void PriorStay_AB5a_C1209(Messages messages, Module module);
        public abstract void LevelCare_AB5b_C1210(Messages messages, Module module);
        public abstract void LevelCare_AB5c_C1211(Messages messages, Module module);
        public abstract void PsychiatricFacility_AB5d_C1212(Messages messages, Module module);
        public abstract void PriorStayInDevelopmentalDisabilityFacility_AB5e_C1213(Messages messages, Module module);
        public abstract void Education_AB7_C1214(Messages messages, Module module);
        public abstract void PrimaryLanguage_AB8_C1215(Messages messages, Module module);
        public abstract void PrimaryLanguage_AB8_C1297(Messages messages, Module module);
        public abstract void MentalHealth_AB9_C1216(Messages messages, Module module);
        public abstract void DevelopDisability_AB10a_C1217(Messages messages, Module module);
        public abstract void ResidentHasDevelopmentalDisabilities_AB10a_C1066(Messages messages, Module module);
        public abstract void DownSyndrome_AB10b_C1072(Messages messages, Module module);
        public abstract void Autism_AB10c_C1074(Messages messages, Module module);
        public abstract void Epilepsy_AB10d_C1076(Messages messages, Module module);
        public abstract void Other_AB10e_C1078(Messages messages, Module module);
        public abstract void None_AB10f_C1080(Messages messages, Module module);
        public abstract void StaysUpLate_AC1a_C1241(Messages messages, Module module);
        public abstract void NapsRegularly_AC1b_C1242(Messages messages, Module module);
        public abstract void GoesOut_AC1c_C1243(Messages messages, Module module);
        public abstract void StaysBusyWithHobbies_AC1d_C1244(Messages messages, Module module);
        public abstract void SpendsMostTimeWatchinTV_AC1e_C1245(Messages messages, Module module);
        public abstract void MovesIndependentlyIndoors_AC1f_C1246(Messages messages, Module module);
        public abstract void UsesTobaccoDaily_AC1g_C1247(Messages messages, Module module);
        public abstract void DistinctFoodPreferences_AC1i_C1248(Messages messages, Module module);
        public abstract void EatsBetweenMeals_AC1j_C1249(Messages messages, Module module);
        public abstract void UsesAlcoholWeekly_AC1k_C1250(Messages messages, Module module);
        public abstract void SpendsDayInPJs_AC1m_C1251(Messages messages, Module module);
        public abstract void WakenToToiletMostNights_AC1n_C1252(Messages messages, Module module);
        public abstract void IrregularBowelMovement_AC1o_C1253(Messages messages, Module module);
        public abstract void ShowersForBathing_AC1p_C1254(Messages messages, Module module);
        public abstract void BathingPM_AC1q_C1255(Messages messages, Module module);
        public abstract void DailyContactWithFriendsFamily_AC1s_C1256(Messages messages, Module module);
        public abstract void UsuallyAttendsChurchEtc_AC1t_C1257(Messages messages, Module module);
        public abstract void FindsStrengthFaith_AC1u_C1258(Messages messages, Module module);
        public abstract void DailyAnimalCompanionPresence_AC1v_C1259(Messages messages, Module module);
        public abstract void InvolvedGroupActivities_AC1w_C1260(Messages messages, Module module);
        public abstract void PrivatePayResidentFlag_C1265(Messages messages, Module module);
        /// <summary>
        /// Check_C1357 carries the same code and can be called by an implementation of this method.
        /// </summary>
        public abstract void ProgramType_AB1_C1357(Messages messages, Module module);
        public abstract void BedType_AD2_C1298(Messages messages, Module module);
        public abstract void BedType_AD2_C1369(Messages messages, Module module);
        public abstract void Unit_MISFunctionalCentreCode_C1299(Messages messages, Module module);
        public abstract void ResponsibilityForPayment_A7k_C1061(Messages messages, Module module);
        public abstract void ResponsibilityForPayment_A7k_C1062(Messages messages, Module module);
        public abstract void AssessmentReferenceDate_C1269(Messages messages, Module module);
        /// <summary>
        /// Check_C1270 carries the same code and can be called by an implementation of this method.
        /// </summary>
        public abstract void AssessmentReferenceDate_C1270(Messages messages, Module module);
        public abstract void SubmissionType_Y3_C1344(Messages messages, Module module);
        public abstract void AssessmentReferenceDate_C1403(Messages messages, Module module);
        public abstract void AssessmentReferenceDate_C1407(Messages messages, Module module);       
        public abstract void ResidentIsComatose_C1406(Messages messages, Module module);
        public abstract void ResidentMood_E2_C1360(Messages messages, Module module);
        public abstract void MoodPersistence_E2_C1361(Messages messages, Module module);
        public abstract void StrongIdentification_F3a_C1186(Messages messages, Module module);
        public abstract void ExpressionsOverLost_F3b_C1187(Messages messages, Module module);
        public abstract void PreceptionOfDailyLife_F3c_C1188(Messages messages, Module module);

        public abstract void ADL_BedMobility_G1aA_G1aB_C1085(Messages messages, Module module);
        public abstract void ADL_Activity_Transfer_G1bA_G1bB_C1087(Messages messages, Module module);
        public abstract void ADL_WalkInRoom_G1cA_G1cB_C1089(Messages messages, Module module);
        public abstract void ADL_WalkInCorridor_G1dA__G1dB_C1091(Messages messages, Module module);
        public abstract void ADL_LocomotionOnUnit_G1e_C1093(Messages messages, Module module);
        public abstract void ADL_LocomotionOffUnit_G1f_C1095(Messages messages, Module module);
        public abstract void ADL_ActivityForDressing_G1g_C1097(Messages messages, Module module);
        public abstract void ADL_ActivityForEating_G1h_C1099(Messages messages, Module module);
        public abstract void ADL_ActivityForEating_G1h_C1300(Messages messages, Module module);
        public abstract void ADL_ToiletUse_G1i_C1301(Messages messages, Module module);
        public abstract void ADL_ToiletUse_G1i_C1302(Messages messages, Module module);
        public abstract void ADL_PersonalHygiene_G1j_C1303(Messages messages, Module module);
        public abstract void Bathing_G2_C1105(Messages messages, Module module);
        public abstract void BalanceWhileStanding_G3a_C1107(Messages messages, Module module);
        public abstract void BalanceWhileSitting_G3b_C1108(Messages messages, Module module);
        public abstract void ModesOfLocomotion_G5a_C1109(Messages messages, Module module);
        public abstract void ModesOfLocomotion_G5b_C1110(Messages messages, Module module);
        public abstract void TaskSegmentation_G7_C1115(Messages messages, Module module);
        public abstract void AnyScheduledToiletingPlan_H3a_C1395(Messages messages, Module module);
        public abstract void BelievesSelfCapableOfMoreIndependence_G8a_C1116(Messages messages, Module module);
        public abstract void AbleToPerformTasksSlowly_G8c_C1117(Messages messages, Module module);
        public abstract void ExternalCatheter_H3c_C1304(Messages messages, Module module);
        public abstract void PadsOrBriefsUsed_H3g_C1123(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3a_C1305 (Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3a_C1306(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3a_C1307(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3b_C1308(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3b_C1309(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3b_C1310(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3c_C1311(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3c_C1312(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3c_C1313(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3d_C1314(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3d_C1315(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3d_C1316(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3e_C1317(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3e_C1318(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3e_C1319(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3f_C1320(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3f_C1321(Messages messages, Module module);
        public abstract void OtherCurrentDiagnosis_I3f_C1322(Messages messages, Module module);
        /// <summary>
        /// These five entry points share their codes with Check_C1387 through Check_C1391, the
        /// 60-day repeat checks above.
        /// </summary>
        public abstract void Pneumonia_I2f_C1387(Messages messages, Module module);
        public abstract void Dehydrated_J1c_C1388(Messages messages, Module module);
        public abstract void Fever_J1h_C1389(Messages messages, Module module);
        public abstract void InternalBleeding_J1j_C1390(Messages messages, Module module);
        public abstract void Vomiting_J1o_C1391(Messages messages, Module module);
        public abstract void PainIntensity_J2b_C1125(Messages messages, Module module);
        public abstract void PainIntensity_J2b_C1351(Messages messages, Module module);
        public abstract void BackPain_J3a_C1127(Messages messages, Module module);
        public abstract void BackPain_J3a_J3j_C1352(Messages messages, Module module);
        public abstract void BonePain_J3b_C1129(Messages messages, Module module);
        public abstract void ChestPain_J3c_C1131(Messages messages, Module module);
        public abstract void Headache_J3d_C1133(Messages messages, Module module);
        public abstract void HipPain_J3e_C1135(Messages messages, Module module);
        public abstract void IncisionalPain_J3f_C1137(Messages messages, Module module);
        public abstract void JointPain_J3g_C1139(Messages messages, Module module);
        public abstract void SoftTissuePain_J3h_C1141(Messages messages, Module module);
        public abstract void StomachPain_J3i_C1143(Messages messages, Module module);
        public abstract void OtherPain_J3j_C1145(Messages messages, Module module);
        public abstract void Height_K2a_C1004(Messages messages, Module module);
        public abstract void Height_K2a_C1005(Messages messages, Module module);
        public abstract void Height_K2a_C1006(Messages messages, Module module);
        public abstract void Weight_K2b_C1007(Messages messages, Module module);
        public abstract void Weight_K2b_C1008(Messages messages, Module module);
        public abstract void Weight_K2b_C1009(Messages messages, Module module);
        public abstract void WeightLoss_K3a_C1189(Messages messages, Module module);
        public abstract void WeightLossGain_K3a_K3b_C1323(Messages messages, Module module);
        public abstract void WeightLossGain_K3a_K3b_C1373(Messages messages, Module module);
        public abstract void WeightGain_K3b_C1190(Messages messages, Module module);
        public abstract void ParenteralEnteralIntakeCal_K6a_C1149(Messages messages, Module module);
        public abstract void ParenteralEnteralIntakeCal_K6a_K6b_C1353(Messages messages, Module module);
        public abstract void ParenteralEnteralIntakeCal_K6b_C1151(Messages messages, Module module);
        public abstract void StageOneUlcer_M1a_C1152(Messages messages, Module module);
        public abstract void StageTwoUlcer_M1b_C1153(Messages messages, Module module);
        public abstract void StageThreeUlcer_M1c_C1154(Messages messages, Module module);
        public abstract void StageFourUlcer_M1d_C1155(Messages messages, Module module);
        public abstract void StageOfPresureUlcer_M2a_C1156(Messages messages, Module module);
        public abstract void StageOfStasisUlcer_M2b_C1157(Messages messages, Module module);
        public abstract void PressureRelieving_M5a_M5c_C1268(Messages messages, Module module);
        public abstract void PressureRelievingDevices_M5a_M5b_C1396(Messages messages, Module module);
        public abstract void UlcerCare_M5e_C1161(Messages messages, Module module);
        public abstract void NewMedications_O2_C1191(Messages messages, Module module);
        public abstract void Injections_O3_C1010(Messages messages, Module module);
        public abstract void Injections_O3_C1162(Messages messages, Module module);
        public abstract void DaysReceivedAntipsychotic_O4a_C1011(Messages messages, Module module);
        public abstract void DaysReceivedAntipsychotic_O4a_C1163(Messages messages, Module module);
        public abstract void DaysReceivedAntianxiety_O4b_C1012(Messages messages, Module module);
        public abstract void DaysReceivedAntianxiety_O4b_C1164(Messages messages, Module module);
        public abstract void DaysReceivedAntidepressant_O4c_C1013(Messages messages, Module module);
        public abstract void DaysReceivedAntidepressant_O4c_C1165(Messages messages, Module module);
        public abstract void DaysReceivedHypnotic_O4d_C1014(Messages messages, Module module);
        public abstract void DaysReceivedHypnotic_O4d_C1166(Messages messages, Module module);
        public abstract void DaysReceivedDiuretic_O4e_C1015(Messages messages, Module module);
        public abstract void DaysReceivedDiuretic_O4e_C1167(Messages messages, Module module);
        public abstract void DaysReceivedAnalgesic_O4f_C1016(Messages messages, Module module);
        public abstract void DaysReceivedAnalgesic_O4f_C1168(Messages messages, Module module);
        public abstract void Chemotherapy_P1aa_C1392(Messages messages, Module module);
        public abstract void RenalDialysis_P1ab_C1393(Messages messages, Module module);
        public abstract void Radiation_P1ah_C1394(Messages messages, Module module);
        public abstract void SpeechTherapyDays_P1baA_C1017(Messages messages, Module module);
        public abstract void SpeechTherapyMinutes_P1baB_C1018(Messages messages, Module module);
        public abstract void SpeechTherapyMinutes_P1baB_C1170(Messages messages, Module module);
        public abstract void SpeechTherapyMinutes_P1baB_C1171(Messages messages, Module module);
        public abstract void OccupationalTherapyDays_P1bbA_C1019(Messages messages, Module module);
        public abstract void OccupationalTherapyMinutes_P1bbB_C1172(Messages messages, Module module);
        public abstract void OccupationalTherapyMinutes_P1bbB_C1020(Messages messages, Module module);
        public abstract void OccupationalTherapyMinutes_P1bbB_C1173(Messages messages, Module module);
        public abstract void PhysicalTherapyDays_P1bcA_C1021(Messages messages, Module module);
        public abstract void PhysicalTherapyMinutes_P1bcB_C1022(Messages messages, Module module);
        public abstract void PhysicalTherapyMinutes_P1bcB_C1174(Messages messages, Module module);
        public abstract void PhysicalTherapyMinutes_P1bcB_C1175(Messages messages, Module module);
        public abstract void RespiratoryTherapyDays_P1bdA_C1023(Messages messages, Module module);
        public abstract void RespiratoryTherapyMinutes_P1bdB_C1024(Messages messages, Module module);
        public abstract void RespiratoryTherapyMinutes_P1bdB_C1176(Messages messages, Module module);
        public abstract void RespiratoryTherapyMinutes_P1bdB_C1177(Messages messages, Module module);
        public abstract void PsychologicalTherapyDays_P1beA_C1025(Messages messages, Module module);
        public abstract void PsychologicalTherapyMinutes_P1beB_C1026(Messages messages, Module module);
        public abstract void PsychologicalTherapyMinutes_P1beB_C1178(Messages messages, Module module);
        public abstract void PsychologicalTherapyMinutes_P1beB_C1179(Messages messages, Module module);
        public abstract void RecreationTherapyDays_P1bfA_C1027(Messages messages, Module module);
        public abstract void RecreationTherapyMinutes_P1bfB_C1028(Messages messages, Module module);
        public abstract void RecreationTherapyMinutes_P1bfB_C1180(Messages messages, Module module);
        public abstract void RecreationTherapyMinutes_P1bfB_C1181(Messages messages, Module module);
        public abstract void NursingRehabRangeMotionPassive_P3a_C1029(Messages messages, Module module);
        public abstract void NursingRehabRangeMotionActive_P3b_C1030(Messages messages, Module module);
        public abstract void NursingRehabSplintBraceAssistance_P3c_C1031(Messages messages, Module module);
        public abstract void NursingRehabBedMobility_P3d_C1032(Messages messages, Module module);
        public abstract void NursingRehabTransfer_P3e_C1033(Messages messages, Module module);
        public abstract void NursingRehabWalking_P3f_C1034(Messages messages, Module module);
        public abstract void NursingRehabDressingGrooming_P3g_C1035(Messages messages, Module module);
        public abstract void NursingRehabEatingSwallowing_P3h_C1036(Messages messages, Module module);
        public abstract void NursingRehabAmputationProsthesisCare_P3i_C1037(Messages messages, Module module);
        public abstract void NursingRehabCommunication_P3j_C1038(Messages messages, Module module);
        public abstract void NursingRehabOther_P3k_C1039(Messages messages, Module module);
        public abstract void HospitalStays_P5_C1040(Messages messages, Module module);
        public abstract void EmergencyRoomVisits_P6_C1041(Messages messages, Module module);
        public abstract void PhysicianVisits_P7_C1042(Messages messages, Module module);
        public abstract void PhysicianOrders_P8_C1043(Messages messages, Module module);
        public abstract void DateAssessmentSignedComplete_R2b_C1182(Messages messages, Module module);
        public abstract void AmountMedication_U4_C1332(Messages messages, Module module);
        public abstract void PRN_NumberOfDoses_U5_C1185(Messages messages, Module module);
        public abstract void DischargeDate_R4_C1329(Messages messages, Module module);
        /// <summary>
        /// Check_C1330 carries the same code as this discharge date rule.
        /// </summary>
        public abstract void DischargeDate_R4_C1330(Messages messages, Module module);
        public abstract void DischargeDate_R4_C1364(Messages messages, Module module);
        public abstract void DischargeDate_C1404(Messages messages, Module module);
        public abstract void DischToFacilityNumber_R3b_C1183(Messages messages, Module module);
        public abstract void DischToFacilityNumber_R3b_C1184(Messages messages, Module module);
        /// <summary>
        /// The last two entry points are virtual again, so subclasses may leave them as no-ops.
        /// </summary>
        public virtual void DischToFacilityNumber_R3b_C1326(Messages messages, Module module) { }
        public virtual void Covid19_R3c_C1327(Messages messages, Module module) { }
    }
}
