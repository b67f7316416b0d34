using System;

namespace Xceed.Validation
{
	/// <summary>
	/// Encapsulates the logic and parameters for validating an input cell value. It uses the provided field name as the reference field name, and the configured comparison type and value to verify data.
	/// </summary>
	/// <include file='InputCellValueCriterion.doc.xml' path='doc/InputCellValueCriterion_type/*'/>
	public class InputCellValueCriterion : DataTypeCriterion, System.ICloneable
	{
		/// <summary>
		/// Holds the name used to look up the other cell on the same row; the constructor and
		/// setter reject null or empty, so only the parameterless constructor leaves it null.
		/// </summary>
		private string m_fieldName;
		private CompareValueOperator m_operator = CompareValueOperator.Equal;

		/// <summary>
		/// Creates a new instance of the InputCellValueCriterion class.
		/// </summary>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/InputCellValueCriterion_ctor/*'/>
		public InputCellValueCriterion()
			: base()
		{
		}

		/// <summary>
		/// Creates a new instance of the InputCellValueCriterion class.
		/// </summary>
		/// <param name="criterionName">The name of the criterion that is sent in the error message generated, if any.</param>
		/// <param name="level">The level of validation required for this criterion.</param>
		/// <param name="compareOperator">The comparison operator to use.</param>
		/// <param name="fieldName">The name of the field to get the value from.</param>
		/// <param name="dataType">The type of data subject to validation.</param>
		/// <param name="requiredField">Indicates whether the field is required for this criterion.</param>
		/// <param name="caseSensitive">Indicates whether the value comparison is case sensitive.</param>
		/// <param name="trim">Indicates if the value is trimmed after being retrieved.</param>
		/// <param name="customMessages">The custom validation messages to use.</param>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/InputCellValueCriterion_ctor/*'/>
		public InputCellValueCriterion( string criterionName, ValidationLevel level, CompareValueOperator compareOperator, string fieldName, ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
			: base( criterionName, level, dataType, requiredField, caseSensitive, trim, customMessages )
		{
			// The operator is stored before the field name check, but a throw below discards the
			// whole instance, so the order has no visible effect.
			m_operator = compareOperator;
			// Both null and empty are rejected, although the message mentions only null.
			if( fieldName == null || fieldName == string.Empty )
				throw new System.InvalidOperationException( "Cannot define an InputCellValueCriterion object using a null field name." );

			m_fieldName = fieldName;
		}

		#region ICloneable Members

		/// <summary>
		/// Implementation of the ICloneable interface.
		/// </summary>
		/// <returns>A clone of the object.</returns>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/Clone/*'/>
		public override object Clone()
		{
			// The custom messages are cloned so that the copy and the original can change their
			// texts independently; the other values are passed through as they stand.
			return new InputCellValueCriterion( this.CriterionName, this.ValidationLevel, this.Operator, this.FieldName, this.DataType, this.RequiredField, this.CaseSensitive, this.Trim, ( this.CustomValidationMessages.Clone() as CustomValidationMessages ) );
		}

		#endregion

		/// <summary>
		/// Gets or sets the comparison operator to use.
		/// </summary>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/Operator/*'/>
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
		/// Gets or sets the name of the field to get the value from.
		/// </summary>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/FieldName/*'/>
		public string FieldName
		{
			get
			{
				return m_fieldName;
			}
			set
			{
				// The same rule as the constructor, so the field name can never be set back to
				// null or empty after construction.
				if( value == null || value == string.Empty )
					throw new System.InvalidOperationException( "Cannot define an InputCellValueCriterion object using a null field name." );

				m_fieldName = value;
			}
		}

		/// <summary>
		/// Return a value indicating whether the current instance would be valid to evaluate the specified componentToValidate.
		/// </summary>
		/// <param name="componentToValidate">The component to validate.</param>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/CanEvaluate/*'/>
		public override bool CanEvaluate( object componentToValidate )
		{
			// This guards instances built with the parameterless constructor, where the field name
			// is still null.
			return ( base.CanEvaluate( componentToValidate ) && FieldName != null && FieldName != string.Empty );
		}

		/// <summary>
		/// Evaluates a criterion with reference to the specified component it applies to, based on the specified value. If the value given is not valid, an error message is generated and passed to the caller.
		/// </summary>
		/// <param name="validationProvider">The validation provider triggering the validation.</param>
		/// <param name="componentToValidate">The cell to be validated.</param>
		/// <param name="valueToValidate">The value to validate.</param>
		/// <param name="validationMessage">The specified validation message.</param>
		/// <include file='InputCellValueCriterion.doc.xml' path='doc/Evaluate/*'/>
		public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
		{
			bool l_verify = true;

			// Evaluate base class
			l_verify = base.Evaluate( validationProvider, componentToValidate, valueToValidate, out validationMessage );
			// A failure from the base criterion returns at once, keeping the message the base
			// produced.
			if( l_verify == false )
				return false;

			// not in a row, can't verify
			if( componentToValidate == null )
				return true;

			// Null is treated as empty, so the trim and required checks below apply to it the same
			// way.
			if( valueToValidate == null )
				valueToValidate = string.Empty;

			if( Trim )
				valueToValidate = valueToValidate.Trim();

			// An empty optional value passes without looking at the other cell at all.
			if( RequiredField == false && valueToValidate == string.Empty )
				return true;

			if( RequiredField == true && valueToValidate == string.Empty )
			{
				validationMessage = ( this.CustomValidationMessages.RequiredField != null ) ? this.CustomValidationMessages.RequiredField : validationProvider.DefaultValidationMessages.RequiredField;
				// The required message only fills %name%; %operator% and %value% are never
				// replaced on this path.
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
				return false;
			}

			// Check if the cell is on a row
			System.Reflection.PropertyInfo l_pi = componentToValidate.GetType().GetProperty( "ParentRow" );

			// The component is read through reflection, so it must expose a ParentRow property;
			// otherwise l_pi is null and this call throws.
			object l_validationRow = l_pi.GetValue( componentToValidate, null );

			if( l_validationRow == null )
				throw new System.InvalidOperationException( "Cell is not in a row." );

			l_pi = l_validationRow.GetType().GetProperty( "Cells" );

			object l_cellsCollection = l_pi.GetValue( l_validationRow, null );

			if( l_cellsCollection == null )
				throw new System.InvalidOperationException( "No cells found on the parent row of cell to validate." );

			// This looks up the indexer that takes a string, so the other cell is found by field
			// name rather than by position.
			System.Reflection.PropertyInfo indexer_pi = l_cellsCollection.GetType().GetProperty( "Item",
				new Type[] { typeof( string ) } );

			object l_cell = indexer_pi.GetValue(
				l_cellsCollection,
				new object[] { this.FieldName } );

			if( l_cell == null )
				throw new System.InvalidOperationException( "Could not find any cell with field name " + this.FieldName + " on the validation row." );

			System.Type l_typeOfCell = l_cell.GetType();

			// Get the current editor of the cell and verify if an ICellEditor is sited.
			l_pi = l_typeOfCell.GetProperty( "CurrentEditor" );

			// When the cell has an editor open, the value being typed there is compared rather
			// than the committed cell value.
			object l_editor = l_pi.GetValue( l_cell, null );

			string l_cellText = string.Empty;

			if( l_editor == null )
			{
				// no editor, use the value of the cell
				l_pi = l_typeOfCell.GetProperty( "Value" );

				object l_val = l_pi.GetValue( l_cell, null );

				if( l_val != null )
					l_cellText = l_val.ToString();
			}
			else
			{
				// The editor must implement an interface named ICellEditor with a parameterless
				// GetControlValue method, found by name through reflection.
				System.Reflection.MethodInfo met_GetControlValue = l_editor.GetType().GetInterface( "ICellEditor" ).GetMethod( "GetControlValue" );

				object retVal = met_GetControlValue.Invoke( l_editor, null );

				if( retVal != null )
					l_cellText = retVal.ToString();
			}

			// Both sides are upper-cased with the current culture, so a case-insensitive
			// comparison also affects the text shown later in %value%.
			if( this.CaseSensitive == false )
			{
				valueToValidate = valueToValidate.ToUpper();
				l_cellText = l_cellText.ToUpper();
			}

			// validate based on the operator type
			try
			{
				// Each case parses both strings with the current culture; any parse failure or
				// overflow is caught below and counts as a failed check.
				switch( this.Operator )
				{
					case CompareValueOperator.Equal:
						// An unlisted data type leaves l_verify true, so the check passes.
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate == l_cellText );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) == int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) == long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) == DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) == double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) == decimal.Parse( l_cellText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.NotEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate != l_cellText );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) != int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) != long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) != DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) != double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) != decimal.Parse( l_cellText ) );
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
								l_verify = ( valueToValidate.CompareTo( l_cellText ) < 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) < int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) < long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) < DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) < double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) < decimal.Parse( l_cellText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.GreaterThan:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate.CompareTo( l_cellText ) > 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) > int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) > long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) > DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) > double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) > decimal.Parse( l_cellText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.LessThanOrEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								// The value passes when it sorts before or equal to the other
								// cell's text, for example "APPLE" against "BANANA".
								l_verify = ( valueToValidate.CompareTo( l_cellText ) <= 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) <= int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) <= long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) <= DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) <= double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) <= decimal.Parse( l_cellText ) );
								break;
							default:
								break;
						}
						break;
					case CompareValueOperator.GreaterThanOrEqual:
						switch( this.DataType )
						{
							case ValidationDataType.String:
								l_verify = ( valueToValidate.CompareTo( l_cellText ) >= 0 );
								break;
							case ValidationDataType.Int32:
								l_verify = ( int.Parse( valueToValidate ) >= int.Parse( l_cellText ) );
								break;
							case ValidationDataType.Int64:
								l_verify = ( long.Parse( valueToValidate ) >= long.Parse( l_cellText ) );
								break;
							case ValidationDataType.Date:
								l_verify = ( DateTime.Parse( valueToValidate ) >= DateTime.Parse( l_cellText ) );
								break;
							case ValidationDataType.Double:
								l_verify = ( double.Parse( valueToValidate ) >= double.Parse( l_cellText ) );
								break;
							case ValidationDataType.Decimal:
								l_verify = ( decimal.Parse( valueToValidate ) >= decimal.Parse( l_cellText ) );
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
				// Unparsable input on either side, such as "12a" for Int32 or a number beyond
				// Int32 range, makes the criterion fail instead of throwing.
				l_verify = false;
			}

			if( l_verify == false )
			{
				// The message template comes from the custom text when one is set, otherwise from
				// the provider defaults; each placeholder below follows the same rule.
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

				// %value% is the other cell's text, after upper-casing when the comparison ignores
				// case.
				validationMessage = validationMessage.Replace( "%value%", l_cellText );
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
			}

			return l_verify;
		}
	}
}
