using System;
using System.Text.RegularExpressions;

namespace Xceed.Validation
{
	/// <summary>
	/// Encapsulates the logic and parameters for validating a regular expression search. It uses the configured regular expression to verify data.
	/// </summary>
	/// <include file='RegularExpressionCriterion.doc.xml' path='doc/RegularExpressionCriterion_type/*'/>
	public class RegularExpressionCriterion : ValidationCriterion, System.ICloneable
	{
		/// <summary>
		/// Kept here because this class derives directly from ValidationCriterion, which has no
		/// required flag of its own.
		/// </summary>
		private bool m_requiredField;
		private string	m_regularExpression = string.Empty;

		/// <summary>
		/// Creates a new instance of the RegularExpressionCriterion class.
		/// </summary>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/RegularExpressionCriterion_ctor/*'/>
		public RegularExpressionCriterion()
			: base()
		{
		}

		/// <summary>
		/// Creates a new instance of the RegularExpressionCriterion class.
		/// </summary>
		/// <param name="criterionName">The name of the criterion that is sent in the error message generated, if any.</param>
		/// <param name="level">The level of validation required for this criterion.</param>
		/// <param name="regularExpression">The regular expression to evaluate.</param>
		/// <param name="requiredField">Indicates whether the field is required for this criterion.</param>
		/// <param name="caseSensitive">Indicates whether the value comparison is case sensitive.</param>
		/// <param name="trim">Indicates if the value is trimmed after being retrieved.</param>
		/// <param name="customMessages">The custom validation messages to use.</param>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/RegularExpressionCriterion_ctor/*'/>
		public RegularExpressionCriterion( string criterionName, ValidationLevel level, string regularExpression, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
			: base( criterionName, level, caseSensitive, trim, customMessages )
		{
			m_requiredField = requiredField;
			m_regularExpression = regularExpression;
		}

		#region ICloneable Members

		/// <summary>
		/// Implementation of the ICloneable interface.
		/// </summary>
		/// <returns>A clone of the object.</returns>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/Clone/*'/>
		public override object Clone()
		{
			return new RegularExpressionCriterion( this.CriterionName, this.ValidationLevel, this.RegularExpression, this.RequiredField, this.CaseSensitive, this.Trim, ( this.CustomValidationMessages.Clone() as CustomValidationMessages ) );
		}

		#endregion

		/// <summary>
		/// Gets or sets the regular expression to evaluate.
		/// </summary>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/RegularExpression/*'/>
		public string RegularExpression
		{
			get
			{
				return m_regularExpression;
			}
			set
			{
				m_regularExpression = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the field is required for this criterion.
		/// </summary>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/RequiredField/*'/>
		[System.ComponentModel.DefaultValue(false)]
		public bool RequiredField
		{
			get
			{
				return m_requiredField;
			}
			set
			{
				m_requiredField = value;
			}
		}

		/// <summary>
		/// Return a value indicating whether the current instance would be valid to evaluate the specified componentToValidate.
		/// </summary>
		/// <param name="componentToValidate">The component to validate.</param>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/CanEvaluate/*'/>
		public override bool CanEvaluate( object componentToValidate )
		{
			// Only an empty pattern is rejected; a null pattern still counts as usable here, and
			// Evaluate turns it into an empty pattern.
			return ( this.m_regularExpression != string.Empty );
		}

		/// <summary>
		/// Evaluates a criterion with reference to the specified component it applies to, based on the specified value. If the value given is not valid, an error message is generated and passed to the caller.
		/// </summary>
		/// <param name="validationProvider">The validation provider triggering the validation.</param>
		/// <param name="componentToValidate">The component to be validated. A string can be used for this argument.</param>
		/// <param name="valueToValidate">The value to validate.</param>
		/// <param name="validationMessage">The validation message.</param>
		/// <include file='RegularExpressionCriterion.doc.xml' path='doc/Evaluate/*'/>
		public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
		{
			// Set first so that every path, including the early returns, leaves a defined message.
			validationMessage = string.Empty;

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

			Regex l_regex = null;

			// The Regex is built on every call; an invalid pattern throws ArgumentException out of
			// Evaluate.
			if( this.CaseSensitive )
				l_regex = new Regex( RegularExpression ?? string.Empty );
			else
				l_regex = new Regex( RegularExpression ?? string.Empty, RegexOptions.IgnoreCase );

			// Match succeeds on any substring, so a pattern that must cover the whole value needs
			// its own ^ and $ anchors.
			bool l_verify = l_regex.Match( valueToValidate ).Success;

			if( l_verify == false )
			{
				validationMessage = ( this.CustomValidationMessages.RegularExpression != null ) ? this.CustomValidationMessages.RegularExpression : validationProvider.DefaultValidationMessages.RegularExpression;
				validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
			}

			return l_verify;
		}
	}
}
