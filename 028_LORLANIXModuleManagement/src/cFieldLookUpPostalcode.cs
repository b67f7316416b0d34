/*
 * Looks up postal codes, matching an entered code against stored codes either directly or by its
 * leading characters. For inputs longer than two characters, each query lists the input's first
 * six down to first one characters as candidates and orders matches longest first, so the most
 * specific stored prefix wins; shorter inputs use like or equality tests. Fill upper-cases the
 * element's System value, finds one matching row and writes the code into the element along with a
 * spaced display form. Find and Count search user codes and then descriptions, and Connect stores
 * each result in the shared dataSet field that callers read right after.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Globalization;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpPostalCode : IFieldLookUp, IDisposable
    {
        private cFieldLookUpFiller fieldLookUpFiller;
        private cFieldLookUpValidateFiller fieldLookUpValidateFiller;
        private CommandRunner commandRunner;
        /// <summary>
        /// Holds only the latest Connect result; each query replaces it.
        /// </summary>
        private DataSet dataSet;
        private bool disposed;

        #region Construction/Finalization

        /// <summary>
        /// Creates default collaborators; the public constructor lets callers supply them.
        /// </summary>
        internal cFieldLookUpPostalCode(IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout) :
            this(new cFieldLookUpFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), fieldDetail, fieldLookUpLayout)
        {
        }

        public cFieldLookUpPostalCode(cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller,
            CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.commandRunner = commandRunner;
            this.fieldLookUpFiller = fieldLookUpFiller;
            this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.CountResultKey = "";
        }

        ~cFieldLookUpPostalCode()
        {
            Dispose(false);
        }

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        /// <summary>
        /// Set only by Count when its search yields exactly one row, and cleared by Fill and Find.
        /// </summary>
        public String CountResultKey { get; private set; }

        #endregion

        #region IFieldLookUp Members

        public void Fill(IFieldElement fieldElement)
        {
            // System is upper-cased and written back before the query, so the element keeps the
            // upper-case form even when no row matches. The row limit of 1, together with the
            // longest-first ordering, keeps only the most specific prefix match.
            CountResultKey = "";
            fieldElement[eFieldValueKey.System] = fieldElement[eFieldValueKey.System].ToUpper();

            Connect(1, ConnectCriteriaSystemCode(fieldElement, fieldElement[eFieldValueKey.System]));

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Input, Validate and the base Display take the entered code rather than the matched
            // row's code, so a prefix match still stores the full code; only the descriptions come
            // from the row.
            fieldElement[eFieldValueKey.Input] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.Display] = fieldElement[eFieldValueKey.System];
            // Codes over three characters are split after the third, so "AB12CD" displays as "AB1
            // 2CD", and InterfaceOut takes that spaced form.
            if (fieldElement[eFieldValueKey.System].Length > 3)
            {
                fieldElement[eFieldValueKey.Display] = cCommonMethods.SubString(fieldElement[eFieldValueKey.System], 0, 3) + ' ' + cCommonMethods.SubString(fieldElement[eFieldValueKey.System], 3);
            }
            fieldElement[eFieldValueKey.Validate] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.Display];
            fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
            fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
        }

        public DataView Find(IFieldElement fieldElement, String criteria)
        {
            CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// Returns the criteria unchanged, without querying.
        /// </summary>
        public String Interchange(IFieldElement fieldElement, String criteria)
        {
            // Do not interchange
            return criteria;
        }

        /// <summary>
        /// Uses the same prefix or equality clause as Fill, and passes "0" as the runner's fallback
        /// value.
        /// </summary>
        public String ValidationValue(IFieldElement fieldElement, String criteria)
        {
            ICommand command = fieldLookUpValidateFiller.CreateCommand(this, ConnectCriteriaValidateCode(fieldElement, criteria));
            return commandRunner.ExecuteSingleOrDefault(command, "0");
        }

        /// <summary>
        /// Reports -1 when a query returned no dataset. CountResultKey is set, from the first
        /// column, only when exactly one row comes back.
        /// </summary>
        public int Count(IFieldElement fieldElement, String criteria)
        {
            DataView resultView = this.Find(fieldElement, criteria);
            if (resultView == null)
            {
                return -1;
            }

            if (resultView.Count == 1)
            {
                CountResultKey = resultView[0][0].ToString();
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
        /// Inputs over two characters use the prefix clause and keep only one row, the longest
        /// matching prefix; shorter inputs allow up to 100 like matches. There is no
        /// validation-code stage: when the user code finds nothing, descriptions are searched with
        /// up to 100 rows. A null criteria throws at the Length check.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            int resultLength = 100;
            if (criteria.Length > 2)
            {
                resultLength = 1;
            }
            // Look for a match on the user code first
            Connect(resultLength, ConnectCriteriaUserCode(fieldElement, criteria));
            if (dataSet == null)
                return null;
            var result = new DataView(dataSet.Tables[0]);
            if(result.Count == 0)
            {
                // Finally look for a match on the description
                Connect(100, ConnectCriteriaDescription(fieldElement, criteria));
                if (dataSet == null)
                    return null;
                result = new DataView(dataSet.Tables[0]);
            }
            return result;
        }

        /// <summary>
        /// For inputs over two characters, the validation code must equal one of the input's
        /// prefixes, ordered longest first; inputs of two or fewer characters require an exact
        /// match.
        /// </summary>
        private String ConnectCriteriaSystemCode(IFieldElement fieldElement, String criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();
            if (criteria.Length > 2)
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(" in ");
                criteriaBuilder.Append(PostalCodeBreakDown(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by len(");
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(") desc ");
            }
            else
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(" = ");
                criteriaBuilder.Append(cCommonMethods.FormatVarchar(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by ");
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
            }
            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// Same split as the system-code clause, but on the user code column and with a like match
        /// for inputs of two or fewer characters, so short inputs can match many codes.
        /// </summary>
        private String ConnectCriteriaUserCode(IFieldElement fieldElement, String criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();
            if (criteria.Length > 2)
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
                criteriaBuilder.Append(" in ");
                criteriaBuilder.Append(PostalCodeBreakDown(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by len(");
                criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
                criteriaBuilder.Append(") desc ");
            }
            else
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
                criteriaBuilder.Append(" like ");
                criteriaBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by ");
                criteriaBuilder.Append(this.FieldLookUpLayout.UserCodeColumn);
            }
            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// Identical in form to ConnectCriteriaSystemCode, and used by ValidationValue.
        /// </summary>
        private String ConnectCriteriaValidateCode(IFieldElement fieldElement, String criteria)
        {
            System.Text.StringBuilder criteriaBuilder = new System.Text.StringBuilder();
            if (criteria.Length > 2)
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(" in ");
                criteriaBuilder.Append(PostalCodeBreakDown(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by len(");
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(") desc ");
            }
            else
            {
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
                criteriaBuilder.Append(" = ");
                criteriaBuilder.Append(cCommonMethods.FormatVarchar(criteria));

                criteriaBuilder.Append(FilterCriteria());

                criteriaBuilder.Append(" order by ");
                criteriaBuilder.Append(this.FieldLookUpLayout.ValidateCodeColumn);
            }
            return criteriaBuilder.ToString();
        }

        /// <summary>
        /// The description search ignores the prefix logic, always uses a like match and orders by
        /// description.
        /// </summary>
        private String ConnectCriteriaDescription(IFieldElement fieldElement, String criteria)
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
        /// Builds an SQL IN list of left() expressions over the formatted criteria for lengths 6
        /// down to 1. For "AB12CD" the candidates are AB12CD, AB12C, AB12, AB1, AB and A. For a
        /// four-character input the 6 and 5 entries repeat the whole value, since LEFT returns the
        /// full string when the length exceeds it. Characters beyond the sixth never take part in a
        /// match.
        /// </summary>
        private string PostalCodeBreakDown(string criteria)
        {
            criteria = cCommonMethods.FormatVarchar(criteria);
            System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
            resultBuilder.Append("( left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 6 ), ");
            resultBuilder.Append(" left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 5 ), ");
            resultBuilder.Append(" left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 4 ), ");
            resultBuilder.Append(" left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 3 ), ");
            resultBuilder.Append(" left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 2 ), ");
            resultBuilder.Append(" left(");
            resultBuilder.Append(criteria);
            resultBuilder.Append(", 1 )) ");

            return resultBuilder.ToString();
        }

        /// <summary>
        /// Adds only the inclusive validity-date bounds; unlike the intervention lookup, it has no
        /// gender or age restrictions.
        /// </summary>
        private string FilterCriteria()
        {
            System.Text.StringBuilder filterBuilder = new System.Text.StringBuilder();

            // Validity
            filterBuilder.Append(" and ");
            filterBuilder.Append(this.FieldLookUpLayout.ValidFromColumn);
            filterBuilder.Append(" <= ");
            // The invariant culture and a year-first format keep the date text independent of the
            // user's culture.
            filterBuilder.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));

            filterBuilder.Append(" and ");
            filterBuilder.Append(this.FieldLookUpLayout.ValidToColumn);
            filterBuilder.Append(" >= ");
            filterBuilder.Append(cCommonMethods.FormatVarchar(this.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));

            // Region Linking
            filterBuilder.Append(CriteriaRegionLink());

            // Hospital  Linking
            filterBuilder.Append(CriteriaHospitalLink());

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
        /// Passes an empty string and null as the filler's last two arguments; the result, which
        /// may be null, replaces dataSet.
        /// </summary>
        private void Connect(int top, String clause)
        {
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
        /// Managed cleanup happens only when called from Dispose; afterwards the layout is null, so
        /// the object must not be reused.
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
