/*
 * Checks that a text value is present when required and parses as the configured data type, and
 * builds a templated message on failure. Evaluate turns null into empty and can trim, lets an
 * optional empty value pass and fails a required empty one. It then runs Parse for DataType and
 * keeps only whether it threw; String accepts any text. ConstantValueCriterion calls this Evaluate
 * before its own comparison.
 */
using System;

namespace Xceed.Validation
{
    public class DataTypeCriterion : ValidationCriterion, ICloneable
    {
        /// <summary>
        /// Chooses which Parse call Evaluate runs and which %datatype% phrase a failure reports.
        /// </summary>
        private ValidationDataType m_dataType;
        private bool m_requiredField = false;

        public DataTypeCriterion()
        {
        }

        public DataTypeCriterion( string criterionName, ValidationLevel level, ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
          : base( criterionName, level, caseSensitive, trim, customMessages )
        {
            m_requiredField = requiredField;
            m_dataType = dataType;
        }

        /// <summary>
        /// Copies the settings into a new criterion, passing a clone of CustomValidationMessages
        /// rather than the same instance.
        /// </summary>
        public override object Clone()
        {
            return new DataTypeCriterion(
                CriterionName,
                this.ValidationLevel,
                this.DataType,
                this.RequiredField,
                this.CaseSensitive,
                this.Trim,
                this.CustomValidationMessages.Clone() as CustomValidationMessages
                );
        }

        public ValidationDataType DataType
        {
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        public bool RequiredField
        {
            get { return m_requiredField; }
            set { m_requiredField = value; }
        }

        /// <summary>
        /// Always true: a parse check needs no property of the component.
        /// </summary>
        public override bool CanEvaluate( object componentToValidate )
        {
            return true;
        }

        /// <summary>
        /// validationMessage stays empty on success and holds the filled template on failure.
        /// </summary>
        public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
        {
            validationMessage = String.Empty;

            if( valueToValidate == null )
                valueToValidate = String.Empty;

            if( ( valueToValidate != null ) && this.Trim )
                valueToValidate = valueToValidate.Trim();

            // An optional field left empty passes before any parse is attempted.
            if( !this.RequiredField && valueToValidate == String.Empty )
                return true;

            if( this.RequiredField && valueToValidate == String.Empty )
            {
                // A non-null custom RequiredField message wins over the provider default, and
                // %name% becomes the criterion name.
                validationMessage = ( this.CustomValidationMessages.RequiredField != null ) ? this.CustomValidationMessages.RequiredField : validationProvider.DefaultValidationMessages.RequiredField;
                validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
                return false;
            }

            // The parsed results are discarded; only whether Parse throws matters. For example,
            // "12.5" fails Int32 but passes Double under a culture whose decimal separator is a
            // period.
            try
            {
                // Cast to data type
                switch( this.DataType )
                {
                    case ValidationDataType.Int32:
                        Int32.Parse( valueToValidate );
                        break;

                    case ValidationDataType.Int64:
                        Int64.Parse( valueToValidate );
                        break;

                    case ValidationDataType.Date:
                        DateTime.Parse( valueToValidate );
                        break;

                    case ValidationDataType.Double:
                        Double.Parse( valueToValidate );
                        break;

                    case ValidationDataType.Decimal:
                        Decimal.Parse( valueToValidate );
                        break;

                    case ValidationDataType.String:
                        // Everything is a string
                        break;
                }
            }
            catch
            {
                // Any exception from Parse, such as a format or overflow error, leads here.
                validationMessage = ( this.CustomValidationMessages.DataType != null ) ? this.CustomValidationMessages.DataType : validationProvider.DefaultValidationMessages.DataType;

                switch( this.DataType )
                {
                    case ValidationDataType.Int32:
                    case ValidationDataType.Int64:
                    case ValidationDataType.Double:
                    case ValidationDataType.Decimal:
                        // The four numeric types share the Number phrase, so an Int32 failure and
                        // a Decimal failure read the same.
                        validationMessage = validationMessage.Replace( "%datatype%", ( this.CustomValidationMessages.Number != null ) ? this.CustomValidationMessages.Number : validationProvider.DefaultValidationMessages.Number );
                        break;

                    case ValidationDataType.Date:
                        validationMessage = validationMessage.Replace( "%datatype%", ( this.CustomValidationMessages.Date != null ) ? this.CustomValidationMessages.Date : validationProvider.DefaultValidationMessages.Date );
                        break;

                    case ValidationDataType.String:
                    default:
                        // Used for String and any unlisted DataType, with a fixed phrase instead
                        // of a message lookup.
                        validationMessage = validationMessage.Replace( "%datatype%", "incorrect type" );
                        break;
                }

                validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
                return false;
            }

            return true;
        }
    }
}
