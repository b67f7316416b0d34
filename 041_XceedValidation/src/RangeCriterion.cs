using System;
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using Xceed.Utils;

namespace Xceed.Validation
{
	/// <summary>
	/// Encapsulates the logic and parameters for validating a range of values. It uses the configured minimum and maximum values to verify data.
	/// </summary>
	/// <include file='RangeCriterion.doc.xml' path='doc/RangeCriterion_type/*'/>
	public class RangeCriterion : DataTypeCriterion, System.ICloneable
	{
		/// <summary>
		/// Empty strings by default, so a new instance fails CanEvaluate until both bounds are set.
		/// </summary>
		private object	m_min = string.Empty;
		private object	m_max = string.Empty;

		/// <summary>
		/// Creates a new instance of the RangeCriterion class.
		/// </summary>
		/// <include file='RangeCriterion.doc.xml' path='doc/RangeCriterion_ctor/*'/>
		public RangeCriterion()
			: base()
		{
		}

		/// <summary>
		/// Creates a new instance of the RangeCriterion class.
		/// </summary>
		/// <param name="criterionName">The name of the criterion that is sent in the error message generated, if any.</param>
		/// <param name="level">The level of validation required for this criterion.</param>
		/// <param name="min">The minimum value for the criterion range.</param>
		/// <param name="max">The maximum value for the criterion range.</param>
		/// <param name="dataType">The type of data subject to validation.</param>
		/// <param name="requiredField">Indicates whether the field is required for this criterion.</param>
		/// <param name="caseSensitive">Indicates whether the value comparison is case sensitive.</param>
		/// <param name="trim">Indicates if the value is trimmed after being retrieved.</param>
		/// <param name="customMessages">The custom validation messages to use.</param>
		/// <include file='RangeCriterion.doc.xml' path='doc/RangeCriterion_ctor/*'/>
		public RangeCriterion( string criterionName, ValidationLevel level, object min, object max, ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
			: base( criterionName, level, dataType, requiredField, caseSensitive, trim, customMessages )
		{
			m_min = min;
			m_max = max;
		}

		#region ICloneable Members

		/// <summary>
		/// Implementation of the ICloneable interface.
		/// </summary>
		/// <returns>A clone of the object.</returns>
		/// <include file='RangeCriterion.doc.xml' path='doc/Clone/*'/>
		public override object Clone()
		{
			return new RangeCriterion( this.CriterionName, this.ValidationLevel, this.Min, this.Max, this.DataType, this.RequiredField, this.CaseSensitive, this.Trim, ( this.CustomValidationMessages.Clone() as CustomValidationMessages ) );
		}

		#endregion

		/// <summary>
		/// Gets or sets the minimum value for the range of values validated by this criterion.
		/// </summary>
		/// <include file='RangeCriterion.doc.xml' path='doc/Min/*'/>
		public object Min
		{
			get
			{
				return m_min;
			}

			set
			{
				m_min = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum value for the range of values validated by this criterion.
		/// </summary>
		/// <include file='RangeCriterion.doc.xml' path='doc/Max/*'/>
		public object Max
		{
			get
			{
				return m_max;
			}

			set
			{
				m_max = value;
			}
		}

		/// <summary>
		/// Return a value indicating whether the current instance would be valid to evaluate the specified componentToValidate.
		/// </summary>
		/// <param name="componentToValidate">The component to validate.</param>
		/// <include file='RangeCriterion.doc.xml' path='doc/CanEvaluate/*'/>
		public override bool CanEvaluate( object componentToValidate )
		{
			// Both bounds must be present, and for String both must be non-empty strings; for
			// other types they must convert to that type, or the criterion is skipped.
			object maxObject = this.Max;
			object minObject = this.Min;

			// Not valid if either Min or Max are null
			if( ( null == minObject ) || ( null == maxObject ) )
				return false;

			Type validationType = ValidationProvider.GetTypeFromValidationDataType( this.DataType );

			// Additional checks for the String data type
			if( validationType == typeof( string ) )
			{
				// Not valid if Min or Max are not strings
				if( ( maxObject.GetType() != typeof( string ) ) || ( minObject.GetType() != typeof( string ) ) )
					return false;

				// Not valid if Min or Max are empty string
				if( ( ( string )maxObject == string.Empty ) || ( ( string )minObject == string.Empty ) )
					return false;
			}
			else
			{
				try
				{
					// Check that the min and max values are convertible into the datatype
					XceedConvert.ChangeType( minObject, validationType );
					XceedConvert.ChangeType( maxObject, validationType );
				}
				catch
				{
					// The min or max values are not valid for the datatype
					return false;
				}
			}

			// The base check runs last, only once Min and Max are known to be usable.
			return base.CanEvaluate( componentToValidate );
		}

		/// <summary>
		/// Evaluates a criterion with reference to the specified component it applies to, based on the specified value. If the value given is not valid, an error message is generated and passed to the caller.
		/// </summary>
		/// <param name="validationProvider">The validation provider triggering the validation.</param>
		/// <param name="componentToValidate">The component to be validated.</param>
		/// <param name="valueToValidate">The value to validate.</param>
		/// <param name="validationMessage">The validation message.</param>
		/// <include file='RangeCriterion.doc.xml' path='doc/Evaluate/*'/>
		public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
		{
			bool l_verify = true;

			// Evaluate base class
			l_verify = base.Evaluate( validationProvider, componentToValidate, valueToValidate, out validationMessage );
			if( l_verify == false )
				return false;

			if( valueToValidate == null )
				valueToValidate = string.Empty;

			if( Trim )
				valueToValidate = valueToValidate.Trim();

			if( RequiredField == false && valueToValidate == string.Empty )
				return true;

			if( RequiredField == true && valueToValidate == string.Empty )
			{
				validationMessage = ( this.CustomValidationMessages.RequiredField != null ) ? this.CustomValidationMessages.RequiredField : validationProvider.DefaultValidationMessages.RequiredField;
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
				return false;
			}

			object l_min = this.Min;
			object l_max = this.Max;
			// The bounds are turned into text here for the String comparison and for the message;
			// this throws if a bound is null, so CanEvaluate is expected to pass first.
			string l_minText = l_min.ToString();
			string l_maxText = l_max.ToString();

			// validate based on case
			if( this.CaseSensitive == false )
			{
				valueToValidate = valueToValidate.ToUpper();
				l_minText = l_minText.ToUpper();
				l_maxText = l_maxText.ToUpper();
			}

			// Unlike the two comparison criteria there is no try/catch here, so an input that
			// fails to parse makes Evaluate throw.
			switch( this.DataType )
			{
				case ValidationDataType.String:
					// Inclusive at both ends: with Min "B" and Max "D", "C" and "D" pass and "E"
					// fails.
					l_verify = ( ( valueToValidate.CompareTo( l_minText ) >= 0 ) && ( valueToValidate.CompareTo( l_maxText ) <= 0 ) );
					break;
				case ValidationDataType.Int32:
					l_verify = ( int.Parse( valueToValidate ) >= (int)XceedConvert.ChangeType( l_min, typeof(int) ) ) && ( int.Parse( valueToValidate ) <= (int)XceedConvert.ChangeType( l_max, typeof(int) ) );
					break;
				case ValidationDataType.Int64:
					l_verify = ( long.Parse( valueToValidate ) >= (long)XceedConvert.ChangeType( l_min, typeof(long) ) ) && ( long.Parse( valueToValidate ) <= (long)XceedConvert.ChangeType( l_max, typeof(long) ) );
					break;
				case ValidationDataType.Date:
					// For dates the bound texts are replaced by the short date format, so the
					// message shows, for example, the date alone instead of a full date and time.
					DateTime l_maxDate = (DateTime)XceedConvert.ChangeType( l_max, typeof( DateTime ) );
					DateTime l_minDate = (DateTime)XceedConvert.ChangeType( l_min, typeof( DateTime ) );
					l_maxText = l_maxDate.ToString( "d" );
					l_minText = l_minDate.ToString( "d" );
					l_verify = ( DateTime.Parse( valueToValidate ) >= l_minDate ) && ( DateTime.Parse( valueToValidate ) <= l_maxDate );
					break;
				case ValidationDataType.Double:
					l_verify = ( double.Parse( valueToValidate ) >= (double)XceedConvert.ChangeType( l_min, typeof(double) ) ) && ( double.Parse( valueToValidate ) <= (double)XceedConvert.ChangeType( l_max, typeof(double) ) );
					break;
				case ValidationDataType.Decimal:
					l_verify = ( decimal.Parse( valueToValidate ) >= (decimal)XceedConvert.ChangeType( l_min, typeof(decimal) ) ) && ( decimal.Parse( valueToValidate ) <= (decimal)XceedConvert.ChangeType( l_max, typeof(decimal) ) );
					break;
				default:
					break;
			}

			if( l_verify == false )
			{
				validationMessage = ( this.CustomValidationMessages.Value != null ) ? this.CustomValidationMessages.Value : validationProvider.DefaultValidationMessages.Value;
				validationMessage = validationMessage.Replace( "%operator%", ( this.CustomValidationMessages.Between != null ) ? this.CustomValidationMessages.Between : validationProvider.DefaultValidationMessages.Between );
				// %value% becomes "min, max", for example "1, 10", so templates written for single
				// values still read sensibly.
				validationMessage = validationMessage.Replace( "%value%", l_minText + ", " + l_maxText );
				validationMessage = validationMessage.Replace( "%min%", l_minText );
				validationMessage = validationMessage.Replace( "%max%", l_maxText );
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
			}

			return l_verify;
		}
	}
}
