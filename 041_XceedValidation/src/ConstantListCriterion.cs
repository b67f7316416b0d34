/*
 * Checks a text value against a fixed list of constants and passes or fails depending on whether
 * the value is in that list. ConstantListCriterion extends DataTypeCriterion. Evaluate first runs
 * the base check, then sets a null value to empty and optionally trims it. It settles the empty
 * case through RequiredField, parses the text according to DataType and compares it with each
 * constant in turn. Operator turns the match result into pass or fail. On failure, a message is
 * built from the custom messages or the provider defaults by filling the %operator%, %value% and
 * %name% placeholders.
 */
using System;

namespace Xceed.Validation
{
	public class ConstantListCriterion : DataTypeCriterion, ICloneable
    {
        // Private var
        private object[] m_constantList;
        /// <summary>
        /// Used when the parameterless constructor is called, so a newly built criterion rejects
        /// values that are in the list unless Operator is changed.
        /// </summary>
        private CompareListOperator m_operator = CompareListOperator.NotInSet;

        /// <summary>
        /// Leaves ConstantList null, so CanEvaluate returns false until a list is assigned.
        /// </summary>
        public ConstantListCriterion()
            : base()
        {
        }

        public ConstantListCriterion(string      criterionName,
                                     ValidationLevel level,
                                     CompareListOperator compareOperator,
                                     object[]    constantList,
                                     ValidationDataType dataType,
                                     bool        requiredField,
                                     bool        caseSensitive,
                                     bool        trim,
                                     CustomValidationMessages customMessages)
            : base(criterionName,
                   level,
                   dataType,
                   requiredField,
                   caseSensitive,
                   trim,
                   customMessages)
        {
            m_operator = compareOperator;
            m_constantList  = constantList;
        }


		#region ICloneable Members

		/// <summary>
		/// Builds a new array holding the same element references, so the copy can be resized or
		/// reassigned independently while the constant objects themselves stay shared.
		/// </summary>
		public override object Clone()
		{
			object[] constants = this.ConstantList;
			int length = constants.Length;
			object[] clonedConstants = new object[ length ];

			for( int i = 0; i < length; i++ )
			{
				clonedConstants[ i ] = constants[ i ];
			}

            return new ConstantListCriterion( this.CriterionName,
                                              this.ValidationLevel,
                                              this.Operator,
                                              clonedConstants,
                                              this.DataType,
                                              this.RequiredField,
                                              this.CaseSensitive,
                                              this.Trim,
                                              this.CustomValidationMessages.Clone() as CustomValidationMessages);
		}
		#endregion #ICloneable Members

        #region Public Properties
		public CompareListOperator Operator
        {
            get { return m_operator; }
            set { m_operator = value; }
        }

        public object[] ConstantList
        {
            get { return m_constantList; }
            set { m_constantList = value; }
        }
        #endregion
        /// <summary>
        /// Requires both the base conditions and a non-null ConstantList, since Evaluate indexes
        /// into the list.
        /// </summary>
        public override bool CanEvaluate(object componentToValidate)
        {
            componentToValidate.GetType();
            return (base.CanEvaluate(componentToValidate) &&
                    (ConstantList != null) );
        }

        public override bool Evaluate(ValidationProvider validationProvider,
                                      object      componentToValidate,
                                      string      valueToValidate,
                                      out string  validationMessage)
        {
            bool isValid = true;

            // The base check runs first; if it fails, its message is returned untouched and the
            // list is never consulted.
            isValid = base.Evaluate(validationProvider,
                                    componentToValidate,
                                    valueToValidate,
                                    out validationMessage);

            if (isValid == false)
                return false;

            // Mapping null to empty lets the trim and the empty-value checks below handle both
            // cases the same way.
            if (valueToValidate == null)
                valueToValidate = String.Empty;

            // Trimming happens before the empty check, so with Trim set a value of "   " counts as
            // empty and follows the RequiredField rules.
            if (Trim)
                valueToValidate = valueToValidate.Trim();

            // If Null and not required, do not evaluate it.
            if (RequiredField ==  false && valueToValidate == String.Empty)
            {
                return true;
            }
            else if (RequiredField == true &&
                     valueToValidate == String.Empty) // if Null and required, validate it.
            {
                // A custom required-field message takes precedence over the provider default, and
                // %name% becomes CriterionName.
                validationMessage = (this.CustomValidationMessages.RequiredField != null) ? this.CustomValidationMessages.RequiredField :
                                    validationProvider.DefaultValidationMessages.RequiredField;
                validationMessage = validationMessage.Replace("%name%", CriterionName);
                return false;
            }

            ValidationDataType valueDataType = DataType;
            try
            {
                // Stays false for any DataType without a case below, so such values fail under
                // InSet and pass under NotInSet.
                bool equal = false;
                switch (valueDataType)
                {
                    case ValidationDataType.String:
                        if (!CaseSensitive)
                        {
                            // Both sides are uppercased, so "abc" matches a constant "ABC"; the
                            // !equal condition stops the loop at the first match.
                            valueToValidate = valueToValidate.ToUpper();
                            for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                                equal = (m_constantList[i].ToString().ToUpper() == valueToValidate);
                        }
                        else
                        {
                            // Exact ordinal string equality on each constant's ToString result.
                            for (int i = 0; i < this.ConstantList.Length && !equal; i++)
                                equal = (m_constantList[i].ToString() == valueToValidate);
                        }
                        break;
                    // The text is parsed on every iteration, and each constant must be a boxed
                    // Int32. For example, "12a" throws during parsing, as does a constant stored
                    // as Int64 when cast, and the catch below marks the value invalid.
                    case ValidationDataType.Int32:
                        for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                            equal = (Int32.Parse(valueToValidate) == (Int32)m_constantList[i]);
                        break;
                    case ValidationDataType.Int64:
                        for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                            equal = (Int64.Parse(valueToValidate) == (Int64)m_constantList[i]);
                        break;
                    // DateTime equality compares the full value, so a constant with a time part
                    // only matches text that parses to that same time.
                    case ValidationDataType.Date:
                        for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                            equal = (System.DateTime.Parse(valueToValidate) == (System.DateTime)m_constantList[i]);
                        break;
                    case ValidationDataType.Double:
                        for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                            equal = (Double.Parse(valueToValidate) == (Double)m_constantList[i]);
                        break;
                    case ValidationDataType.Decimal:
                        for (int i = 0 ; i < this.ConstantList.Length && !equal ; i++)
                            equal = (Decimal.Parse(valueToValidate) == (Decimal)m_constantList[i]);
                        break;
                    default:
                        break;
                }

                // InSet is valid only on a match, and NotInSet only without one; any other
                // operator leaves isValid as the base result.
                switch (Operator)
                {
                    case CompareListOperator.InSet:
                        isValid = equal;
                        break;
                    case CompareListOperator.NotInSet:
                        isValid = !equal;
                        break;
                    default:
                        break;
                }
            }
            catch  // Incorrect data type
            {
                // Any parse, overflow or cast failure fails the value regardless of operator, even
                // under NotInSet.
                isValid = false;
            }
            if (!isValid)
            {
                // The failure template comes from the custom Value message if set, otherwise from
                // the provider default.
                validationMessage = (this.CustomValidationMessages.Value != null) ? this.CustomValidationMessages.Value :
                                     validationProvider.DefaultValidationMessages.Value;

                // %operator% is filled with the wording for the current operator, again preferring
                // a custom phrase over the default.
                switch (Operator)
                {
                    case CompareListOperator.InSet:
                        validationMessage = validationMessage.Replace("%operator%", (this.CustomValidationMessages.InSet != null) ? this.CustomValidationMessages.InSet :
                                                                                    validationProvider.DefaultValidationMessages.InSet);
                        break;
                    case CompareListOperator.NotInSet:
                        validationMessage = validationMessage.Replace("%operator%", (this.CustomValidationMessages.NotInSet != null) ? this.CustomValidationMessages.NotInSet :
                                                                                    validationProvider.DefaultValidationMessages.NotInSet);
                        break;
                    default:
                        break;
                }
                // %value% is only filled when the template contains it and the list has entries;
                // an empty list leaves the placeholder in place.
                if (validationMessage.IndexOf("%value%") >= 0 &&
                    this.ConstantList.Length > 0 )
                {
                    string constantString = String.Empty;
                    int listCount = this.ConstantList.Length;
                    // Dates are listed in short date format "d", while other types use ToString.
                    // For example, Int32 constants {1, 2, 3} produce "1, 2, 3", with the separator
                    // skipped after the last item.
                    if (valueDataType == ValidationDataType.Date)
                    {
                        for (int i = 0; i < listCount; i++)
                        {
                            if(i == listCount - 1)
                                constantString += ((System.DateTime)m_constantList[i]).ToString("d");
                            else
                                constantString += ((System.DateTime)m_constantList[i]).ToString("d") + ", ";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < listCount; i++)
                        {
                            if(i == listCount - 1)
                                constantString += m_constantList[i].ToString();
                            else
                                constantString += m_constantList[i].ToString() + ", ";
                        }
                    }
                    validationMessage = validationMessage.Replace("%value%", constantString);
                }

                // %name% is replaced last, after any %operator% and %value% text has been
                // inserted.
                validationMessage = validationMessage.Replace("%name%", CriterionName);
            }
            // On success this still carries the message set by the base Evaluate.
            return isValid;
        }
    }
}
