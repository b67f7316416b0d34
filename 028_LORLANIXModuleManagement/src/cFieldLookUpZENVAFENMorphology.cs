/*
 * Looks up rows of the LU_CC_Morphologys_O3 table and copies them into field elements. Find and
 * Count run a text search limited to rows whose ValidFrom–ValidTo range contains the record's
 * search date. Fill loads one row by its numeric RecordID and copies its columns into the
 * element's value slots. Every query replaces the shared dataSet, which the returned views wrap
 * and which Dispose releases. Count leaves a one-row match's key in CountResultKey.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;
using System.Globalization;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpZENVAFENMorphology : IFieldLookUp, IDisposable
    {
        private bool disposed;
        private CommandRunner commandRunner;
        private DataSet dataSet;
        /// <summary>
        /// SQL date-format argument taken from the profile once and pasted into every
        /// ConvertToDateString call, so both queries format ValidFrom and ValidTo the same way.
        /// </summary>
        private string dateFormat;

        public cFieldLookUpZENVAFENMorphology(CommandRunner commandRunner, ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.commandRunner = commandRunner;
            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.CountResultKey = "";
            this.dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
        }

        ~cFieldLookUpZENVAFENMorphology() { Dispose(false); }

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        public string CountResultKey { get; private set; }

        /// <summary>
        /// The element's System value is treated as the RecordID. When no row matches, the element
        /// keeps its values unchanged.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            // Cleared so a key left by an earlier Count cannot be read after a Fill.
            this.CountResultKey = "";
            var rowView = FilterLookUp_byKey(fieldElement, fieldElement[eFieldValueKey.System]);
            if (rowView != null)
            {
                // Values come from the first row of the table just loaded by the key query, which
                // selects only rows with that RecordID.
                fieldElement[eFieldValueKey.Input] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Entry] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Validate] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();
                fieldElement[eFieldValueKey.InterfaceOut] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.InterfaceOutColumn].ToString();
                fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
                fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
            }
        }

        /// <summary>
        /// Returns null when the System value is blank or the query yields no DataSet. Otherwise it
        /// returns every loaded row, sorted by user code.
        /// </summary>
        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            this.CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// Returns an empty string for every input.
        /// </summary>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            return "";
        }

        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            return "";
        }

        /// <summary>
        /// Returns -1 when no query ran or it returned no DataSet, otherwise the row count. For
        /// example, one matching row with RecordID 57 sets CountResultKey to "57" and returns 1.
        /// </summary>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView dataview = Find(fieldElement, criteria);

            if (dataview == null)
                return -1;

            // Column 0 of the select is v.RecordID, so the key stored here is the record key.
            if (dataview.Count == 1)
                this.CountResultKey = dataview[0][0].ToString();

            return dataview.Count;
        }

        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }

        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            string basicquery = BasicQuery(fieldElement, criteria);
            if (string.IsNullOrEmpty(basicquery))
                return null;

            cCommand cmd = new cCommand(eCommandType.TextStatement, basicquery, "");
            this.dataSet = commandRunner.Execute(cmd);

            return dataSet == null ? null : FilterLookUp_byUserCode(fieldElement, criteria);
        }

        /// <summary>
        /// Rejects non-numeric values and "0" before querying. For "123" it loads RecordID 123, and
        /// DataView.Find searches the RecordKeyColumn sort key for the same text, returning null
        /// when it is absent.
        /// </summary>
        private DataRowView FilterLookUp_byKey(IFieldElement fieldElement, string criteria)
        {
            if (!cCommonMethods.IsNumber(criteria) || criteria == "0")
                return null;

            cCommand cmd = new cCommand(eCommandType.TextStatement, BasicQuery(criteria), "");

            this.dataSet = commandRunner.Execute(cmd);
            if (this.dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return null;

            DataView dataView = new DataView(dataSet.Tables[0]) { Sort = FieldLookUpLayout.RecordKeyColumn };
            int rowIndex = dataView.Find(criteria);
            if (rowIndex < 0)
                return null;
            else
                return dataView[rowIndex];
        }

        /// <summary>
        /// RowFilter is cleared, so the view exposes all rows that the SQL returned.
        /// </summary>
        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            return new DataView(dataSet.Tables[0]) { Sort = FieldLookUpLayout.UserCodeColumn, RowFilter = string.Empty };
        }

        // ====== private part ============================================================

        private string BasicQuery(IFieldElement fieldElement, string criteria)
        {
            // A blank System value yields an empty query, which makes FindLookUp return null
            // without touching the database.
            if (fieldElement[eFieldValueKey.System].Trim().Length == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            // RegionalLink and HospitalLink are selected as empty strings so the column set
            // matches the one the register lookup returns.
            sb.AppendLine("select v.RecordID, '' as RegionalLink,\t'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {this.dateFormat}) as ValidFrom, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {this.dateFormat}) as ValidTo ");
            sb.AppendLine($", v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            sb.AppendLine($"from LU_CC_Morphologys_O3 v ");
            // The invariant culture keeps the yyyy/MM/dd text independent of the thread's culture.
            sb.AppendLine($"where {cCommonMethods.FormatVarchar(FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture))} between ValidFrom and ValidTo ");
            // Single quotes are doubled before embedding, so "ab'c" becomes "ab''c". Description
            // and user code match partially, while the validate code must match exactly.
            if (criteria.Trim().Length > 0)
                sb.AppendLine($"and (UserDescription like '%{criteria.Replace("'", "''")}%' or UserCode like '%{criteria.Replace("'", "''")}%' or ValidateCode = '{criteria.Replace("'", "''")}') ");

            return sb.ToString();
        }

        /// <summary>
        /// No validity-date filter is applied, so Fill finds a row whatever its validity range.
        /// </summary>
        private string BasicQuery(string criteria)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("select v.RecordID, '' as RegionalLink,\t'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {this.dateFormat}) as ValidFrom, ");
            sb.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {this.dateFormat}) as ValidTo ");
            sb.AppendLine($", v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            sb.AppendLine($"from LU_CC_Morphologys_O3 v ");
            sb.AppendLine($"where RecordID = {cCommonMethods.ParseLong(criteria)} ");

            return sb.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, it drops the detail references and disposes the DataSet. A
        /// finalizer call only marks the instance disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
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
            }

            this.disposed = true;
        }
    }
}
