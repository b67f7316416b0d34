/*
 * Checks a text value against a fixed constant with one of six comparison operators, after the
 * value has been parsed as the configured data type. DataTypeCriterion.Evaluate runs first and
 * handles null, trimming, the required check and the parse test. Only if it passes does this class
 * pick a branch, first by Operator, then by DataType, and for numeric types by the constant's
 * boxed runtime type. CanEvaluate rejects constants that are null, that are an empty string for
 * String, or whose type has no matching branch. A failed comparison builds its message from the
 * Value template, filling %operator%, %value% and %name% from custom messages or the provider's
 * defaults.
 */
using System;

namespace Xceed.Validation
{
    /// <summary>
    /// Adds a comparison to the parse check of DataTypeCriterion. The constant is held as object,
    /// so its boxed runtime type, and not DataType alone, decides which comparison code runs.
    /// </summary>
    public class ConstantValueCriterion : DataTypeCriterion, ICloneable
    {
        /// <summary>
        /// Defaults to Equal. The message switch in Evaluate supplies an %operator% phrase for each
        /// of the six named operators.
        /// </summary>
        private CompareValueOperator m_operator = CompareValueOperator.Equal;
        /// <summary>
        /// Starts as an empty string. CanEvaluate returns false for that value under every DataType
        /// it handles: String refuses an empty constant, and string matches no numeric or DateTime
        /// test. A real constant therefore has to be assigned before the criterion can evaluate.
        /// </summary>
        private object m_constantValue = String.Empty;

        /// <summary>
        /// Leaves the field defaults, Equal and an empty string, for the properties to replace.
        /// </summary>
        public ConstantValueCriterion()
        {
        }

        /// <summary>
        /// Passes the shared settings to DataTypeCriterion and keeps only the operator and constant
        /// here.
        /// </summary>
        public ConstantValueCriterion( string criterionName, ValidationLevel level, CompareValueOperator compareOperator, object constant, ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages customMessages )
          : base( criterionName, level, dataType, requiredField, caseSensitive, trim, customMessages )
        {
            m_operator = compareOperator;
            // The constant is stored as given, with no conversion to DataType, so a boxed Int16
            // stays an Int16 and later takes the Int16 branches.
            m_constantValue = constant;
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new criterion from the current property values. CustomValidationMessages is
        /// passed as a clone, while Constant is passed as the same object reference.
        /// </summary>
        public override object Clone()
        {
            return new ConstantValueCriterion(
                CriterionName,
                this.ValidationLevel,
                this.Operator,
                this.Constant,
                this.DataType,
                this.RequiredField,
                this.CaseSensitive,
                this.Trim,
                this.CustomValidationMessages.Clone() as CustomValidationMessages
                );
        }

        #endregion

        /// <summary>
        /// Selects the outer branch in Evaluate and the phrase that replaces %operator% in a
        /// failure message.
        /// </summary>
        public CompareValueOperator Operator
        {
            get { return m_operator; }
            set { m_operator = value; }
        }

        /// <summary>
        /// Any boxed value. Evaluate unboxes it to its exact runtime type, so the constant's type
        /// has to match a branch listed in CanEvaluate.
        /// </summary>
        public object Constant
        {
            get { return m_constantValue; }
            set { m_constantValue = value; }
        }

        /// <summary>
        /// Reports whether Evaluate has a comparison branch for this constant. It returns false for
        /// a null constant and for runtime types the current DataType case rejects, returns true at
        /// once for listed types, and otherwise defers to the base.
        /// </summary>
        public override bool CanEvaluate( object componentToValidate )
        {
            object constant = this.Constant;
            // GetType gives the boxed runtime type, for example Int16 for a constant set as
            // (short)5, and the branches below match on it exactly.
            Type constantType = ( constant == null ) ? null : constant.GetType();

            // Can't evaluate if constant type is null.
            if( constantType == null )
                return false;

            // Determine if component can be evaluated based on constant type.
            switch( this.DataType )
            {
                // A String criterion needs a constant that is a string and not empty.
                case ValidationDataType.String:
                    if( !( typeof( string ).IsAssignableFrom( constantType ) ) )
                        return false;

                    // The cast succeeds because the test above admitted only string types. An
                    // empty constant, including the field default, makes CanEvaluate return false.
                    if( ( string )constant == String.Empty )
                        return false;
                    break;

                // Int32 accepts an Int16 or Int32 constant, the two runtime types the Int32
                // comparison branches in Evaluate unbox.
                case ValidationDataType.Int32:

                    if( constantType == typeof( System.Int16 ) )
                        return true;

                    else if( constantType == typeof( System.Int32 ) )
                        return true;

                    else if( !( typeof( System.Int32 ).IsAssignableFrom( constantType ) ) )
                        return false;

                    // Only types that pass the assignability test reach the base check.
                    break;

                // Int64 lists Int16, Int32, Int64, Single and Double, the same five types the
                // Int64 branches in Evaluate handle. A Decimal constant fails the final test and
                // is rejected.
                case ValidationDataType.Int64:

                    // Equals(0) compares with a boxed Int32 zero, so it is true only for an Int32
                    // constant of 0. A zero of another type is matched by the type tests that
                    // follow.
                    if( constant.Equals( 0 ) )
                        return true;

                    else if( constantType == typeof( System.Int16 ) )
                        return true;

                    else if( constantType == typeof( System.Int32 ) )
                        return true;

                    else if( constantType == typeof( System.Int64 ) )
                        return true;

                    else if( constantType == typeof( System.Single ) )
                        return true;

                    else if( constantType == typeof( System.Double ) )
                        return true;

                    else if( !( typeof( System.Int64 ).IsAssignableFrom( constantType ) ) )
                        return false;

                    break;

                // Date requires a DateTime constant, because each operator's Date branch in
                // Evaluate unboxes it with (DateTime).
                case ValidationDataType.Date:
                    if( !( typeof( DateTime ).IsAssignableFrom( constantType ) ) )
                        return false;
                    break;

                // Double takes the same five numeric types as Int64. Decimal is not among them, so
                // a Decimal constant returns false.
                case ValidationDataType.Double:

                    if( constant.Equals( 0 ) )
                        return true;

                    else if( constantType == typeof( System.Int16 ) )
                        return true;

                    else if( constantType == typeof( System.Int32 ) )
                        return true;

                    else if( constantType == typeof( System.Int64 ) )
                        return true;

                    else if( constantType == typeof( System.Single ) )
                        return true;

                    else if( constantType == typeof( System.Double ) )
                        return true;

                    else if( !( typeof( System.Double ).IsAssignableFrom( constantType ) ) )
                        return false;

                    break;

                // The five listed types return true here. A Decimal constant passes the
                // assignability test and falls through to the base, and Evaluate has a Decimal
                // branch for it.
                case ValidationDataType.Decimal:

                    if( constant.Equals( 0 ) )
                        return true;

                    else if( constantType == typeof( System.Int16 ) )
                        return true;

                    else if( constantType == typeof( System.Int32 ) )
                        return true;

                    else if( constantType == typeof( System.Int64 ) )
                        return true;

                    else if( constantType == typeof( System.Single ) )
                        return true;

                    else if( constantType == typeof( System.Double ) )
                        return true;

                    else if( !( typeof( System.Decimal ).IsAssignableFrom( constantType ) ) )
                        return false;

                    break;
            }

            // Reached by String and Date constants that pass their tests, by types that pass an
            // assignability test, and by DataType values no case names.
            // DataTypeCriterion.CanEvaluate returns true.
            return base.CanEvaluate( componentToValidate );
        }

        /// <summary>
        /// Returns true when the value passes the base checks and the comparison with the constant.
        /// Otherwise it returns false and puts the failure text in validationMessage. A base
        /// failure is returned with the base's message unchanged.
        /// </summary>
        public override bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage )
        {
            bool valid = true;

            // The base sets validationMessage to empty and fills it only on failure, so a value
            // that reaches the comparison starts with an empty message.
            valid = base.Evaluate( validationProvider, componentToValidate, valueToValidate, out validationMessage );

            if( !valid )
                return false;

            // The base received the string by value, so its null replacement and trimming are
            // repeated on this method's own copy. Without this, Parse and CompareTo below would
            // see untrimmed text.
            if( valueToValidate == null )
                valueToValidate = String.Empty;

            if( this.Trim )
                valueToValidate = valueToValidate.Trim();

            // An optional empty value passes without any comparison, so an empty optional field is
            // never checked against the constant.
            if( !this.RequiredField && valueToValidate == String.Empty )
                return true;

            if( this.RequiredField && valueToValidate == String.Empty )
            {
                // A non-null custom message takes priority over the provider default. The same
                // lookup rule applies to every message in this method.
                validationMessage = ( this.CustomValidationMessages.RequiredField != null ) ? this.CustomValidationMessages.RequiredField : validationProvider.DefaultValidationMessages.RequiredField;
                validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
                return false;
            }

            // Constant is read here without a null check. CanEvaluate returns false for a null
            // constant.
            object constant = Constant;
            // The constant's text form serves as the String comparand and as %value% in the
            // failure message. Date branches overwrite it with a short date.
            string constantValue = Constant.ToString();

            // Without case sensitivity, both sides are uppercased using the current culture, so
            // "abc" Equal "ABC" holds. Because constantValue also feeds %value%, the message then
            // shows the uppercased constant.
            if( !this.CaseSensitive )
            {
                valueToValidate = valueToValidate.ToUpper();
                constantValue = constantValue.ToUpper();
            }

            // Any exception from the comparison is caught below and marks the value invalid.
            // Examples are a FormatException or OverflowException from Parse, or an
            // InvalidCastException from unboxing.
            try
            {
                // Each innermost branch unboxes the constant to exactly its runtime type, since
                // unboxing to any other type throws. When the type matches no branch, valid keeps
                // the true returned by the base call.
                switch( this.Operator )
                {
                    case CompareValueOperator.Equal:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // String == compares the characters of both strings, after the
                                // optional uppercasing above.
                                valid = valueToValidate == constantValue;
                                break;

                            case ValidationDataType.Int32:
                                // The Int16 constant widens to int for the comparison. For
                                // example, text "42" against (short)42 gives 42 == 42, which is
                                // true.
                                Type constantTypeInt32 = constant.GetType();
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = Int32.Parse( valueToValidate ) == ( System.Int16 )constant;
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = Int32.Parse( valueToValidate ) == ( System.Int32 )constant;
                                break;

                            case ValidationDataType.Int64:
                                // The parsed long is compared using C# numeric promotion. Against
                                // Single it becomes a float, so text "16777217" equals a constant
                                // of 16777216f, because that long converts to 16777216f.
                                Type constantTypeInt64 = constant.GetType();
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = Int64.Parse( valueToValidate ) == ( System.Int16 )constant;
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = Int64.Parse( valueToValidate ) == ( System.Int32 )constant;
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = Int64.Parse( valueToValidate ) == ( System.Int64 )constant;
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = Int64.Parse( valueToValidate ) == ( System.Single )constant;
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = Int64.Parse( valueToValidate ) == ( System.Double )constant;
                                break;

                            case ValidationDataType.Date:
                                // constantValue becomes the current culture's short date, used
                                // only for %value%. The comparison itself uses the full DateTime,
                                // so a constant that carries a time of day never equals a typed
                                // date, which parses to midnight.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) == ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                // A Single constant widens exactly to double, so 0.1f becomes
                                // 0.100000001490116… and the text "0.1" is not Equal to it.
                                Type constantTypeDouble = constant.GetType();
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = Double.Parse( valueToValidate ) == ( System.Int16 )constant;
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = Double.Parse( valueToValidate ) == ( System.Int32 )constant;
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = Double.Parse( valueToValidate ) == ( System.Int64 )constant;
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = Double.Parse( valueToValidate ) == ( System.Single )constant;
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = Double.Parse( valueToValidate ) == ( System.Double )constant;
                                break;

                            case ValidationDataType.Decimal:
                                // Integral constants convert implicitly to decimal. Single and
                                // Double go through the Decimal constructor, which rounds them, so
                                // 0.1f becomes 0.1. A NaN or out-of-range value makes the
                                // constructor throw, which the catch treats as invalid.
                                Type constantTypeDecimal = constant.GetType();
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) == ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) == ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) == ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) == new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) == new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) == ( System.Decimal )constant;
                                break;
                        }

                        break;

                    // Each NotEqual branch is the negation of the matching Equal branch, with the
                    // same type dispatch and promotions.
                    case CompareValueOperator.NotEqual:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // Content inequality after the optional uppercasing, so "abc"
                                // NotEqual "ABC" is false when the criterion is not
                                // case-sensitive.
                                valid = valueToValidate != constantValue;
                                break;

                            case ValidationDataType.Int32:
                                // For example, "41" against (short)42 gives !(41 == 42), which is
                                // true.
                                Type constantTypeInt32 = constant.GetType();
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = !( Int32.Parse( valueToValidate ) == ( System.Int16 )constant );
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = !( Int32.Parse( valueToValidate ) == ( System.Int32 )constant );
                                break;

                            case ValidationDataType.Int64:
                                // Comparisons against Single or Double constants run in floating
                                // point, as in the Int64 Equal branch.
                                Type constantTypeInt64 = constant.GetType();
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = !( Int64.Parse( valueToValidate ) == ( System.Int16 )constant );
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = !( Int64.Parse( valueToValidate ) == ( System.Int32 )constant );
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = !( Int64.Parse( valueToValidate ) == ( System.Int64 )constant );
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = !( Int64.Parse( valueToValidate ) == ( System.Single )constant );
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = !( Int64.Parse( valueToValidate ) == ( System.Double )constant );
                                break;

                            case ValidationDataType.Date:
                                // Because the time of day counts, any typed date differs from a
                                // constant that has a nonzero time, so NotEqual holds.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) != ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                // A Single constant is widened to double first, so "0.1" is
                                // NotEqual to 0.1f.
                                Type constantTypeDouble = constant.GetType();
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = !( Double.Parse( valueToValidate ) == ( System.Int16 )constant );
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = !( Double.Parse( valueToValidate ) == ( System.Int32 )constant );
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = !( Double.Parse( valueToValidate ) == ( System.Int64 )constant );
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = !( Double.Parse( valueToValidate ) == ( System.Single )constant );
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = !( Double.Parse( valueToValidate ) == ( System.Double )constant );
                                break;

                            case ValidationDataType.Decimal:
                                // Uses decimal != directly, which gives the same result as
                                // negating the Equal branch.
                                Type constantTypeDecimal = constant.GetType();
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) != ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) != ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) != ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) != new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) != new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) != ( System.Decimal )constant;
                                break;
                        }

                        break;

                    // LessThan is true only when the parsed value is strictly below the constant.
                    case CompareValueOperator.LessThan:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // String.CompareTo is culture-sensitive and only promises a sign,
                                // not exactly -1 or 1, so only the sign is tested.
                                valid = valueToValidate.CompareTo( constantValue ) < 0;
                                break;

                            case ValidationDataType.Int32:
                                // Both sides compare as int. For example, "-5" < (short)0 is true.
                                Type constantTypeInt32 = constant.GetType();
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = Int32.Parse( valueToValidate ) < ( System.Int16 )constant;
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = Int32.Parse( valueToValidate ) < ( System.Int32 )constant;
                                break;

                            case ValidationDataType.Int64:
                                // Against a Double constant the long is promoted: "3" < 3.5
                                // compares 3.0 < 3.5, which is true.
                                Type constantTypeInt64 = constant.GetType();
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = Int64.Parse( valueToValidate ) < ( System.Int16 )constant;
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = Int64.Parse( valueToValidate ) < ( System.Int32 )constant;
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = Int64.Parse( valueToValidate ) < ( System.Int64 )constant;
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = Int64.Parse( valueToValidate ) < ( System.Single )constant;
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = Int64.Parse( valueToValidate ) < ( System.Double )constant;
                                break;

                            case ValidationDataType.Date:
                                // Strictly earlier instant. A typed date at midnight is earlier
                                // than a constant on the same day with a later time of day.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) < ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                // Double.Parse accepts the culture's NaN symbol, and any <
                                // comparison with NaN is false, so a NaN input fails LessThan.
                                Type constantTypeDouble = constant.GetType();
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = Double.Parse( valueToValidate ) < ( System.Int16 )constant;
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = Double.Parse( valueToValidate ) < ( System.Int32 )constant;
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = Double.Parse( valueToValidate ) < ( System.Int64 )constant;
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = Double.Parse( valueToValidate ) < ( System.Single )constant;
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = Double.Parse( valueToValidate ) < ( System.Double )constant;
                                break;

                            case ValidationDataType.Decimal:
                                // Single and Double constants are rounded by the Decimal
                                // constructor before comparing, as in the Equal branch.
                                Type constantTypeDecimal = constant.GetType();
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) < ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) < ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) < ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) < new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) < new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) < ( System.Decimal )constant;
                                break;
                        }

                        break;

                    // GreaterThan is true only when the parsed value is strictly above the
                    // constant.
                    case CompareValueOperator.GreaterThan:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // A positive CompareTo result means the value sorts after the
                                // constant under the current culture, for example "b" after "a".
                                valid = valueToValidate.CompareTo( constantValue ) > 0;
                                break;

                            case ValidationDataType.Int32:
                                Type constantTypeInt32 = constant.GetType();
                                // For example, "43" > (short)42 is true and "42" is false, since
                                // equality does not count.
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = Int32.Parse( valueToValidate ) > ( System.Int16 )constant;
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = Int32.Parse( valueToValidate ) > ( System.Int32 )constant;
                                break;

                            case ValidationDataType.Int64:
                                Type constantTypeInt64 = constant.GetType();
                                // For example, "2" > 1.5 compares 2.0 > 1.5 after promoting the
                                // long to double, which is true.
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = Int64.Parse( valueToValidate ) > ( System.Int16 )constant;
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = Int64.Parse( valueToValidate ) > ( System.Int32 )constant;
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = Int64.Parse( valueToValidate ) > ( System.Int64 )constant;
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = Int64.Parse( valueToValidate ) > ( System.Single )constant;
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = Int64.Parse( valueToValidate ) > ( System.Double )constant;
                                break;

                            case ValidationDataType.Date:
                                // Strictly later instant, including time of day. Input on the
                                // constant's day at midnight is not greater than a constant of
                                // that day at midnight.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) > ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                Type constantTypeDouble = constant.GetType();
                                // A NaN input compares false here as well, so it fails
                                // GreaterThan.
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = Double.Parse( valueToValidate ) > ( System.Int16 )constant;
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = Double.Parse( valueToValidate ) > ( System.Int32 )constant;
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = Double.Parse( valueToValidate ) > ( System.Int64 )constant;
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = Double.Parse( valueToValidate ) > ( System.Single )constant;
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = Double.Parse( valueToValidate ) > ( System.Double )constant;
                                break;

                            case ValidationDataType.Decimal:
                                Type constantTypeDecimal = constant.GetType();
                                // For example, "10.5" against an Int32 constant of 10 compares
                                // 10.5m > 10m, which is true.
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) > ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) > ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) > ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) > new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) > new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) > ( System.Decimal )constant;
                                break;
                        }

                        break;

                    // LessThanOrEqual adds equality to LessThan, with the same dispatch and
                    // conversions.
                    case CompareValueOperator.LessThanOrEqual:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // Less-than-or-equal takes the negative and 0 results of one CompareTo call.
                                valid = ( valueToValidate.CompareTo( constantValue ) <= 0 );
                                break;

                            case ValidationDataType.Int32:
                                Type constantTypeInt32 = constant.GetType();
                                // For example, "42" <= (short)42 is true and "43" is false.
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = Int32.Parse( valueToValidate ) <= ( System.Int16 )constant;
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = Int32.Parse( valueToValidate ) <= ( System.Int32 )constant;
                                break;

                            case ValidationDataType.Int64:
                                Type constantTypeInt64 = constant.GetType();
                                // With a Single constant, "16777217" <= 16777216f holds because
                                // the long converts to 16777216f.
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = Int64.Parse( valueToValidate ) <= ( System.Int16 )constant;
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = Int64.Parse( valueToValidate ) <= ( System.Int32 )constant;
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = Int64.Parse( valueToValidate ) <= ( System.Int64 )constant;
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = Int64.Parse( valueToValidate ) <= ( System.Single )constant;
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = Int64.Parse( valueToValidate ) <= ( System.Double )constant;
                                break;

                            case ValidationDataType.Date:
                                // A typed date at midnight is <= a constant on the same day with a
                                // later time, and equal to one at midnight.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) <= ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                Type constantTypeDouble = constant.GetType();
                                // For example, "0.1" <= 0.1f holds, since 0.1 is below the widened
                                // 0.100000001490116….
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = Double.Parse( valueToValidate ) <= ( System.Int16 )constant;
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = Double.Parse( valueToValidate ) <= ( System.Int32 )constant;
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = Double.Parse( valueToValidate ) <= ( System.Int64 )constant;
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = Double.Parse( valueToValidate ) <= ( System.Single )constant;
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = Double.Parse( valueToValidate ) <= ( System.Double )constant;
                                break;

                            case ValidationDataType.Decimal:
                                Type constantTypeDecimal = constant.GetType();
                                // For example, "5.00" <= 5m holds because decimal comparison
                                // ignores trailing zeros.
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) <= ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) <= ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) <= ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) <= new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) <= new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) <= ( System.Decimal )constant;
                                break;
                        }

                        break;

                    // GreaterThanOrEqual adds equality to GreaterThan, with the same dispatch and
                    // conversions.
                    case CompareValueOperator.GreaterThanOrEqual:
                        switch( this.DataType )
                        {
                            case ValidationDataType.String:
                                // Greater-than-or-equal takes the positive and 0 results of one CompareTo call.
                                valid = ( valueToValidate.CompareTo( constantValue ) >= 0 );
                                break;

                            case ValidationDataType.Int32:
                                Type constantTypeInt32 = constant.GetType();
                                // For example, "42" >= (short)42 is true and "41" is false.
                                if( constantTypeInt32 == typeof( System.Int16 ) )
                                    valid = Int32.Parse( valueToValidate ) >= ( System.Int16 )constant;
                                else if( constantTypeInt32 == typeof( System.Int32 ) )
                                    valid = Int32.Parse( valueToValidate ) >= ( System.Int32 )constant;
                                break;

                            case ValidationDataType.Int64:
                                Type constantTypeInt64 = constant.GetType();
                                // Against Double, "3" >= 3.0 compares 3.0 >= 3.0, which is true.
                                if( constantTypeInt64 == typeof( System.Int16 ) )
                                    valid = Int64.Parse( valueToValidate ) >= ( System.Int16 )constant;
                                else if( constantTypeInt64 == typeof( System.Int32 ) )
                                    valid = Int64.Parse( valueToValidate ) >= ( System.Int32 )constant;
                                else if( constantTypeInt64 == typeof( System.Int64 ) )
                                    valid = Int64.Parse( valueToValidate ) >= ( System.Int64 )constant;
                                else if( constantTypeInt64 == typeof( System.Single ) )
                                    valid = Int64.Parse( valueToValidate ) >= ( System.Single )constant;
                                else if( constantTypeInt64 == typeof( System.Double ) )
                                    valid = Int64.Parse( valueToValidate ) >= ( System.Double )constant;
                                break;

                            case ValidationDataType.Date:
                                // A typed date at midnight is >= a constant of that day only when
                                // the constant also sits at midnight.
                                constantValue = ( ( DateTime )constant ).ToString( "d" );
                                valid = DateTime.Parse( valueToValidate ) >= ( DateTime )constant;
                                break;

                            case ValidationDataType.Double:
                                Type constantTypeDouble = constant.GetType();
                                // A NaN input makes >= false too, so it fails this operator like
                                // the others that use ordering.
                                if( constantTypeDouble == typeof( System.Int16 ) )
                                    valid = Double.Parse( valueToValidate ) >= ( System.Int16 )constant;
                                else if( constantTypeDouble == typeof( System.Int32 ) )
                                    valid = Double.Parse( valueToValidate ) >= ( System.Int32 )constant;
                                else if( constantTypeDouble == typeof( System.Int64 ) )
                                    valid = Double.Parse( valueToValidate ) >= ( System.Int64 )constant;
                                else if( constantTypeDouble == typeof( System.Single ) )
                                    valid = Double.Parse( valueToValidate ) >= ( System.Single )constant;
                                else if( constantTypeDouble == typeof( System.Double ) )
                                    valid = Double.Parse( valueToValidate ) >= ( System.Double )constant;
                                break;

                            case ValidationDataType.Decimal:
                                Type constantTypeDecimal = constant.GetType();
                                // The Single and Double constants are rounded through the Decimal
                                // constructor, as in the other operators.
                                if( constantTypeDecimal == typeof( System.Int16 ) )
                                    valid = Decimal.Parse( valueToValidate ) >= ( System.Int16 )constant;
                                else if( constantTypeDecimal == typeof( System.Int32 ) )
                                    valid = Decimal.Parse( valueToValidate ) >= ( System.Int32 )constant;
                                else if( constantTypeDecimal == typeof( System.Int64 ) )
                                    valid = Decimal.Parse( valueToValidate ) >= ( System.Int64 )constant;
                                else if( constantTypeDecimal == typeof( System.Single ) )
                                    valid = Decimal.Parse( valueToValidate ) >= new Decimal( ( System.Single )constant );
                                else if( constantTypeDecimal == typeof( System.Double ) )
                                    valid = Decimal.Parse( valueToValidate ) >= new Decimal( ( System.Double )constant );
                                else if( constantTypeDecimal == typeof( System.Decimal ) )
                                    valid = Decimal.Parse( valueToValidate ) >= ( System.Decimal )constant;
                                break;
                        }

                        break;
                }
            }
            catch
            {
                // Sends every exception case into the failure message below.
                valid = false;
            }

            if( !valid )
            {
                // Starts from the Value template, preferring a custom one. The steps below fill
                // %operator%, then %value%, then %name%.
                validationMessage = ( this.CustomValidationMessages.Value != null ) ? this.CustomValidationMessages.Value : validationProvider.DefaultValidationMessages.Value;

                // Each of the six operators replaces %operator% with its own phrase, custom first,
                // then the provider default.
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
                }

                // %value% receives constantValue as the comparison left it: uppercased when not
                // case-sensitive, or a short date for Date. For example, a constant "abc" compared
                // without case sensitivity shows as "ABC".
                validationMessage = validationMessage.Replace( "%value%", constantValue );
                validationMessage = validationMessage.Replace( "%name%", this.CriterionName );
            }

            // True when the comparison held or when an optional empty value skipped it.
            return valid;
        }
    }
}
