/*
 * Offers laterality choices through hand-built ad hoc SQL rather than filler helpers. Find, Count
 * and Interchange treat the passed element's System value as a topography code. They join LookupId
 * 400223 rows to the topography-laterality reference table, so only lateralities listed for that
 * topography and valid on the record's search date come back. Fill instead reads the row for the
 * stored key from the shared lookup cache. The dataSet field holds whichever result was fetched
 * last and is disposed with the object.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.GrouperEngine;
using System.Globalization;


namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpZENVAFENLaterality : IFieldLookUp
    {
        CommandRunner commandRunner;
        DataSet dataSet;
        /// <summary>
        /// SQL date style derived once from the profile's DateFormat element and inserted into
        /// every ConvertToDateString call.
        /// </summary>
        string dateFormat;
        bool disposed;


        public cFieldLookUpZENVAFENLaterality(CommandRunner commandRunner,
            ICoreControlDetail coreControlDetail,
            IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.commandRunner = commandRunner;
            this.dataSet = null;

            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.CountResultKey = "";
            this.dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
        }

        ~cFieldLookUpZENVAFENLaterality()
        {
            Dispose(false);
        }

        #region IFieldLookUp Members
        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        public string CountResultKey { get; private set; }
        #endregion


        #region IFieldLookUp Methods
        /// <summary>
        /// Reads the first row of dataSet, which FilterLookUp_byKey has just rebuilt from the
        /// single cached row. InterfaceOut is not set here, and a missing row leaves all slots
        /// unchanged.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            CountResultKey = "";

            DataRowView dataRowView = FilterLookUp_byKey(fieldElement, fieldElement[eFieldValueKey.System]);
            if (dataRowView != null)
            {
                // code fields
                fieldElement[eFieldValueKey.Display] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Entry] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();

                // validate code field
                fieldElement[eFieldValueKey.Validate] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();

                // description field
                fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();

                // validate description field
                fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
            }
        }

        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// Returns the first column of the first row of the interchange query, or "" when the
        /// System value is blank or nothing matches. The local DataSet shadows the field and is
        /// disposed by the using block, so the shared result is untouched.
        /// </summary>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            string code = "";

            string query = BasicQueryInterchange(fieldElement, criteria);

            if (!String.IsNullOrEmpty(query))
            {
                DataAccess.cCommand cmd = new DataAccess.cCommand(eCommandType.TextAdHocQuery, query, "");

                using (DataSet dataSet = commandRunner.Execute(cmd))
                    if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                        code = dataSet.Tables[0].Rows[0][0].ToString();
            }
            return code;
        }

        /// <summary>
        /// No validation mapping exists for this lookup; the empty string is returned for every
        /// input.
        /// </summary>
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            return "";
        }

        /// <summary>
        /// Returns -1 when there is no DataSet, which includes a blank System value since
        /// BasicQuery then returns empty; a lone row puts its first column into CountResultKey.
        /// </summary>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView dataView = Find(fieldElement, criteria);
            if (dataView == null)
                return -1;
            if (dataView.Count == 1)
                CountResultKey = dataView[0][0].ToString();
            return dataView.Count;
        }

        /// <summary>
        /// Every value is accepted without a query.
        /// </summary>
        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }

        #endregion

        #region private Methods

        /// <summary>
        /// A blank topography yields an empty query and a null result without any database call;
        /// otherwise the result replaces the dataSet field before filtering.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            string query = BasicQuery(fieldElement, criteria);

            if (String.IsNullOrEmpty(query))
                return null;

            DataAccess.cCommand cmd = new DataAccess.cCommand(eCommandType.TextAdHocQuery, query, "");


            this.dataSet = commandRunner.Execute(cmd);

            return dataSet == null ? null : FilterLookUp_byUserCode(fieldElement, criteria);
        }

        /// <summary>
        /// Reads from the shared CachedLookUps instance, keyed by a record-id query built from the
        /// element, and replaces dataSet with a set mapped from that single cached row. The row
        /// must then also match criteria in RecordKeyColumn, or null is returned.
        /// </summary>
        private DataRowView FilterLookUp_byKey(IFieldElement fieldElement, string criteria)
        {
            var factory = new CachedQueryFactory();
            var luCache = CachedLookUps.GetInstance();
            var cachedQuery = factory.CreateRecordIdQuery(fieldElement);
            var lookUpRow = luCache.FindByKey(cachedQuery);

            dataSet = new ICachedLookUpRow[] { lookUpRow }.MapToDataSet();

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return null;

            DataView dataView = new DataView(this.dataSet.Tables[0]);
            dataView.Sort = this.FieldLookUpLayout.RecordKeyColumn;
            int index = dataView.Find(criteria);
            if (index < 0)
                return null;
            return dataView[index];
        }

        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            string rowFilter = "";
            DataView dataView = new DataView(this.dataSet.Tables[0])
            {
                Sort = this.FieldLookUpLayout.UserCodeColumn,
                RowFilter = rowFilter,
            };
            return dataView;
        }


        /// <summary>
        /// Single quotes in the topography and criteria are doubled before going into the SQL text,
        /// so O'Brien becomes O''Brien. A non-blank criteria matches as a substring of either the
        /// user description or the user code.
        /// </summary>
        private string BasicQuery(IFieldElement fieldElement, string criteria)
        {

            string topography = fieldElement[eFieldValueKey.System];

            if (topography.Trim().Length == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            // Column order matters: Count takes dataView[0][0], so RecordID must stay first.
            sb.AppendLine("select v.RecordID, '' as RegionalLink,\t'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as ValidFrom, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo ");
            sb.AppendLine(", v.ValidateDescription, v.InterfaceOut, v.LookUpNote");
            // Joining on v.ValidateCode = t.Laterality limits the LookupId 400223 rows to
            // lateralities listed for this topography.
            sb.AppendLine($"from (select * from LU_Lookups where LookupId = 400223) v, (select * from LU_CC_Reference_Topography_Laterality where [Topography] = '{topography.Replace("'", "''")}') t  ");
            sb.AppendLine($"where v.ValidateCode = t.[Laterality] ");

            if (criteria.Trim().Length > 0)
                sb.AppendLine($"and (v.UserDescription like '%{criteria.Replace("'", "''")}%' or v.UserCode like '%{criteria.Replace("'", "''")}%') ");


            // The record's SearchDate is written as yyyy/MM/dd in the invariant culture and must
            // fall within both the lookup row's and the reference row's validity ranges.
            sb.AppendLine($"and {FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).FormatVarchar()} between v.ValidFrom and v.ValidTo ");
            sb.AppendLine($"and {FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).FormatVarchar()} between t.ValidFrom and t.ValidTo ");

            return sb.ToString();
        }


        /// <summary>
        /// Fetches one LU_Lookups row by RecordID, with the criteria passed through ParseLong, and
        /// applies no topography or date filter.
        /// </summary>
        private string BasicQuery(string criteria)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("select v.RecordID, '' as RegionalLink, '' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as ValidFrom, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo ");
            sb.AppendLine(", v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            sb.AppendLine("from LU_Lookups v ");
            sb.AppendLine($"where RecordID = {criteria.ParseLong()} ");


            return sb.ToString();

        }

        /// <summary>
        /// Builds the same joined query as BasicQuery, plus the LookupId 400223 rows of
        /// LU_Lookup_Interchange linked by RecordID. A non-blank criteria must equal
        /// InterchangeCode exactly rather than match as a substring.
        /// </summary>
        private string BasicQueryInterchange(IFieldElement fieldElement, string criteria)
        {

            string topography = fieldElement[eFieldValueKey.System];

            if (topography.Trim().Length == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("select v.RecordID, '' as RegionalLink, '' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as ValidFrom, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo ");
            sb.AppendLine(", v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            sb.AppendLine($"from (select * from LU_Lookups where LookupId = 400223) v, (select * from LU_CC_Reference_Topography_Laterality where [Topography] = '{topography.Replace("'", "''")}') t,  ");
            sb.AppendLine(" (select * from LU_Lookup_Interchange where LookupId = 400223) i  ");
            sb.AppendLine("where v.ValidateCode = t.[Laterality] and v.RecordID = i.RecordID ");

            if (criteria.Trim().Length > 0)
                sb.AppendLine($"and i.InterchangeCode = '{criteria.Replace("'", "''")}' ");


            sb.AppendLine($"and {FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).FormatVarchar()} between v.ValidFrom and v.ValidTo ");
            sb.AppendLine($"and {FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).FormatVarchar()} between t.ValidFrom and t.ValidTo ");

            return sb.ToString();
        }

        #endregion

        #region IDisposable Members and Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the held DataSet only on an explicit Dispose; the finalizer path just sets the
        /// flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                this.FieldDetail = null;
                this.FieldLookUpLayout = null;
                if (this.dataSet != null)
                {
                    this.dataSet.Dispose();
                    this.dataSet = null;
                }
            }
            disposed = true;
        }
        #endregion
    }
}
