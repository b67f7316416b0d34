/*
 * Looks up code records for a field by building SQL where-clause text and running it through the
 * lookup filler and the command runner. Fill fetches one row by record key and copies its code,
 * validate, interface and description columns into the field element. Find and Count search for up
 * to 100 rows, trying the user code, then the validate code, then the description, until one query
 * returns rows. Every search clause except the record-key one is narrowed by FilterCriteria.
 * FilterCriteria adds a validity-date window and conditions on MRDxFlag, Gender, AgeLow, AgeHigh
 * and IsDischarge, taken from the owning module and record.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Globalization;

namespace LORLANIX.ModuleManagement
{
	public class cFieldLookUpDiagnosis 
		: IFieldLookUp
	{
		private cFieldLookUpFiller fieldLookUpFiller;
		private cFieldLookUpValidateFiller fieldLookUpValidateFiller;
		private CommandRunner commandRunner;
		/// <summary>
		/// Holds the latest Connect result. Fill and FindLookUp read it right after each call, and
		/// every new query replaces it.
		/// </summary>
		private DataSet dataSet;
		
		private bool disposed;
		
		/// <summary>
		/// Creates its own filler, validate filler and runner, so callers in the assembly only
		/// supply the field detail and its layout.
		/// </summary>
		internal cFieldLookUpDiagnosis(IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
			: this(new cFieldLookUpFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), fieldDetail, fieldLookUpLayout)
		{
		}
		
		/// <summary>
		/// Takes the collaborators directly so they can be supplied from outside. CountResultKey
		/// starts empty and dataSet stays null until the first query.
		/// </summary>
		public cFieldLookUpDiagnosis(cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller, CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
		{
			this.fieldLookUpFiller = fieldLookUpFiller;
			this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
			this.commandRunner = commandRunner;
			
			this.dataSet = null;

			FieldDetail = fieldDetail;
			FieldLookUpLayout = fieldLookUpLayout;
			CountResultKey = "";
		}
		
		/// <summary>
		/// The finalizer path calls Dispose(false), which only sets the disposed flag and touches
		/// no managed fields.
		/// </summary>
		~cFieldLookUpDiagnosis()
		{
			Dispose(false);
		}

        public IFieldDetail FieldDetail { get; private set; }
		
		public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
		
		/// <summary>
		/// Holds the key of the single match from the latest Count. Fill and Find reset it to
		/// empty, so it only carries a value when Count saw exactly one row.
		/// </summary>
		public string CountResultKey { get; private set; }
		
		public void Fill(IFieldElement fieldElement)
		{
			CountResultKey = "";

			// The System value becomes the record key in a top-1 query. For example, System "42"
			// gives " l.<RecordKeyColumn> = 42 order by l.<RecordKeyColumn>". This clause gets no
			// FilterCriteria, so the date, gender and age conditions do not apply to Fill.
			Connect(1, ConnectCriteriaSystemCode(fieldElement, fieldElement[eFieldValueKey.System]));

			// Only the first row is used. With no row, or with a null data set, the element keeps
			// its current values.
			if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
			{
				fieldElement[eFieldValueKey.Display] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
				// Display and System both receive the user code column, so after a successful Fill
				// the System value no longer holds the record key that was searched.
				fieldElement[eFieldValueKey.System] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
				fieldElement[eFieldValueKey.Validate] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();
				fieldElement[eFieldValueKey.InterfaceOut] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.InterfaceOutColumn].ToString();
				fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
				fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
			}
		}
		
		public DataView Find(IFieldElement fieldElement, string criteria)
		{
			CountResultKey = "";
			
			return FindLookUp(fieldElement, criteria);
		}

		/// <summary>
		/// Runs the same exact validate-code query as ValidationValue, so both return the same
		/// value.
		/// </summary>
		public string Interchange(IFieldElement fieldElement, string criteria)
		{
			return ValidationValue(fieldElement, criteria);
		}
		
		public string ValidationValue(IFieldElement fieldElement, string criteria)
		{
			string foundValue = "0";
			// Passing exact = true builds an equality on the validate code plus FilterCriteria,
			// with no order by.
			string selection = ConnectCriteriaValidateCode(fieldElement, criteria, true);
			
			var command = fieldLookUpValidateFiller.CreateCommand(this, selection);
			// The using block disposes this result, which is kept apart from the shared dataSet
			// field.
			using (var dataSetFound = commandRunner.Execute(command))
			{
				// A value is taken only when exactly one row matches, and it is the first column
				// of that row. No match or several matches return the default "0".
				if (dataSetFound != null && dataSetFound.Tables[0].Rows.Count == 1)
				{
					foundValue = dataSetFound.Tables[0].Rows[0][0].ToString();
				}

				return foundValue;
			}
		}
		
		public int Count(IFieldElement fieldElement, string criteria)
		{
			DataView dataView = Find(fieldElement, criteria);

			// Returns -1 when a query produced no data set at all, which is distinct from 0 for an
			// empty result.
			if (dataView == null)
			{
				return - 1;
			}

			// With exactly one match, its first column is kept as CountResultKey. Find has already
			// reset the key, so for 0 or several matches it stays empty.
			if (dataView.Count == 1)
			{
				CountResultKey = dataView[0][0].ToString();
			}

			return dataView.Count;
		}
		
		public bool Check(IFieldElement fieldElement)
		{
			// This lookup runs no check, and every element passes.
			return true;
		}
		
		/// <summary>
		/// Searches in up to three steps of at most 100 rows each, moving on only when the previous
		/// step returned zero rows: user code like, then validate code like, then description like.
		/// For example, criteria that match no user code but one validate code stop at step two
		/// with one row. A null data set at any step ends the search with null.
		/// </summary>
		private DataView FindLookUp(IFieldElement fieldElement, string criteria)
		{
			Connect(100, ConnectCriteriaUserCode(fieldElement, criteria));
			// Assumes a non-null result has at least one table; a null result gives no view.
			if (dataSet == null)
				return null;
			var dataView = new DataView(dataSet.Tables[0]);

			if (dataView.Count == 0)
			{
				Connect(100, ConnectCriteriaValidateCode(fieldElement, criteria, false));
				if (dataSet == null)
					return null;
				dataView = new DataView(dataSet.Tables[0]);

				if (dataView.Count == 0)
				{
					Connect(100, ConnectCriteriaDescription(fieldElement, criteria));
					if (dataSet == null)
						return null;
					dataView = new DataView(dataSet.Tables[0]);
				}
			}

			return dataView;
		}

		private string ConnectCriteriaSystemCode(IFieldElement fieldElement, string criteria)
		{
			var criteriaClausule = new StringBuilder();

			criteriaClausule.Append(" l.");
			criteriaClausule.Append(FieldLookUpLayout.RecordKeyColumn);
			criteriaClausule.Append(" = ");
			// Only the number parsed from criteria reaches the clause text.
			criteriaClausule.Append(cCommonMethods.ParseLong(criteria).ToString());
			criteriaClausule.Append(" order by l.");
			criteriaClausule.Append(FieldLookUpLayout.RecordKeyColumn);

			return criteriaClausule.ToString();
		}
		
		private string ConnectCriteriaUserCode(IFieldElement fieldElement, string criteria)
		{
			var criteriaClausule = new StringBuilder();

			criteriaClausule.Append(FieldLookUpLayout.UserCodeColumn);
			criteriaClausule.Append(" like ");
			criteriaClausule.Append(cCommonMethods.FormatVarcharLike(criteria));
			criteriaClausule.Append(FilterCriteria(fieldElement));
			
			criteriaClausule.Append(" order by ");
			criteriaClausule.Append(FieldLookUpLayout.UserCodeColumn);

			return criteriaClausule.ToString();
		}
		
		/// <summary>
		/// The exact flag chooses between an equality used by ValidationValue and a like match with
		/// ordering used by FindLookUp.
		/// </summary>
		private string ConnectCriteriaValidateCode(IFieldElement fieldElement, string criteria, bool exact)
		{
			var criteriaClausule = new StringBuilder();

			criteriaClausule.Append(FieldLookUpLayout.ValidateCodeColumn);
			if (exact)
			{
				criteriaClausule.Append(" = ");
				criteriaClausule.Append(cCommonMethods.FormatVarchar(criteria));
				criteriaClausule.Append(FilterCriteria(fieldElement));
			}
			else
			{
				criteriaClausule.Append(" like ");
				criteriaClausule.Append(cCommonMethods.FormatVarcharLike(criteria));
				criteriaClausule.Append(FilterCriteria(fieldElement));
				criteriaClausule.Append(" order by ");
				criteriaClausule.Append(FieldLookUpLayout.ValidateCodeColumn);
			}

			return criteriaClausule.ToString();
		}

		private string ConnectCriteriaDescription(IFieldElement fieldElement, string criteria)
		{
			var criteriaClausule = new StringBuilder();

			criteriaClausule.Append(FieldLookUpLayout.UserDescriptionColumn);
			criteriaClausule.Append(" like ");
			criteriaClausule.Append(cCommonMethods.FormatVarcharLike(criteria));
			criteriaClausule.Append(FilterCriteria(fieldElement));
			
			criteriaClausule.Append(" order by ");
			criteriaClausule.Append(FieldLookUpLayout.UserDescriptionColumn);

			return criteriaClausule.ToString();
		}
		
		/// <summary>
		/// Every piece starts with " and ", so the result can follow a base condition directly.
		/// Pieces that do not apply return an empty string and drop out.
		/// </summary>
		private string FilterCriteria(IFieldElement fieldElement)
		{
			var criteriaClausule = new StringBuilder();
			
			criteriaClausule.Append(" and ");
			criteriaClausule.Append(FieldLookUpLayout.ValidFromColumn);
			criteriaClausule.Append(" <= ");
			// Both bounds use the record's SearchDate formatted as yyyy/MM/dd with the invariant
			// culture. A row matches when ValidFrom <= that text <= ValidTo.
			criteriaClausule.Append(cCommonMethods.FormatVarchar(FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
			criteriaClausule.Append(" and ");
			criteriaClausule.Append(FieldLookUpLayout.ValidToColumn);
			criteriaClausule.Append(" >= ");
			criteriaClausule.Append(cCommonMethods.FormatVarchar(FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
			// Both link methods return an empty string, so they add nothing to the clause.
			criteriaClausule.Append(CriteriaRegionLink());
			criteriaClausule.Append(CriteriaHospitalLink());
			
			criteriaClausule.Append(ICDMostResponsibleCriteria(fieldElement));
			criteriaClausule.Append(ICDGenderCriteria());
			criteriaClausule.Append(ICDAgeLowCriteria());
			criteriaClausule.Append(ICDAgeHighCriteria());
			criteriaClausule.Append(ICDDischargeCriteria(fieldElement));
			
			return criteriaClausule.ToString();
		}

		private string CriteriaRegionLink()
		{
			return "";
		}
		
		private string CriteriaHospitalLink()
		{
			return "";
		}
		
		private string ICDMostResponsibleCriteria(IFieldElement fieldElement)
		{
			// Skipped for profile modules and for any occurrence after the first, so only the
			// first occurrence is limited by MRDxFlag.
			if ((FieldDetail.ModuleElement.IsProfile) || (fieldElement.OccurrenceNumber > 1))
				return "";
			
			var criteriaClausule = new StringBuilder();
			var arrayClausule = "('Y')";
            // DAD modules also accept 'A', giving " and MRDxFlag in ('Y', 'A')". Other module
            // types get ('Y') only.
            if (FieldDetail.ModuleElement.ModuleType == eModuleType.DAD)   
				arrayClausule = "('Y', 'A')";

			criteriaClausule.Append(" and MRDxFlag in ");
			criteriaClausule.Append(arrayClausule);
			
			return criteriaClausule.ToString();
		}

		private string ICDGenderCriteria()
		{
            if (FieldDetail.ModuleElement.IsProfile)
                return "";

            var criteriaClausule = new StringBuilder();
			var arrayClausule = "('A', 'N', 'G')";
            // The accepted Gender codes depend on the record's gender. "M" gives ('A', 'N', 'F',
            // 'M'), "F" gives ('A', 'G', 'F', 'M'), and any other value, including empty, gives
            // ('A', 'N', 'G'). Profiles get no gender condition.
            if (FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.Gender] == "M")
                arrayClausule = "('A', 'N', 'F', 'M')";
            else if (FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.Gender] == "F")
                arrayClausule = "('A', 'G', 'F', 'M')";

			criteriaClausule.Append(" and Gender in ");
			criteriaClausule.Append(arrayClausule);
			
			return criteriaClausule.ToString();
		}
		
		private string ICDAgeLowCriteria()
		{
            // The age filters are left out for profiles and when BirthDate equals this exact
            // string. Otherwise the parsed AgeYears must be at least AgeLow.
            if (FieldDetail.ModuleElement.IsProfile || FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] == "9999/09/01")
                return "";

            var criteriaClausule = new StringBuilder();

            criteriaClausule.Append(" and AgeLow <= ");
            criteriaClausule.Append(cCommonMethods.ParseInteger(FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]));

            return criteriaClausule.ToString();
        }

        private string ICDAgeHighCriteria()
		{
            if (FieldDetail.ModuleElement.IsProfile || FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] == "9999/09/01")
                return "";

			var criteriaClausule = new StringBuilder();

            // The value is written on the left; for example, AgeYears "40" gives " and 40 <=
            // AgeHigh ". Together with the low bound, the age must lie between AgeLow and AgeHigh
            // inclusive.
            criteriaClausule.Append(" and ");
            criteriaClausule.Append(cCommonMethods.ParseInteger(FieldDetail.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]));
            criteriaClausule.Append(" <= AgeHigh ");

            return criteriaClausule.ToString();
        }
		
		private string ICDDischargeCriteria(IFieldElement fieldElement)
		{
            // Only the field with this key adds the IsDischarge condition. The key is read from
            // the element's own field detail, not from FieldDetail.
            if (fieldElement.FieldDetail.FieldKey == "FK31703")
                return " and IsDischarge = 1 ";
			else
				return "";
		}
		
		/// <summary>
		/// Here top limits the rows and clause is the where text. The result overwrites dataSet
		/// even when it is null, so callers test it right after.
		/// </summary>
		private void Connect(int top, string clause)
		{
			var command = fieldLookUpFiller.CreateCommand(this, top, clause, "", null);

			dataSet = commandRunner.Execute(command);
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization keeps the finalizer from running Dispose(false) later.
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose (bool disposing) 
		{ 
			// A second call does nothing.
			if (disposed)
			{
				return;
			}

			// After this branch FieldDetail and FieldLookUpLayout are null, so building any clause
			// afterwards throws a NullReferenceException.
			if (disposing)
			{
				// Release managed resources.
				FieldDetail = null;
				FieldLookUpLayout = null;
				
				if (dataSet != null)
				{
					dataSet.Dispose();
					dataSet = null;
				}
			}
			
			disposed = true;
		}
	}
}
