/*
 * Supplies a ValidationMessages variant whose built-in default messages are all null, so each
 * message reads back null until a caller assigns text to it. The inherited getters fall back to
 * these null defaults. The inherited setters store any non-null text and drop the entry when given
 * null, so the base ShouldSerialize and Reset methods treat every assigned message as non-default.
 * Clone rebuilds an instance of this same type through the fifteen-argument constructor.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Xceed.Validation
{
  public class CustomValidationMessages : ValidationMessages
  {
    /// <summary>
    /// Starts with nothing stored, so every message reads back null.
    /// </summary>
    public CustomValidationMessages()
      : base() { }

    /// <summary>
    /// A null argument leaves that message unset, since the base constructor only assigns non-null
    /// arguments; that message then reads back null here.
    /// </summary>
    public CustomValidationMessages( string between, string dataType, string date, string equalTo, string greaterThan, string greaterThanOrEqual, string inSet, string lessThan, string lessThanOrEqual, string notEqual, string notInSet, string number, string regularExpression, string requiredField, string value )
      : base( between, dataType, date, equalTo, greaterThan, greaterThanOrEqual, inSet, lessThan, lessThanOrEqual, notEqual, notInSet, number, regularExpression, requiredField, value )
    {

    }

    /// <summary>
    /// Creates a clone of the current <see cref="CustomValidationMessages"/> object
    /// </summary>
    /// <returns>A new <see cref="CustomValidationMessages"/> object that is a copy of this instance.</returns>
    public new object Clone()
    {
      // Unset messages read back null and the constructor skips them, so the copy holds exactly
      // the messages set on this one. This method hides rather than overrides the base Clone, so a
      // call made through a ValidationMessages or ICloneable reference runs the base version
      // instead.
      return new CustomValidationMessages( this.Between, this.DataType, this.Date, this.Equal, this.GreaterThan, this.GreaterThanOrEqual, this.InSet, this.LessThan, this.LessThanOrEqual, this.NotEqual, this.NotInSet, this.Number, this.RegularExpression, this.RequiredField, this.Value );
    }

    /// <summary>
    /// With a null default, the base setter stores any non-null text as an explicit value, even the
    /// base class's own default wording.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected override string DefaultDate
    {
      get
      {
        return null;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected override string DefaultNumber
    {
      get
      {
        return null;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected override string DefaultDataType
    {
      get
      {
        return null;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected override string DefaultRegularExpression
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultBetween
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultValue
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultGreaterThanOrEqual
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultLessThanOrEqual
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultGreaterThan
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultLessThan
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultEqual
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultNotEqual
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultNotInSet
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultInSet
    {
      get
      {
        return null;
      }
    }

    protected override string DefaultRequiredField
    {
      get
      {
        return null;
      }
    }
  }
}
