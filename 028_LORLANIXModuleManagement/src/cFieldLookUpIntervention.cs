/*
 * Resolves a coded field value against a lookup table by building SQL where-clause fragments. Fill
 * reads one row by record key and copies its code, validation, interface and description columns
 * into the field element. Find and Count search by user code, then validation code, then
 * description, and stop at the first stage that returns rows. Each query goes through Connect,
 * which builds a command with the filler and stores the runner's result in the shared dataSet
 * field, so callers read that field right after Connect and only the latest result is kept. Search
 * clauses also carry the validity-date, gender and age restrictions built by FilterCriteria, while
 * ValidationValue asks the validate filler for one value by exact validation code.
 */
using System;
using System.Data;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Globalization;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpIntervention : IFieldLookUp, IDisposable
    {
        /// <summary>
        /// Builds the row-returning lookup command from a row limit and a where clause; Connect
        /// uses it for Fill and for every search stage.
        /// </summary>
        private cFieldLookUpFiller fieldLookUpFiller;
        /// <summary>
        /// Builds the single-value command, used only by ValidationValue.
        /// </summary>
        private cFieldLookUpValidateFiller fieldLookUpValidateFiller;
        private CommandRunner commandRunner;
        /// <summary>
        /// Result of the most recent Connect call. Each call replaces it, and Fill and FindLookUp
        /// read it straight after, so it carries nothing between public calls that callers can rely
        /// on.
        /// </summary>
        private DataSet dataSet;
        private bool disposed;

        #region Construction/Finalization

        /// <summary>
        /// Creates its own filler, validate filler and runner; the public constructor below lets
        /// callers supply them instead.
        /// </summary>
        internal cFieldLookUpIntervention(IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout) :
            this(new cFieldLookUpFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), fieldDetail, fieldLookUpLayout)
        {
        }

        public cFieldLookUpIntervention(cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller,
            CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.fieldLookUpFiller = fieldLookUpFiller;
            this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
            this.commandRunner = commandRunner;
            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            // Starts empty; only Count sets a value, and Fill and Find clear it at their start.
            this.CountResultKey = "";
        }

        /// <summary>
        /// Runs only if Dispose was not called, and passes false so no managed objects are touched
        /// from the finalizer.
        /// </summary>
        ~cFieldLookUpIntervention()
        {
            Dispose(false);
        }

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        /// <summary>
        /// First-column value of the single row found by the last Count call, or empty when that
        /// search found zero or several rows.
        /// </summary>
        public String CountResultKey { get; private set; }

        #endregion

        #region IFieldLookUp Members

        // Fill the text field with the look up value from the database
        public void Fill(IFieldElement fieldElement)
        {
            // Clearing first means a failed or empty lookup leaves CountResultKey empty. The
            // lookup matches the element's System value against the record key column and is
            // limited to one row; the element is left untouched when no row comes back.
            CountResultKey = "";
            // Look for a match
            Connect(1, ConnectCriteriaSystemCode(fieldElement, fieldElement[eFieldValueKey.System]));

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Input and Display both take the user code, and each remaining key takes its own
            // layout column from the same first row.
            fieldElement[eFieldValueKey.Input] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            fieldElement[eFieldValueKey.Display] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            fieldElement[eFieldValueKey.Validate] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();
            fieldElement[eFieldValueKey.InterfaceOut] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.InterfaceOutColumn].ToString();
            fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
            fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
        }

        public DataView Find(IFieldElement fieldElement, String criteria)
        {
            CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// No separate mapping here: the interchanged value is whatever ValidationValue returns for
        /// the criteria.
        /// </summary>
        public String Interchange(IFieldElement fieldElement, String criteria)
        {
            return ValidationValue(fieldElement, criteria);
        }

        public String ValidationValue(IFieldElement fieldElement, String criteria)
        {
            // Uses an exact equality test on the validation code plus the filter restrictions,
            // with no order by clause; "0" is passed to the runner as the fallback value.
            ICommand command = fieldLookUpValidateFiller.CreateCommand(this, ConnectCriteriaValidateCode(fieldElement, criteria, true));
            return commandRunner.ExecuteSingleOrDefault(command, "0");
        }

        public int Count(IFieldElement fieldElement, String criteria)
        {
            // Find resets CountResultKey, so a result with zero or several rows leaves it empty. A
            // null view means a query produced no dataset, and it is reported as -1, distinct from
            // 0 matches.
            DataView resultView = this.Find(fieldElement, criteria);
            if (resultView == null)
            {
                return -1;
            }

            if (resultView.Count == 1)
            {
                // Column 0 of the single row becomes the key; for example, one user-code match
                // makes CountResultKey that row's first column as text.
                this.CountResultKey = resultView[0][0].ToString();
            }

            return resultView.Count;
        }

        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Runs three fallback stages, each capped at 100 rows and each a like match: user code,
        /// then validation code, then description. A later stage runs only when the earlier one
        /// returned zero rows. A null dataset at any stage ends the search with null, and the
        /// caller cannot tell which stage produced the rows.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            // Look for a match on the user code first
            Connect(100, ConnectCriteriaUserCode(fieldElement, criteria));
            if (dataSet == null)
                return null;
            var result = new DataView(dataSet.Tables[0]);
            if(result.Count == 0)
            {
                // Look for a match on the interface code next
                Connect(100, ConnectCriteriaValidateCode(fieldElement, criteria, false));
                if (dataSet == null)
                    return null;
                result = new DataView(dataSet.Tables[0]);

                if(result.Count == 0)
                {
                    // Finally look for a match on the description
                    Connect(100, ConnectCriteriaDescription(fieldElement, criteria));
                    if (dataSet == null)
                        return null;
                    result = new DataView(dataSet.Tables[0]);
                }
            }
            return result;
        }

        /// <summary>
        /// Qualifies the record key column with "l." and compares by equality. Unlike the search
        /// clauses it adds no FilterCriteria, so Fill is not restricted by validity dates, gender
        /// or age.
        /// </summary>
        private String ConnectCriteriaSystemCode(IFieldElement fieldElement, String criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();

            criteriaBuilder.Append(" l.");
            criteriaBuilder.Append(this.FieldLookUpLayout.RecordKeyColumn);
            criteriaBuilder.Append(" = ");
            criteriaBuilder.Append(cCommonMethods.FormatVarchar(criteria));

            criteriaBuilder.Append(" order by l.");
            criteriaBuilder.Append(this.FieldLookUpLayout.RecordKeyColumn);

            return criteriaBuilder.ToString();
        }

        private string ConnectCriteriaUserCode(IFieldElement fieldElement, string criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();

            criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
            criteriaBuilder.Append(" like ");
            criteriaBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

            criteriaBuilder.Append(FilterCriteria());

            criteriaBuilder.Append(" order by ");
            criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// With exact true, as ValidationValue calls it, the clause is an equality test with no
        /// ordering. With exact false, as the second search stage calls it, it is a like match
        /// ordered by the validation code column.
        /// </summary>
        private string ConnectCriteriaValidateCode(IFieldElement fieldElement, string criteria, bool exact)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();

            criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);

            if (exact)
            {
                criteriaBuilder.Append(" = ");
                criteriaBuilder.Append(cCommonMethods.FormatVarchar(criteria));

                criteriaBuilder.Append(FilterCriteria());
            }
            else
            {
                criteriaBuilder.Append(" like ");
                criteriaBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by ");
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
            }

            return criteriaBuilder.ToString();
        }

        private string ConnectCriteriaDescription(IFieldElement fieldElement, string criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();

            criteriaBuilder.Append(this.FieldLookUpLayout.UserDescriptionColumn);
            criteriaBuilder.Append(" like ");
            criteriaBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

            criteriaBuilder.Append(FilterCriteria());

            criteriaBuilder.Append(" order by ");
            criteriaBuilder.Append(this.FieldLookUpLayout.UserDescriptionColumn);
            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// Every search and validation clause ends with this string, which starts with " and " so
        /// it can follow the column test directly. For example, with AgeYears "40" parsed to 40, a
        /// non-profile module and record gender F, it ends with " and Gender in ... and AgeLow
        /// &lt;= 40 and 40 &lt;= AgeHigh ".
        /// </summary>
        private string FilterCriteria()
        {
            System.Text.StringBuilder filterBuilder = new System.Text.StringBuilder();

            // Validity
            filterBuilder.Append(" and ");
            // The search date is formatted with the invariant culture as year/month/day, so the
            // text does not change with the user's culture. Both bounds are inclusive, so a row
            // whose validity starts or ends on exactly that date still matches.
            filterBuilder.Append(this.FieldLookUpLayout.ValidFromColumn);
            filterBuilder.Append(" <= ");
            filterBuilder.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));

            filterBuilder.Append(" and ");
            filterBuilder.Append(this.FieldLookUpLayout.ValidToColumn);
            filterBuilder.Append(" >= ");
            filterBuilder.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));

            // Region Linking
            filterBuilder.Append(CriteriaRegionLink());

            // Hospital  Linking
            filterBuilder.Append(CriteriaHospitalLink());

            // ICD Gender Check
            filterBuilder.Append(ICDGenderCriteria());

            // ICD Age Lower Criteria
            filterBuilder.Append(ICDAgeLowCriteria());

            // ICD Age High Criteria
            filterBuilder.Append(ICDAgeHighCriteria());

            return filterBuilder.ToString();
        }

        private string CriteriaRegionLink()
        {
            return "";
        }

        private string CriteriaHospitalLink()
        {
            return "";
        }

        /// <summary>
        /// The Gender column name is fixed here rather than taken from the layout. A record gender
        /// of "M" or "F" each selects a four-value list, and any other value, including empty,
        /// selects the three-value default list.
        /// </summary>
        private string ICDGenderCriteria()
        {
            if (this.FieldDetail.ModuleElement.IsProfile)
            {
                // Search does not apply
                return "";
            }

            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder(); ;
            string genders = "('A', 'N', 'G')";

            if(this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.Gender] == "M")
            {
                genders = "('A', 'N', 'F', 'M')";
            }
            else if(this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.Gender] == "F")
            {
                genders = "('A', 'G', 'F', 'M')";
            }

            criteriaBuilder.Append(" and Gender in ");
            criteriaBuilder.Append(genders);

            return criteriaBuilder.ToString();
        }
        private string ICDAgeLowCriteria()
        {
            // Age limits are skipped for profiles and when BirthDate equals the literal
            // "9999/09/01". Otherwise AgeYears is parsed and compared inclusively, so age 40
            // matches a row with AgeLow 40.
            if (this.FieldDetail.ModuleElement.IsProfile || (this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] == "9999/09/01"))
            {
                return "";
            }

            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();
            
            criteriaBuilder.Append(" and AgeLow <= ");
            criteriaBuilder.Append(cCommonMethods.ParseInteger(this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]));

            return criteriaBuilder.ToString();
        }

        private string ICDAgeHighCriteria()
        {
            // Uses the same skip conditions as the lower bound, so the two age tests are always
            // added or omitted together.
            if (this.FieldDetail.ModuleElement.IsProfile || (this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] == "9999/09/01"))
            {
                return "";
            }

            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();
            criteriaBuilder.Append(" and ");
            criteriaBuilder.Append(cCommonMethods.ParseInteger(this.FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]));
            criteriaBuilder.Append(" <= AgeHigh ");

            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// The filler's last two arguments are always an empty string and null here. The runner's
        /// result, which may be null, replaces dataSet.
        /// </summary>
        private void Connect(int top, String clause)
        {
            // Fill the strings to match on
            ICommand command = fieldLookUpFiller.CreateCommand(this, top, clause, "", null);
            dataSet = commandRunner.Execute(command);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup happens only when called from Dispose. Afterwards the layout and field
        /// detail are null, so Fill and the criteria builders would fail if the object were used
        /// again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.FieldDetail = null;
                    this.FieldLookUpLayout = null;

                    if (dataSet != null)
                    {
                        dataSet.Dispose();
                        dataSet = null;
                    }
                }
            }
            this.disposed = true;
        }

        #endregion
    }
}
