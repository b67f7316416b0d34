using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

namespace Xceed.Validation
{
	/// <summary>
	/// Encapsulates the logic and parameters for validating an input value. It uses the control name to get the value from the control object, and the configured comparison type and value to verify data.
	/// </summary>
	/// <include file='InputValueCriterion.doc.xml' path='doc/InputValueCriterion_type/*'/>
	public class InputValueCriterion : DataTypeCriterion, System.ICloneable
	{
		/// <summary>
		/// The control whose Text is compared against the value being validated.
		/// </summary>
		private Control			m_inputControl;
		private CompareValueOperator	m_operator = CompareValueOperator.Equal;

		/// <summary>
		/// Creates a new instance of the InputValueCriterion class.
		/// </summary>
		/// <include file='InputValueCriterion.doc.xml' path='doc/InputValueCriterion_ctor/*'/>
		public InputValueCriterion()
			: base()
		{
		}

		/// <summary>
		/// Creates a new instance of the InputValueCriterion class.
		/// </summary>
		/// <param name="criterionName">The name of the criterion that is sent in the error message generated, if one is.</param>
		/// <param name="level">The level of validation required for this criterion.</param>
		/// <param name="compareOperator">The comparison operator to use.</param>
		/// <param name="inputControl">The input control to get the value from.</param>
		/// <param name="dataType">The type of data subject to validation.</param>
		/// <param name="requiredField">Indicates whether the field is required for this criterion.</param>
		/// <param name="caseSensitive">Indicates whether the value comparison is case sensitive.</param>
		/// <param name="trim">Indicates if the value is trimmed after being retrieved.</param>
		/// <param name="customMessages">The custom validation messages to use.</param>
		/// <include file='InputValueCriterion.doc.xml' path='doc/InputValueCriterion_ctor/*'/>
		public InputValueCriterion( string criterionName, ValidationLevel level, CompareValueOperator compareOperator, Control inputControl, ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
			: base( criterionName, level, dataType, requiredField, caseSensitive, trim, customMessages )
		{
			m_operator = compareOperator;
			m_inputControl = inputControl;
		}

		#region ICloneable Members

		/// <summary>
		/// Implementation of the ICloneable interface.
		/// </summary>
		/// <returns>A clone of the object.</returns>
		/// <include file='InputValueCriterion.doc.xml' path='doc/Clone/*'/>
		public override object Clone()
		{
			// The same input control reference is passed to the copy; only the custom messages are
			// cloned.
			return new InputValueCriterion( this.CriterionName, this.ValidationLevel, this.Operator, this.InputControl, this.DataType, this.RequiredField, this.CaseSensitive, this.Trim, ( this.CustomValidationMessages.Clone() as CustomValidationMessages ) );
		}

		#endregion

		/// <summary>
		/// Gets or sets the comparison operator to use.
		/// </summary>
		/// <include file='InputValueCriterion.doc.xml' path='doc/Operator/*'/>
		public CompareValueOperator Operator
		{
			get
			{
				return m_operator;
			}
			set
			{
				m_operator = value;
			}
		}

		/// <summary>
		/// Gets or sets the input control to get the value from.
		/// </summary>
		/// <include file='InputValueCriterion.doc.xml' path='doc/InputControl/*'/>
		public Control InputControl
		{
			get
			{
				return m_inputControl;
			}
			set
			{
				m_inputControl = value;
			}
		}

		/// <summary>
		/// Return a value indicating whether the current instance would be valid to evaluate the specified componentToValidate.
		/// </summary>
		/// <param name="componentToValidate">The component to validate.</param>
		/// <include file='InputValueCriterion.doc.xml' path='doc/CanEvaluate/*'/>
		public override bool CanEvaluate( object componentToValidate )
		{
			// The criterion cannot run when the input control is the component being validated,
			// since that would compare the control with itself.
			return ( base.CanEvaluate( componentToValidate ) && this.InputControl != null && this.InputControl != componentToValidate );
		}

		/// <summary>
		/// Evaluates a criterion with reference to the specified component it applies to, based on the specified value. If the value given is not valid, an error message is generated and passed to the caller.
		/// </summary>
		/// <param name="validationProvider">The validation provider triggering the validation.</param>
		/// <param name="componentToValidate">The component to be validated.</param>
		/// <param name="valueToValidate">The value to validate.</param>
		/// <param name="validationMessage">The validation message.</param>
		/// <include file='InputValueCriterion.doc.xml' path='doc/Evaluate/*'/>
		public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
		{
			bool l_verify = true;

			// Evaluate base class
			l_verify = base.Evaluate( validationProvider, componentToValidate, valueToValidate, out validationMessage );
			// A failure from the base criterion returns at once, keeping the message the base
			// produced.
			if( l_verify == false )
				return false;

			// Null is treated as empty, so the trim and required checks below apply to it the same
			// way.
			if( valueToValidate == null )
				valueToValidate = string.Empty;

			if( Trim )
				valueToValidate = valueToValidate.Trim();

			// An empty optional value passes without reading the input control.
			if( RequiredField == false && valueToValidate == string.Empty )
				return true;

			if( RequiredField == true && valueToValidate == string.Empty )
			{
				validationMessage = ( this.CustomValidationMessages.RequiredField != null ) ? this.CustomValidationMessages.RequiredField : validationProvider.DefaultValidationMessages.RequiredField;
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
				return false;
			}

			// get the value of the input form control.
			string l_controlText = (string)TypeDescriptor.GetProperties( this.InputControl )[ "Text" ].GetValue( this.InputControl );

			// validate based on case
			if( this.CaseSensitive == false )
			{
				// Both sides are upper-cased with the current culture before any comparison,
				// including the numeric ones.
				valueToValidate = valueToValidate.ToUpper();
				l_controlText = l_controlText.ToUpper();
			}

			// validate based on the operator type
			try
			{
				// Each case parses both strings with the current culture; any parse failure or
				// overflow is caught below and counts as a failed check.
				switch( this.Operator )
				{
					case CompareValueOperator.Equal:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate == l_controlText );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) == int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) == long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) == DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) == double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) == decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.NotEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate != l_controlText );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) != int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) != long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) != DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) != double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) != decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.LessThan:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								// String.CompareTo is culture-aware, and only the sign of
								// its result is used.
								l_verify = ( valueToValidate.CompareTo( l_controlText ) < 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) < int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) < long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) < DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) < double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) < decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.GreaterThan:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate.CompareTo( l_controlText ) > 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) > int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) > long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) > DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) > double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) > decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.LessThanOrEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate.CompareTo( l_controlText ) <= 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) <= int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) <= long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) <= DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) <= double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) <= decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.GreaterThanOrEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate.CompareTo( l_controlText ) >= 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) >= int.Parse( l_controlText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) >= long.Parse( l_controlText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) >= DateTime.Parse( l_controlText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) >= double.Parse( l_controlText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) >= decimal.Parse( l_controlText ) );
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}
			catch
			{
				// Unparsable input on either side makes the criterion fail rather than throw.
				l_verify = false;
			}

			if( l_verify == false )
			{
				validationMessage = ( this.CustomValidationMessages.Value != null ) ? this.CustomValidationMessages.Value : validationProvider.DefaultValidationMessages.Value;
				switch( this.Operator )
				{
					case CompareValueOperator.Equal:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.Equal != null ) ? this.CustomValidationMessages.Equal : validationProvider.DefaultValidationMessages.Equal );
						break;
					case CompareValueOperator.NotEqual:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.NotEqual != null ) ? this.CustomValidationMessages.NotEqual : validationProvider.DefaultValidationMessages.NotEqual );
						break;
					case CompareValueOperator.LessThan:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.LessThan != null ) ? this.CustomValidationMessages.LessThan : validationProvider.DefaultValidationMessages.LessThan );
						break;
					case CompareValueOperator.GreaterThan:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.GreaterThan != null ) ? this.CustomValidationMessages.GreaterThan : validationProvider.DefaultValidationMessages.GreaterThan );
						break;
					case CompareValueOperator.GreaterThanOrEqual:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.GreaterThanOrEqual != null ) ? this.CustomValidationMessages.GreaterThanOrEqual : validationProvider.DefaultValidationMessages.GreaterThanOrEqual );
						break;
					case CompareValueOperator.LessThanOrEqual:
						validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.LessThanOrEqual != null ) ? this.CustomValidationMessages.LessThanOrEqual : validationProvider.DefaultValidationMessages.LessThanOrEqual );
						break;
					default:
						break;
				}

				// %value% is the control's text, after upper-casing when the comparison ignores
				// case.
				validationMessage = validationMessage.Replace( "%value%", l_controlText );
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
			}

			return l_verify;
		}
	}
}
