/*
 * Looks up coded terms for one field by building SQL condition strings and running them through
 * filler objects and a command runner. Fill resolves the stored record key to one row and copies
 * its code, description and interface values into the field element. Find fetches up to 100 rows,
 * matching the validate code when the criteria parse as a whole number and the description
 * otherwise. ValidationValue and Interchange return the first column of an exact validate-code
 * match. Every clause except the record-key one adds a filter for rows valid on the record's
 * search date. Fill and Find keep their result in a shared data set that Count reads through Find
 * and Dispose releases.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System.Globalization;


namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpSNOMED_Discharge : IFieldLookUp, IDisposable
    {
        #region Private Data Members

        /// <summary>
        /// Builds the commands that Connect runs for Fill and Find.
        /// </summary>
        private cFieldLookUpFiller fieldLookUpFiller = null;
        /// <summary>
        /// Builds only the command used by ValidationValue.
        /// </summary>
        private cFieldLookUpValidateFiller fieldLookUpValidateFiller = null;
        private CommandRunner commandRunner = null;
        /// <summary>
        /// Last result stored by Connect, shared by Fill and FindLookUp; each Connect call replaces
        /// it, and Dispose(true) disposes it.
        /// </summary>
        private DataSet dataSet;

        #endregion Private Data Members

        #region Public Properties

        /// <summary>Field Detail.</summary>
        public IFieldDetail FieldDetail { get; private set; }

        /// <summary>Field Look-Up Layout.</summary>
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }

        /// <summary>Count Result - Key.</summary>
        public string CountResultKey { get; private set; }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Creates its own filler, validate filler and command runner; callable only from inside
        /// the assembly.
        /// </summary>
        internal cFieldLookUpSNOMED_Discharge(IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
            : this(new cFieldLookUpFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), fieldDetail, fieldLookUpLayout)
        {
        }

        /// <summary>
        /// Takes the collaborators directly, so a caller can supply its own instances.
        /// </summary>
        public cFieldLookUpSNOMED_Discharge(cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller,
                                    CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.fieldLookUpFiller = fieldLookUpFiller;
            this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
            this.commandRunner = commandRunner;

            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.CountResultKey = "";
        }

        /// <summary>Finalizer - called by subclasses.</summary> 
        ~cFieldLookUpSNOMED_Discharge()
        {
            // Runs with disposing false, so only the disposed flag changes.
            this.Dispose(false);
        }

        #endregion Constructors

        #region IFieldLookUpSNOMED Implementation

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        public void Fill(IFieldElement fieldElement)
        {
            // Cleared so a key from an earlier Count does not survive a refill.
            this.CountResultKey = "";

            // Fetches at most one row whose record key equals the parsed System value. With a
            // System value of "42" and a key column ID, the clause is " l.ID = 42 order by l.ID",
            // with no date filter.
            this.Connect(1, ConnectCriteriaSystemCode(fieldElement, fieldElement[eFieldValueKey.System]));
            // With no data set or no matching row, the element keeps its current values.
            if (this.dataSet == null || this.dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }
            fieldElement[eFieldValueKey.Display] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            fieldElement[eFieldValueKey.Validate] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            // Overwrites the user code written just above, so Validate ends up holding the
            // validate code column.
            fieldElement[eFieldValueKey.Validate] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();
            fieldElement[eFieldValueKey.InterfaceOut] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.InterfaceOutColumn].ToString();
            fieldElement[eFieldValueKey.Description] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
            fieldElement[eFieldValueKey.ValidDesc] = this.dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            this.CountResultKey = "";

            return this.FindLookUp(fieldElement, criteria);
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            // No separate query here: Interchange returns exactly what ValidationValue returns.
            return this.ValidationValue(fieldElement, criteria);
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            // Returned when the query gives no data set or anything other than exactly one row.
            string result = "0";

            // Exact match on the validate code plus the date filter; the exact form adds no order
            // by.
            string clause = ConnectCriteriaValidateCode(fieldElement, criteria, true);

            // Built by the validate filler, not the general filler that Connect uses.
            ICommand command = this.fieldLookUpValidateFiller.CreateCommand(this, clause);

            // The result is local and disposed when the block ends, so it never replaces the
            // shared data set.
            using (DataSet d = this.commandRunner.Execute(command))
            {
                // Exactly one row is required: two matches return "0" just as none do. The value
                // returned is the first column of that row.
                if (d != null && d.Tables[0].Rows.Count == 1)
                {
                    result = d.Tables[0].Rows[0][0].ToString();
                }

                return result;
            }
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            // -1 means Find produced no view because the runner returned null.
            int result = -1;
            DataView lookUp = this.Find(fieldElement, criteria);
            if (lookUp != null)
            {
                result = lookUp.Count;
                // Only a single match sets CountResultKey, to the first column of the first row;
                // other counts leave it empty because Find cleared it.
                if (result == 1)
                {
                    // Get Key Result
                    this.CountResultKey = lookUp[0][0].ToString();
                }
            }
            return result;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <returns></returns>
        public bool Check(IFieldElement fieldElement)
        {
            // For speed purposes default description as true.
            return true;
        }

        #endregion IFieldLookUpSNOMED Implementation

        #region Find LookUp Methods

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            long result;
            // Criteria that parse as a 64-bit whole number are treated as a code. "1234" searches
            // the validate code column with like, while "fever" or "12a" search the description
            // column.
            if (long.TryParse(criteria, out result))
            {
                // Up to 100 rows, ordered by validate code.
                Connect(100, ConnectCriteriaValidateCode(fieldElement, criteria, false));
            }
            else
            {
                // Up to 100 rows, ordered by description.
                Connect(100, ConnectCriteriaDescription(fieldElement, criteria));
            }
            // Uses the data set that Connect has just stored; if the runner returns null, no view
            // is returned.
            DataView lookUp = dataSet == null ? null : new DataView(dataSet.Tables[0]);
            return lookUp;
        }

        #endregion Find LookUp Methods

        #region Connect Criteria Methods

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string ConnectCriteriaSystemCode(IFieldElement fieldElement, string criteria)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" ");
            sb.Append("l.");
            sb.Append(this.FieldLookUpLayout.RecordKeyColumn);
            sb.Append(" = ");
            // The criteria pass through ParseLong, so only a number, never the raw text, is
            // written into the clause.
            sb.Append(cCommonMethods.ParseLong(criteria).ToString());
            // The order by follows the key condition directly, with no date or link filter between
            // them.
            sb.Append(" order by l.");
            sb.Append(this.FieldLookUpLayout.RecordKeyColumn);
            return sb.ToString();
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string ConnectCriteriaUserCode(IFieldElement fieldElement, string criteria)
        {
            // Like-match on the user code, then the date filter, ordered by user code.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.FieldLookUpLayout.UserCodeColumn);
            sb.Append(" like ");
            sb.Append(cCommonMethods.FormatVarcharLike(criteria));
            sb.Append(this.FilterCriteria(fieldElement));
            sb.Append(" order by ");
            sb.Append(this.FieldLookUpLayout.UserCodeColumn);
            return sb.ToString();
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string ConnectCriteriaValidateCode(IFieldElement fieldElement, string criteria, bool exact)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.FieldLookUpLayout.ValidateCodeColumn);
            // The exact form ends after the filters, giving ValidationValue a single value. The
            // like form also orders by validate code for the list that Find returns.
            if (exact)
            {
                sb.Append(" = ");
                sb.Append(cCommonMethods.FormatVarchar(criteria));
                sb.Append(this.FilterCriteria(fieldElement));
            }
            else
            {
                // Criteria are formatted for a like match by FormatVarcharLike before the filters
                // are appended.
                sb.Append(" like ");
                sb.Append(cCommonMethods.FormatVarcharLike(criteria));
                sb.Append(this.FilterCriteria(fieldElement));
                sb.Append(" order by ");
                sb.Append(this.FieldLookUpLayout.ValidateCodeColumn);
            }
            return sb.ToString();
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string ConnectCriteriaDescription(IFieldElement fieldElement, string criteria)
        {
            StringBuilder sb = new StringBuilder();
            // Like-match on the description column, with the same date filter, ordered by
            // description.
            sb.Append(this.FieldLookUpLayout.UserDescriptionColumn);
            sb.Append(" like ");
            sb.Append(cCommonMethods.FormatVarcharLike(criteria));
            sb.Append(this.FilterCriteria(fieldElement));
            sb.Append(" order by ");
            sb.Append(this.FieldLookUpLayout.UserDescriptionColumn);
            return sb.ToString();
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <returns></returns>
        private string FilterCriteria(IFieldElement fieldElement)
        {
            // Each condition here begins with " and ", so this text must follow an existing
            // condition and never start a clause.
            StringBuilder sb = new StringBuilder();

            sb.Append(" and ");
            sb.Append(this.FieldLookUpLayout.ValidFromColumn);
            sb.Append(" <= ");
            // The record's search date is formatted year/month/day with invariant culture, so
            // digits and separators do not vary with the current culture. A row must start on or
            // before that date.
            sb.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
            sb.Append(" and ");
            sb.Append(this.FieldLookUpLayout.ValidToColumn);
            sb.Append(" >= ");
            // The row must also end on or after that date, making both bounds inclusive.
            sb.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));

            // Both link methods return empty strings, so they add nothing to the filter.
            sb.Append(this.CriteriaRegionLink());
            sb.Append(this.CriteriaHospitalLink());

            return sb.ToString();
        }

        private string CriteriaRegionLink()
        {
            string clause = "";
            return clause;
        }

        private string CriteriaHospitalLink()
        {
            string clause = "";
            return clause;
        }

        #endregion Connect Criteria Methods

        #region General Methods

        /// <summary></summary>
        /// <param name="top"></param>
        /// <param name="clause"></param>
        private void Connect(int top, string clause)
        {
            // The row cap is passed as top along with the finished clause; the remaining arguments
            // are an empty string and null.
            ICommand command = this.fieldLookUpFiller.CreateCommand(this, top, clause, "", null);
            // Replaces the shared data set with the result, which may be null; Fill and FindLookUp
            // both check for null.
            this.dataSet = this.commandRunner.Execute(command);
        }

        #endregion General Methods

        #region Clean Up Methods

        /// <summary>Frees resources.</summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            this.Dispose(true);

            // Suppress finalization since we have already cleaned up the resource.
            GC.SuppressFinalize(this);
        }

        /// <summary>Disposes resources.</summary>
        /// <param name="disposing">Dispose called or from User defined destructor.</param>
        protected virtual void Dispose(bool disposing)
        {
            // set member references to null and call their dispose methods

            // only dispose
            if (!this.disposed)
            {
                // Managed clean-up runs only on an explicit Dispose call.
                if (disposing)
                {
                    // Free other state (managed objects).
                    this.FieldDetail = null;
                    this.FieldLookUpLayout = null;
                    if (this.dataSet != null)
                    {
                        this.dataSet.Dispose();
                        this.dataSet = null;
                    }
                }
            }
            // Set on both paths, so later calls skip the clean-up.
            this.disposed = true;
        }

        // true if this object is disposed
        private bool disposed = false;

        #endregion Clean Up Methods
    }
}
