/*
 * Stores the text of the default validation error messages, one string per rule kind, each with a
 * built-in default supplied by a virtual DefaultX property. Only messages that differ from their
 * default are kept, in a sparse table created on first write and discarded when emptied. Each
 * getter returns the stored text or else the default, so a fresh instance reads every default
 * while holding no table. The private ShouldSerializeX and public ResetX pairs let the Windows
 * Forms designer persist only changed messages and restore defaults. Subclasses can change any
 * default by overriding its virtual property.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Xceed.Validation
{
  public class ValidationMessages : ICloneable
  {
    /// <summary>
    /// Each key is a distinct object instance compared by reference, so table entries for different
    /// messages never collide; being static, the keys are shared by all instances.
    /// </summary>
    private static readonly object DateKey = new object();
    private static readonly object NumberKey = new object();
    private static readonly object DataTypeKey = new object();
    private static readonly object RegularExpressionKey = new object();
    private static readonly object BetweenKey = new object();
    private static readonly object ValueKey = new object();
    private static readonly object GreaterThanOrEqualKey = new object();
    private static readonly object LessThanOrEqualKey = new object();
    private static readonly object GreaterThanKey = new object();
    private static readonly object LessThanKey = new object();
    private static readonly object EqualKey = new object();
    private static readonly object NotEqualKey = new object();
    private static readonly object NotInSetKey = new object();
    private static readonly object InSetKey = new object();
    private static readonly object RequiredFieldKey = new object();

    /// <summary>
    /// Holds only overridden messages; null means every message currently reads its default.
    /// </summary>
    private Utils.Collections.LightHashtable m_properties;

    /// <summary>
    /// Starts with no table, so each message reads back its default.
    /// </summary>
    public ValidationMessages()
    {
    }

    /// <summary>
    /// Null arguments are skipped, and an argument equal to its default is dropped by the setter,
    /// so only real overrides are stored. The assignment order differs from the parameter order,
    /// but each setter touches only its own key, so the order has no effect.
    /// </summary>
    public ValidationMessages( string between, string dataType, string date, string equalTo, string greaterThan, string greaterThanOrEqual, string inSet, string lessThan, string lessThanOrEqual, string notEqual, string notInSet, string number, string regularExpression, string requiredField, string value )
    {
      if( between != null )
        this.Between = between;

      if( dataType != null )
        this.DataType = dataType;

      if( date != null )
        this.Date = date;

      if( equalTo != null )
        this.Equal = equalTo;

      if( greaterThan != null )
        this.GreaterThan = greaterThan;

      if( greaterThanOrEqual != null )
        this.GreaterThanOrEqual = greaterThanOrEqual;

      if( lessThan != null )
        this.LessThan = lessThan;

      if( lessThanOrEqual != null )
        this.LessThanOrEqual = lessThanOrEqual;

      if( inSet != null )
        this.InSet = inSet;

      if( notEqual != null )
        this.NotEqual = notEqual;

      if( notInSet != null )
        this.NotInSet = notInSet;

      if( number != null )
        this.Number = number;

      if( regularExpression != null )
        this.RegularExpression = regularExpression;

      if( requiredField != null )
        this.RequiredField = requiredField;

      if( value != null )
        this.Value = value;
    }

    /// <summary>
    /// Creates a clone of the current <see cref="ValidationMessages"/> object
    /// </summary>
    /// <returns>A new <see cref="ValidationMessages"/> object that is a copy of this instance.</returns>
    public object Clone()
    {
      // Passes every current value, defaults included; the constructor's setters drop those equal
      // to the defaults again, so the copy's table holds the same overrides as this one. Strings
      // are immutable, so the two instances cannot affect each other through the shared text.
      return new ValidationMessages( this.Between, this.DataType, this.Date, this.Equal, this.GreaterThan, this.GreaterThanOrEqual, this.InSet, this.LessThan, this.LessThanOrEqual, this.NotEqual, this.NotInSet, this.Number, this.RegularExpression, this.RequiredField, this.Value );
    }

    /// <summary>
    /// Assigning the default goes through the setter, which removes the stored entry rather than
    /// storing the default text; every ResetX method works the same way.
    /// </summary>
    public void ResetDate()
    {
      this.Date = this.DefaultDate;
    }

    /// <summary>
    /// A subclass overriding this changes both what an unset Date reads and which values the setter
    /// treats as the default.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected virtual string DefaultDate
    {
      get
      {
        return "Date";
      }
    }

    /// <summary>
    /// The designer finds this private method by the ShouldSerializeDate naming pattern; string
    /// inequality compares contents, so text typed to match the default exactly is not serialized.
    /// </summary>
    private bool ShouldSerializeDate()
    {
      return ( this.Date != this.DefaultDate );
    }

    /// <summary>
    /// Localizable lets the designer write the value to form resources, and NotifyParentProperty
    /// has the property grid report a change here as a change to the owning property.
    /// </summary>
    [Description( "Default validation error messages of the \"Date\" data type." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string Date
    {
      get
      {
        // A stored entry wins over the default; "as string" yields null if some other object was
        // put under the key.
        if( this.IsPropertyDefined( DateKey ) )
          return this.GetPropertyValue( DateKey ) as string;

        return this.DefaultDate;
      }
      set
      {
        // For example, assigning "Datum" stores it and makes ShouldSerializeDate return true.
        // Assigning "Date" (the default) or null falls through to removal, after which the getter
        // returns "Date" again, never null.
        if( ( value != this.DefaultDate ) && ( value != null ) )
        {
          this.Properties[DateKey] = value;
          return;
        }

        this.RemovePropertyValue( DateKey );
      }
    }

    /// <summary>
    /// Each message property below repeats the Date pattern with its own key and its own default.
    /// </summary>
    public void ResetNumber()
    {
      this.Number = this.DefaultNumber;
    }

    private bool ShouldSerializeNumber()
    {
      return ( this.Number != this.DefaultNumber );
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected virtual string DefaultNumber
    {
      get
      {
        return "Number";
      }
    }

    [Description( "Default validation error messages of the \"Number\" data type." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string Number
    {
      get
      {
        if( this.IsPropertyDefined( NumberKey ) )
          return this.GetPropertyValue( NumberKey ) as string;

        return this.DefaultNumber;
      }
      set
      {
        // For example, setting Number back to "Number" removes the entry, after which Number reads
        // "Number" and ShouldSerializeNumber returns false.
        if( ( value != this.DefaultNumber ) && ( value != null ) )
        {
          this.Properties[NumberKey] = value;
          return;
        }

        this.RemovePropertyValue( NumberKey );
      }
    }

    private bool ShouldSerializeDataType()
    {
      return ( this.DataType != this.DefaultDataType );
    }

    public void ResetDataType()
    {
      this.DataType = this.DefaultDataType;
    }

    /// <summary>
    /// The %datatype% token is stored and returned verbatim; nothing in this class substitutes it.
    /// </summary>
    protected virtual string DefaultDataType
    {
      get
      {
        return "Should be of %datatype% type";
      }
    }

    [Description( "Default \"Data Type\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string DataType
    {
      get
      {
        if( this.IsPropertyDefined( DataTypeKey ) )
          return this.GetPropertyValue( DataTypeKey ) as string;

        return this.DefaultDataType;
      }
      set
      {
        if( ( value != this.DefaultDataType ) && ( value != null ) )
        {
          this.Properties[DataTypeKey] = value;
          return;
        }

        this.RemovePropertyValue( DataTypeKey );
      }
    }

    private bool ShouldSerializeRegularExpression()
    {
      return ( this.RegularExpression != this.DefaultRegularExpression );
    }

    public void ResetRegularExpression()
    {
      this.RegularExpression = this.DefaultRegularExpression;
    }

    /// <summary>
    /// The %name% token is likewise returned unreplaced.
    /// </summary>
    protected virtual string DefaultRegularExpression
    {
      get
      {
        return "Should follow %name% format";
      }
    }

    [Description( "Default \"Regular Expression\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string RegularExpression
    {
      get
      {
        if( this.IsPropertyDefined( RegularExpressionKey ) )
          return this.GetPropertyValue( RegularExpressionKey ) as string;

        return this.DefaultRegularExpression;
      }
      set
      {
        if( ( value != this.DefaultRegularExpression ) && ( value != null ) )
        {
          this.Properties[RegularExpressionKey] = value;
          return;
        }

        this.RemovePropertyValue( RegularExpressionKey );
      }
    }

    private bool ShouldSerializeBetween()
    {
      return ( this.Between != this.DefaultBetween );
    }

    public void ResetBetween()
    {
      this.Between = this.DefaultBetween;
    }

    /// <summary>
    /// Holds two tokens, %min% and %max%, which are returned unreplaced like the others.
    /// </summary>
    protected virtual string DefaultBetween
    {
      get
      {
        return "be between %min% and %max%";
      }
    }

    [Description( "Default \"Between\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string Between
    {
      get
      {
        if( this.IsPropertyDefined( BetweenKey ) )
          return this.GetPropertyValue( BetweenKey ) as string;

        return this.DefaultBetween;
      }
      set
      {
        if( ( value != this.DefaultBetween ) && ( value != null ) )
        {
          this.Properties[BetweenKey] = value;
          return;
        }

        this.RemovePropertyValue( BetweenKey );
      }
    }

    private bool ShouldSerializeValue()
    {
      return ( this.Value != this.DefaultValue );
    }

    public void ResetValue()
    {
      this.Value = this.DefaultValue;
    }

    /// <summary>
    /// Value and the two type messages read as full sentences starting with "Should", whereas the
    /// comparison and set defaults start with a bare verb phrase; this class keeps them as separate
    /// strings and joins none of them.
    /// </summary>
    protected virtual string DefaultValue
    {
      get
      {
        return "Should %operator%";
      }
    }

    [Description( "Default base validation error messages for any invalid value." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string Value
    {
      get
      {
        if( this.IsPropertyDefined( ValueKey ) )
          return this.GetPropertyValue( ValueKey ) as string;

        return this.DefaultValue;
      }
      set
      {
        if( ( value != this.DefaultValue ) && ( value != null ) )
        {
          this.Properties[ValueKey] = value;
          return;
        }

        this.RemovePropertyValue( ValueKey );
      }
    }

    private bool ShouldSerializeGreaterThanOrEqual()
    {
      return ( this.GreaterThanOrEqual != this.DefaultGreaterThanOrEqual );
    }

    public void ResetGreaterThanOrEqual()
    {
      this.GreaterThanOrEqual = this.DefaultGreaterThanOrEqual;
    }

    protected virtual string DefaultGreaterThanOrEqual
    {
      get
      {
        return "be greater than or equal to %value%";
      }
    }

    [Description( "Default \"Greater Than or Equal To\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string GreaterThanOrEqual
    {
      get
      {
        if( this.IsPropertyDefined( GreaterThanOrEqualKey ) )
          return this.GetPropertyValue( GreaterThanOrEqualKey ) as string;

        return this.DefaultGreaterThanOrEqual;
      }
      set
      {
        if( ( value != this.DefaultGreaterThanOrEqual ) && ( value != null ) )
        {
          this.Properties[GreaterThanOrEqualKey] = value;
          return;
        }

        this.RemovePropertyValue( GreaterThanOrEqualKey );
      }
    }

    private bool ShouldSerializeLessThanOrEqual()
    {
      return ( this.LessThanOrEqual != this.DefaultLessThanOrEqual );
    }

    public void ResetLessThanOrEqual()
    {
      this.LessThanOrEqual = this.DefaultLessThanOrEqual;
    }

    protected virtual string DefaultLessThanOrEqual
    {
      get
      {
        return "be less than or equal to %value%";
      }
    }

    /// <summary>
    /// The attribute order differs from the sibling properties, which has no effect on how the
    /// attributes apply.
    /// </summary>
    [Description( "Default \"Less Than or Equal To\" validation error messages." )]
    [Localizable( true )]
    [Category( "Appearance" )]
    [NotifyParentProperty( true )]
    public virtual string LessThanOrEqual
    {
      get
      {
        if( this.IsPropertyDefined( LessThanOrEqualKey ) )
          return this.GetPropertyValue( LessThanOrEqualKey ) as string;

        return this.DefaultLessThanOrEqual;
      }
      set
      {
        if( ( value != this.DefaultLessThanOrEqual ) && ( value != null ) )
        {
          this.Properties[LessThanOrEqualKey] = value;
          return;
        }

        this.RemovePropertyValue( LessThanOrEqualKey );
      }
    }

    private bool ShouldSerializeGreaterThan()
    {
      return ( this.GreaterThan != this.DefaultGreaterThan );
    }

    public void ResetGreaterThan()
    {
      this.GreaterThan = this.DefaultGreaterThan;
    }

    protected virtual string DefaultGreaterThan
    {
      get
      {
        return "be greater than %value%";
      }
    }

    [Description( "Default \"Greater Than\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string GreaterThan
    {
      get
      {
        if( this.IsPropertyDefined( GreaterThanKey ) )
          return this.GetPropertyValue( GreaterThanKey ) as string;

        return this.DefaultGreaterThan;
      }
      set
      {
        if( ( value != this.DefaultGreaterThan ) && ( value != null ) )
        {
          this.Properties[GreaterThanKey] = value;
          return;
        }

        this.RemovePropertyValue( GreaterThanKey );
      }
    }

    private bool ShouldSerializeLessThan()
    {
      return ( this.LessThan != this.DefaultLessThan );
    }

    public void ResetLessThan()
    {
      this.LessThan = this.DefaultLessThan;
    }

    protected virtual string DefaultLessThan
    {
      get
      {
        return "be less than %value%";
      }
    }

    [Description( "Default \"Less Than\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string LessThan
    {
      get
      {
        if( this.IsPropertyDefined( LessThanKey ) )
          return this.GetPropertyValue( LessThanKey ) as string;

        return this.DefaultLessThan;
      }
      set
      {
        if( ( value != this.DefaultLessThan ) && ( value != null ) )
        {
          this.Properties[LessThanKey] = value;
          return;
        }

        this.RemovePropertyValue( LessThanKey );
      }
    }

    private bool ShouldSerializeEqual()
    {
      return ( this.Equal != this.DefaultEqual );
    }

    public void ResetEqual()
    {
      this.Equal = this.DefaultEqual;
    }

    protected virtual string DefaultEqual
    {
      get
      {
        return "be equal to %value%";
      }
    }

    /// <summary>
    /// Maps to the constructor's equalTo parameter and to the EqualKey entry.
    /// </summary>
    [Description( "Default \"Equal To\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string Equal
    {
      get
      {
        if( this.IsPropertyDefined( EqualKey ) )
          return this.GetPropertyValue( EqualKey ) as string;

        return this.DefaultEqual;
      }
      set
      {
        if( ( value != this.DefaultEqual ) && ( value != null ) )
        {
          this.Properties[EqualKey] = value;
          return;
        }

        this.RemovePropertyValue( EqualKey );
      }
    }

    private bool ShouldSerializeNotEqual()
    {
      return ( this.NotEqual != this.DefaultNotEqual );
    }

    public void ResetNotEqual()
    {
      this.NotEqual = this.DefaultNotEqual;
    }

    protected virtual string DefaultNotEqual
    {
      get
      {
        return "not be equal to %value%";
      }
    }

    [Description( "Default \"Not Equal To\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string NotEqual
    {
      get
      {
        if( this.IsPropertyDefined( NotEqualKey ) )
          return this.GetPropertyValue( NotEqualKey ) as string;

        return this.DefaultNotEqual;
      }
      set
      {
        if( ( value != this.DefaultNotEqual ) && ( value != null ) )
        {
          this.Properties[NotEqualKey] = value;
          return;
        }

        this.RemovePropertyValue( NotEqualKey );
      }
    }

    private bool ShouldSerializeNotInSet()
    {
      return ( this.NotInSet != this.DefaultNotInSet );
    }

    public void ResetNotInSet()
    {
      this.NotInSet = this.DefaultNotInSet;
    }

    protected virtual string DefaultNotInSet
    {
      get
      {
        return "not be in %name% set";
      }
    }

    [Description( "Default \"Not in Set of Values\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string NotInSet
    {
      get
      {
        if( this.IsPropertyDefined( NotInSetKey ) )
          return this.GetPropertyValue( NotInSetKey ) as string;

        return this.DefaultNotInSet;
      }
      set
      {
        if( ( value != this.DefaultNotInSet ) && ( value != null ) )
        {
          this.Properties[NotInSetKey] = value;
          return;
        }

        this.RemovePropertyValue( NotInSetKey );
      }
    }

    private bool ShouldSerializeInSet()
    {
      return ( this.InSet != this.DefaultInSet );
    }

    public void ResetInSet()
    {
      this.InSet = this.DefaultInSet;
    }

    protected virtual string DefaultInSet
    {
      get
      {
        return "be in %name% set";
      }
    }

    [Description( "Default \"In Set of Values\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string InSet
    {
      get
      {
        if( this.IsPropertyDefined( InSetKey ) )
          return this.GetPropertyValue( InSetKey ) as string;

        return this.DefaultInSet;
      }
      set
      {
        if( ( value != this.DefaultInSet ) && ( value != null ) )
        {
          this.Properties[InSetKey] = value;
          return;
        }

        this.RemovePropertyValue( InSetKey );
      }
    }

    private bool ShouldSerializeRequiredField()
    {
      return ( this.RequiredField != this.DefaultRequiredField );
    }

    public void ResetRequiredField()
    {
      this.RequiredField = this.DefaultRequiredField;
    }

    /// <summary>
    /// Like Date and Number, this default carries no token.
    /// </summary>
    protected virtual string DefaultRequiredField
    {
      get
      {
        return "Field is required";
      }
    }

    [Description( "Default \"Required Field\" validation error messages." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [NotifyParentProperty( true )]
    public virtual string RequiredField
    {
      get
      {
        if( this.IsPropertyDefined( RequiredFieldKey ) )
          return this.GetPropertyValue( RequiredFieldKey ) as string;

        return this.DefaultRequiredField;
      }
      set
      {
        // An empty string differs from both the default and null, so it is stored and read back as
        // empty, unlike null, which restores the default.
        if( ( value != this.DefaultRequiredField ) && ( value != null ) )
        {
          this.Properties[RequiredFieldKey] = value;
          return;
        }

        this.RemovePropertyValue( RequiredFieldKey );
      }
    }

    /// <summary>
    /// Creates the table on first access, so even a read through this property allocates it; the
    /// getters avoid that by using GetPropertyValue and IsPropertyDefined instead.
    /// </summary>
    protected System.Collections.IDictionary Properties
    {
      get
      {
        if( this.m_properties == null )
        {
          this.m_properties = new Utils.Collections.LightHashtable();
        }

        return this.m_properties;
      }
    }

    /// <summary>
    /// Returns null without allocating when no table exists.
    /// </summary>
    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return this.m_properties[key];
    }

    /// <summary>
    /// Drops the table once its last entry is gone, returning to the state in which every message
    /// reads its default and Properties allocates afresh.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      if( this.m_properties == null )
        return;

      this.m_properties.Remove( key );

      if( this.m_properties.Count == 0 )
        this.m_properties = null;
    }

    /// <summary>
    /// Checks whether the key is present rather than whether its value is non-null, so it reports
    /// an entry even if a subclass stored null under it; the getter then returns null instead of
    /// the default.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( this.m_properties == null )
        return false;

      return ( ( this.m_properties.IndexOf( key ) != -1 ) ? true : false );
    }
  }
}
