using System;
using System.ComponentModel;

namespace Xceed.Validation
{
	/// <summary>
	/// Encapsulates the logic and parameters for validating a value. It is the base class for all validation criteria.
	/// </summary>
	/// <include file='ValidationCriterion.doc.xml' path='doc/ValidationCriterion/*'/>
	public abstract class ValidationCriterion : ValidationExpression, System.ICloneable
	{
		/// <summary>
		/// Comparisons ignore case and values are trimmed unless configured otherwise.
		/// </summary>
		private bool				m_caseSensitive					= false;
		private CustomValidationMessages			m_validationMessageSettings	= new CustomValidationMessages();
		private string						m_name							= string.Empty;
		private bool				m_trim							= true;

		/// <summary>
		/// Creates a new instance of the ValidationCriterion class.
		/// </summary>
		/// <include file='ValidationCriterion.doc.xml' path='doc/ValidationCriterion_ctor/*'/>
		public ValidationCriterion()
			: base()
		{
		}

		/// <summary>
		/// Creates a new instance of the ValidationCriterion class.
		/// </summary>
		/// <param name="criterionName">The name of the criterion that is sent in the error message generated, if any.</param>
		/// <param name="level">The level of validation required for this criterion.</param>
		/// <param name="caseSensitive">Indicates whether the value comparison is case sensitive.</param>
		/// <param name="trim">Indicates if the value is trimmed after being retrieved. </param>
		/// <param name="customMessages">The custom validation messages to use.</param>
		/// <include file='ValidationCriterion.doc.xml' path='doc/ValidationCriterion_ctor/*'/>
		public ValidationCriterion( string criterionName, ValidationLevel level, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
			: base ( level )
		{
			m_trim = trim;
			m_name = criterionName;
			m_caseSensitive = caseSensitive;
			// Goes through the setter so that a null argument becomes an empty message set rather
			// than null.
			this.CustomValidationMessages = customMessages;
		}

		/// <summary>
		/// Return a value indicating whether the current instance would be valid to evaluate the specified componentToValidate.
		/// </summary>
		/// <param name="componentToValidate">The component to validate.</param>
		/// <include file='ValidationCriterion.doc.xml' path='doc/CanEvaluate/*'/>
		public override bool CanEvaluate( object componentToValidate )
		{
			// Base class is always valid - derived classes override this method to return more specific validation results
			return true;
		}

		/// <summary>
		/// Gets or sets the descriptive name of the criterion as used in validation messages.
		/// </summary>
		/// <include file='ValidationCriterion.doc.xml' path='doc/CriterionName/*'/>
		public string CriterionName
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// Indicates if the value is trimmed after being retrieved.
		/// </summary>
		/// <include file='ValidationCriterion.doc.xml' path='doc/Trim/*'/>
		public bool Trim
		{
			get
			{
				return m_trim;
			}
			set
			{
				m_trim = value;
			}
		}

		/// <summary>
		/// Indicates whether the value comparison is case sensitive.
		/// </summary>
		/// <include file='ValidationCriterion.doc.xml' path='doc/CaseSensitive/*'/>
		public bool CaseSensitive
		{
			get
			{
				return m_caseSensitive;
			}
			set
			{
				m_caseSensitive = value;
			}
		}

		/// <summary>
		/// Gets or sets the custom validation messages object to use.
		/// </summary>
		/// <include file='ValidationCriterion.doc.xml' path='doc/CustomValidationMessages/*'/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( "Xceed.Validation.Design.BlankExpandableObjectConverter,Xceed.Validation.v1.3.Design,Version=1.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		public CustomValidationMessages CustomValidationMessages
		{
			get
			{
				return m_validationMessageSettings;
			}
			set
			{
				// The property never returns null, so derived classes can read custom texts
				// without a null check.
				if( value == null )
				{
					m_validationMessageSettings = new CustomValidationMessages();
				}
				else
				{
					m_validationMessageSettings = value;
				}
			}
		}
	}
}
